/*
 * Shows one student's payment history, lets the user edit or delete a payment from the grid's
 * right-click menu, and writes a PDF receipt for the selected payment. The student's ID and name
 * come from Globais when the form loads; the ID then filters every tb_historicoPagamentos query.
 * Values pass to and from the confirmation and edit dialogs through Globais fields, which are set
 * before each dialog opens and cleared after it. Amounts are stored as integer cents and payment
 * methods as numeric codes, so both the grid formatter and the PDF builder divide by 100 and turn
 * codes 0–5 into names.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data;
using System.Drawing;
using System.Globalization;
using Font = iTextSharp.text.Font;

namespace VelvoDor
{
    public partial class F_Pagamentos : Form
    {
        public F_Pagamentos()
        {
            InitializeComponent();

            // The window title is the fixed caption followed by the version string held in
            // Globais.versao.
            Text = "Recibos - Jallevo Block Date " + Globais.versao;
        }

        /// <summary>
        /// Changes only what the grid displays; the cell's underlying value stays raw, so reading
        /// Cells[3] or Cells[4].Value elsewhere still yields cents and the numeric code.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 3 is the 'Mensalidade' alias in the Load query, so this relies on that
            // query's column order.
            if (e.ColumnIndex == 3 && e.Value != null)
            {
                // Stored values are cents: 15000 becomes 150.00, then "C" formats it with the
                // current culture's currency symbol and separators.
                decimal valor = Convert.ToDecimal(e.Value) / 100;
                e.Value = valor.ToString("C");
                e.FormattingApplied = true;
            }

            // Column 4 is 'Forma de Pagamento'; a value that does not parse as an integer is left
            // as it is, while any integer outside 0–5 shows as "Desconhecido".
            if (e.ColumnIndex == 4 && int.TryParse(e.Value?.ToString(), out int formaPagamento))
            {
                switch (formaPagamento)
                {
                    case 0: e.Value = "Dinheiro"; break;
                    case 1: e.Value = "PIX"; break;
                    case 2: e.Value = "Débito"; break;
                    case 3: e.Value = "Crédito"; break;
                    case 4: e.Value = "Boleto Bancário"; break;
                    case 5: e.Value = "Outro"; break;
                    default: e.Value = "Desconhecido"; break;
                }
            }
        }

        /// <summary>
        /// Raised from F_Pagamentos_FormClosed so code that opened this form can react once it has
        /// closed.
        /// </summary>
        public event EventHandler FormClosedEvent;

        /// <summary>
        /// Runs once on Load: builds the context menu, copies the student from Globais, fills the
        /// grid and attaches the cell formatter.
        /// </summary>
        private void F_Pagamentos_Load(object sender, EventArgs e)
        {
            #region Adicionando contextMenuStrip no dgvGrd

            // The menu is built in code and attached to the grid, so a right-click on a row opens
            // it; cmsDgvGrd_Click tells its items apart by their Text.
            ContextMenuStrip dgvGrd = new ContextMenuStrip();

            dataGridView1.ContextMenuStrip = dgvGrd;

            dgvGrd.Items.Clear();
            ToolStripMenuItem btnEditar = new ToolStripMenuItem()
            {
                Font = new System.Drawing.Font("Segoe UI", 9f),
                BackColor = Color.FromArgb(240, 240, 240),
                ForeColor = Color.Black,
                Text = "Editar",
                Alignment = ToolStripItemAlignment.Right
            };

            ToolStripMenuItem btnDeletar = new ToolStripMenuItem()
            {
                Font = new System.Drawing.Font("Segoe UI", 9F),
                BackColor = Color.FromArgb(240, 240, 240),
                ForeColor = Color.Black,
                Text = "Deletar",
                Alignment = ToolStripItemAlignment.Right
            };

            // Adiciona os botões no colunaContextMenu
            dgvGrd.Items.Add(btnEditar);
            dgvGrd.Items.Add(btnDeletar);

            // Evento de clique nos itens do menu
            dgvGrd.ItemClicked += cmsDgvGrd_Click;

            #endregion

            // Globais.idAlunoRenovacao is expected to be set by the opening form before this one
            // is shown; tb_id.Text then feeds every query here.
            tb_id.Text = Globais.idAlunoRenovacao;
            tb_nomeCompleto.Text = Globais.nomeAlunoRenovacao;

            try
            {
                // The column aliases and their order fix the indexes used everywhere else: 0
                // payment ID, 1 student ID, 2 due date, 3 amount, 4 payment method, 5 timestamp.
                DataTable dt = Banco.RodaScript($"SELECT N_IDPAGAMENTO as 'ID PAGAMENTO', N_IDALUNO as 'ID Aluno', T_ULTIMOVENCIMENTO as 'Vencimento', N_ULTIMAMENSALIDADE as 'Mensalidade', N_FORMADEPAGAMENTO as 'Forma de Pagamento', T_DATAEHORA as 'Data e hora' FROM tb_historicoPagamentos WHERE N_IDALUNO = '{tb_id.Text}'");
                if (dt.Rows.Count > 0)
                {
                    dataGridView1.DataSource = dt;
                }
                else
                {
                    // With the source set to null the grid has no columns, so the Columns[0]
                    // access below throws and the catch reports that the student has no payments.
                    dataGridView1.DataSource = null;
                }

                // The payment ID stays in the row, hidden, because delete, edit and the receipt
                // read it from Cells[0].
                dataGridView1.Columns[0].Visible = false;
                dataGridView1.Columns[1].Width = 70;
                dataGridView1.Columns[2].Width = 150;
                dataGridView1.Columns[3].Width = 100;
                dataGridView1.Columns[5].Width = 140;

                // The formatter is attached only after a successful load, so it applies to this
                // grid from then on.
                dataGridView1.CellFormatting += dataGridView1_CellFormatting;
            }
            catch (Exception)
            {
                // Any failure in the block lands here, including a failed query, and closes the
                // form with the no-payments message.
                MessageBox.Show("Não foi encontrado nenhum pagamento para esse aluno!");
                Close();
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's text, "Deletar" or "Editar", and acts on the selected
        /// row. With MultiSelect off and FullRowSelect on there is at most one selected row.
        /// Whatever the branch or outcome, the grid is reloaded at the end.
        /// </summary>
        private void cmsDgvGrd_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Text)
                {
                    case "Deletar":
                        {
                            Globais.nomeCampo = "excluir";
                            Globais.nomeForm = "o pagamento";

                            // F_ConfirmaDecisao is shown modally and reads its wording from
                            // Globais.nomeCampo and Globais.nomeForm; the answer comes back in
                            // Globais.confirmaDecisao.
                            new F_ConfirmaDecisao().ShowDialog();

                            // Three statements run in order: the payment row is removed, then the
                            // matching monthly report row, then the student's due date is reset to
                            // today.
                            if (Globais.confirmaDecisao)
                            {
                                // Deleta o pagamento e o cancela no relatório do aluno
                                Banco.RodaScript($"DELETE FROM tb_historicoPagamentos WHERE N_IDALUNO = {dataGridView1.SelectedRows[0].Cells[1].Value}" +
                                    $" AND N_IDPAGAMENTO = {dataGridView1.SelectedRows[0].Cells[0].Value}");

                                // The due date is read from the grid row, which is still in place
                                // because the grid is reloaded only after this handler finishes.
                                DateTime dataVencimento = DateTime.Parse(dataGridView1.SelectedRows[0].Cells[2].Value.ToString());
                                string dataFormatada = dataVencimento.ToString("yyyy-MM-dd");
                                // The report row is matched on student ID and on the due date
                                // rewritten as yyyy-MM-dd, e.g. a cell holding 05/03/2024 in a
                                // dd/MM/yyyy culture becomes '2024-03-05'.
                                Banco.RodaScript($"DELETE FROM tb_relatorioMensalidade WHERE N_IDALUNORELATORIO = {dataGridView1.SelectedRows[0].Cells[1].Value} AND N_VENCIMENTO = '{dataFormatada}'");

                                // Atualiza o vencimento do aluno para a data atual
                                Banco.RodaScript($"UPDATE tb_aluno SET D_VENCIMENTO = '{DateTime.Now.Date.ToString("yyyy-MM-dd")}' WHERE N_IDALUNO = {dataGridView1.SelectedRows[0].Cells[1].Value}");

                                MessageBox.Show("Pagamento deletado com sucesso!");
                            }

                            // The shared flags are cleared whether or not the user confirmed, so a
                            // later dialog does not inherit this choice.
                            Globais.nomeCampo = "";
                            Globais.nomeForm = "";
                            Globais.confirmaDecisao = false;
                            break;
                        }
                    case "Editar":
                        {
                            // The selected row's raw values are handed to the edit dialog through
                            // Globais; the amount is still in cents and the method is still a
                            // numeric code, since the formatter changes only what is displayed.
                            Globais.idPagamento = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
                            Globais.idAlunoPagamento = dataGridView1.SelectedRows[0].Cells[1].Value.ToString();
                            Globais.ultimaMensalidadePagamento = dataGridView1.SelectedRows[0].Cells[3].Value.ToString();
                            Globais.ultimoVencimentoPagamento = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
                            Globais.formaDePagamento = dataGridView1.SelectedRows[0].Cells[4].Value.ToString();

                            // The edit dialog runs modally; afterwards Globais.editaPagamento says
                            // whether to save, and the three Globais value fields hold what will
                            // be written.
                            new Acesso_Jallevo.F_editaPagamento().ShowDialog();

                            if (Globais.editaPagamento)
                            {
                                // Each value has its single quotes doubled before it is placed
                                // inside a quoted SQL literal; the row is picked by the payment ID
                                // in the hidden column.
                                Banco.RodaScript($"UPDATE tb_historicoPagamentos SET T_ULTIMOVENCIMENTO = '{Globais.ultimoVencimentoPagamento?.Replace("'", "''")}', N_ULTIMAMENSALIDADE = '{Globais.ultimaMensalidadePagamento?.Replace("'", "''")}', N_FORMADEPAGAMENTO = '{Globais.formaDePagamento?.Replace("'", "''")}' WHERE N_IDPAGAMENTO = {dataGridView1.SelectedRows[0].Cells[0].Value}");
                                MessageBox.Show("Pagamento alterado com sucesso!");
                            }

                            // All edit-related Globais fields go back to empty and false, whether
                            // or not the edit was saved.
                            Globais.idPagamento = "";
                            Globais.idAlunoPagamento = "";
                            Globais.ultimaMensalidadePagamento = "";
                            Globais.ultimoVencimentoPagamento = "";
                            Globais.formaDePagamento = "";
                            Globais.editaPagamento = false;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either branch are reported here, such as having no row selected,
                // a failed query or an unparsable date.
                MessageBox.Show("Erro ao deletar pagamento: " + ex.Message);
            }

            // The grid is refilled with the same query as Load so that deletes and edits show at
            // once; the payment ID column is hidden again after the columns are regenerated.
            string script = $"SELECT N_IDPAGAMENTO as 'ID PAGAMENTO', N_IDALUNO as 'ID Aluno', T_ULTIMOVENCIMENTO as 'Vencimento', N_ULTIMAMENSALIDADE as 'Mensalidade', N_FORMADEPAGAMENTO as 'Forma de Pagamento', T_DATAEHORA as 'Data e hora' FROM tb_historicoPagamentos WHERE N_IDALUNO = '{tb_id.Text}'";
            dataGridView1.DataSource = Banco.RodaScript(script);
            dataGridView1.Columns[0].Visible = false;
        }

        private void btn_fechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds a two-copy receipt for the selected payment and saves it as a PDF at the path the
        /// user picks. Nothing is written if the save dialog is cancelled. Any exception, including
        /// having no selected row, ends in the error message at the bottom.
        /// </summary>
        private void btn_gerarReciboLinha_Click(object sender, EventArgs e)
        {
            try
            {
                // The payment ID is read before the save dialog opens, so having no row selected
                // fails here, before any file is created.
                string idPagamento = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();

                iTextSharp.text.Document doc = new iTextSharp.text.Document(PageSize.A4);

                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Filter = "Arquivos PDF (*.pdf)|*.pdf";
                    saveFileDialog.Title = "Salvar PDF";
                    saveFileDialog.DefaultExt = "pdf";
                    saveFileDialog.AddExtension = true;

                    // Define a pasta inicial para o diálogo de salvamento
                    saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments); // Pasta Documentos

                    // Exibe o diálogo e verifica se o usuário clicou em "OK"
                    if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Cria o stream de arquivo no caminho selecionado
                        using (FileStream stream = new FileStream(saveFileDialog.FileName, FileMode.Create))
                        {
                            // The writer must be bound to the document before Open; from that
                            // point each doc.Add is written to the chosen file.
                            PdfWriter.GetInstance(doc, stream);
                            doc.Open();

                            // Adiciona uma linha em branco
                            doc.Add(new Paragraph(" ", new Font())); // Linha em branco

                            // Título "RECIBO DE PAGAMENTO" em negrito e centralizado
                            string title = "RECIBO DE PAGAMENTO";
                            Font titleFont = new Font(iTextSharp.text.Font.FontFamily.HELVETICA, 16, iTextSharp.text.Font.BOLD);
                            Paragraph titlePara = new Paragraph(title, titleFont)
                            {
                                Alignment = Element.ALIGN_CENTER,
                                SpacingBefore = 20,  // Espaço antes do texto (adiciona espaço de cima)
                                SpacingAfter = 20    // Espaço depois do texto (adiciona espaço de baixo)
                            };
                            doc.Add(titlePara);

                            // Dados da empresa
                            DataTable dtInfosEmpresa = Banco.RodaScript("SELECT T_RAZAO, T_FANTASIA, N_CNPJ FROM tb_empresa");
                            // Company lines and the receipt date are printed only when tb_empresa
                            // has exactly one row, and each of the three fields is skipped when it
                            // is NULL.
                            if (dtInfosEmpresa.Rows.Count == 1)
                            {
                                if (dtInfosEmpresa.Rows[0]["T_RAZAO"] != DBNull.Value)
                                {
                                    doc.Add(new Paragraph($"RAZÃO SOCIAL: {dtInfosEmpresa.Rows[0]["T_RAZAO"].ToString()}"));
                                }
                                if (dtInfosEmpresa.Rows[0]["T_FANTASIA"] != DBNull.Value)
                                {
                                    doc.Add(new Paragraph($"FANTASIA: {dtInfosEmpresa.Rows[0]["T_FANTASIA"].ToString()}"));
                                }
                                if (dtInfosEmpresa.Rows[0]["N_CNPJ"] != DBNull.Value)
                                {
                                    doc.Add(new Paragraph($"CNPJ / CPF: {dtInfosEmpresa.Rows[0]["N_CNPJ"].ToString()}"));

                                }

                                doc.Add(new Paragraph($"DATA DO RECIBO: {DateTime.Now.Date.ToString("dd/MM/yyyy")}"));
                            }

                            // CPF do aluno
                            string selectCPFAlunoPagamento = $"SELECT N_CPF FROM tb_aluno WHERE N_IDALUNO = {tb_id.Text}";
                            DataTable dtAlunoCpf = Banco.RodaScript(selectCPFAlunoPagamento);
                            // Stays empty when the student row is not found.
                            string cpfAlunoPagamentoPDF = "";
                            if (dtAlunoCpf.Rows.Count > 0)
                            {
                                cpfAlunoPagamentoPDF = dtAlunoCpf.Rows[0]["N_CPF"].ToString();
                            }
                            #region Tabela do pagamento

                            // The query is filtered by both student ID and payment ID, so it
                            // returns the one selected payment, joined with tb_aluno to add the
                            // student's full name as column 1.
                            DataTable dataTable = Banco.RodaScript($"SELECT tb_historicoPagamentos.N_IDALUNO as 'ID', tb_aluno.T_NOMECOMPLETO as 'Nome', tb_historicoPagamentos.T_ULTIMOVENCIMENTO as 'Vencimento', tb_historicoPagamentos.N_ULTIMAMENSALIDADE as 'Mensalidade', N_FORMADEPAGAMENTO as 'Forma de Pagamento', tb_historicoPagamentos.T_DATAEHORA as 'Data e hora' FROM tb_historicoPagamentos JOIN tb_aluno ON tb_historicoPagamentos.N_IDALUNO = tb_aluno.N_IDALUNO WHERE tb_historicoPagamentos.N_IDALUNO = '{tb_id.Text}' AND tb_historicoPagamentos.N_IDPAGAMENTO = '{idPagamento}'" + $" ORDER BY T_ULTIMOVENCIMENTO ASC").DefaultView.ToTable();

                            // Cria a tabela
                            PdfPTable tabelaPdf = new PdfPTable(dataTable.Columns.Count);
                            // The table spans the full width between the page margins.
                            tabelaPdf.WidthPercentage = 100;

                            // Relative weights for the six query columns, summing to 680; the name
                            // column gets 210/680, about 31% of the width, and the ID column
                            // 60/680, about 9%.
                            float[] columnWidths = { 60f, 210f, 100f, 110f, 100f, 100f };
                            tabelaPdf.SetWidths(columnWidths);

                            // Adiciona o cabeçalho da tabela
                            foreach (DataColumn column in dataTable.Columns)
                            {
                                // Headers are the column aliases from the query, bold and size 10
                                // on a light grey background.
                                PdfPCell headerCell = new PdfPCell(new Phrase(column.ColumnName, new Font(iTextSharp.text.Font.FontFamily.UNDEFINED, 10, iTextSharp.text.Font.BOLD, new BaseColor(0, 0, 0))));

                                // Aplica alinhamento condicional nas colunas "ID", "Vencimento", "Mensalidade na Forma de pagamento"
                                if (new[] { 0, 1, 2, 3, 4, 5 }.Contains(dataTable.Columns.IndexOf(column)))
                                {
                                    headerCell.HorizontalAlignment = Element.ALIGN_CENTER;  // Alinhamento centralizado
                                }

                                headerCell.VerticalAlignment = Element.ALIGN_MIDDLE;    // Alinhamento no Centro da célula
                                headerCell.BackgroundColor = new BaseColor(233, 233, 233); // Cor de fundo do cabeçalho
                                headerCell.Padding = 5;
                                tabelaPdf.AddCell(headerCell);
                            }

                            // Adiciona as linhas de dados
                            foreach (DataRow row in dataTable.Rows)
                            {
                                // With this six-column query, every column index is in the 0–5
                                // list below, so the name, ID and timestamp columns go through the
                                // centred default branch.
                                foreach (DataColumn column in dataTable.Columns)
                                {
                                    PdfPCell cell;

                                    // Aplica alinhamento nas colunas "ID", "Vencimento", "Mensalidade" e "Data e hora"
                                    if (new[] { 0, 1, 2, 3, 4, 5 }.Contains(dataTable.Columns.IndexOf(column)))
                                    {
                                        // Plain text cell; the branches below replace it for the
                                        // amount, payment method and due date columns.
                                        cell = new PdfPCell(new Phrase(row[column].ToString(), new Font(iTextSharp.text.Font.FontFamily.UNDEFINED, 10, iTextSharp.text.Font.NORMAL, new BaseColor(0, 0, 0))));
                                        cell.Padding = 5;

                                        // Caso seja a coluna "Mensalidade", aplica o formato de moeda
                                        if (dataTable.Columns.IndexOf(column) == 3)  // Coluna "Mensalidade"
                                        {
                                            // Cria a célula e aplica o valor
                                            cell = new PdfPCell(new Phrase(row[column].ToString(), new Font(iTextSharp.text.Font.FontFamily.UNDEFINED, 10, iTextSharp.text.Font.NORMAL, new BaseColor(0, 0, 0))));
                                            // Same cents rule as the grid: 15000 becomes 150.00
                                            // and is written with the current culture's currency
                                            // format, centred.
                                            decimal valor = Convert.ToDecimal(row[column]) / 100;
                                            cell.Padding = 5;

                                            string valorFormatado = String.Format(CultureInfo.CurrentCulture, "{0:C}", valor);
                                            Font font = new Font(iTextSharp.text.Font.FontFamily.HELVETICA, 10, iTextSharp.text.Font.NORMAL);
                                            cell = new PdfPCell(new Phrase(valorFormatado, font));

                                            cell.HorizontalAlignment = Element.ALIGN_CENTER;
                                        }
                                        // Caso seja a coluna forma de pagamento
                                        else if (dataTable.Columns.IndexOf(column) == 4)
                                        {
                                            // Lista de formas de pagamento
                                            string formaPagamento = "";
                                            // The code is compared as text, so only "0" to "5" map
                                            // to names and anything else prints "Desconhecido".
                                            switch (row[column].ToString())
                                            {
                                                case "0":
                                                    formaPagamento = "Dinheiro";
                                                    break;
                                                case "1":
                                                    formaPagamento = "PIX";
                                                    break;
                                                case "2":
                                                    formaPagamento = "Débito";
                                                    break;
                                                case "3":
                                                    formaPagamento = "Crédito";
                                                    break;
                                                case "4":
                                                    formaPagamento = "Boleto bancário";
                                                    break;
                                                case "5":
                                                    formaPagamento = "Outro";
                                                    break;

                                                default:
                                                    formaPagamento = "Desconhecido";
                                                    break;
                                            }
                                            cell = new PdfPCell(new Phrase(formaPagamento, new Font(iTextSharp.text.Font.FontFamily.UNDEFINED, 10, iTextSharp.text.Font.NORMAL, new BaseColor(0, 0, 0))));
                                            cell.HorizontalAlignment = Element.ALIGN_CENTER;
                                            cell.Padding = 5;
                                        }

                                        // Caso seja a coluna de data
                                        else if (dataTable.Columns.IndexOf(column) == 2)
                                        {
                                            // The due date is converted and printed as dd/MM/yyyy,
                                            // dropping any time part.
                                            DateTime data = Convert.ToDateTime(row[column]);
                                            cell = new PdfPCell(new Phrase(data.ToString("dd/MM/yyyy"), new Font(iTextSharp.text.Font.FontFamily.UNDEFINED, 10, iTextSharp.text.Font.NORMAL, new BaseColor(0, 0, 0))));
                                            cell.Padding = 5;
                                            cell.HorizontalAlignment = Element.ALIGN_CENTER;
                                        }

                                        else
                                        {
                                            // Aplica o alinhamento centralizado nas demais colunas
                                            cell.HorizontalAlignment = Element.ALIGN_CENTER;
                                        }


                                    }
                                    else
                                    {
                                        // Used only for a column whose index is outside 0–5, which
                                        // this query does not produce.
                                        cell = new PdfPCell(new Phrase(row[column].ToString(), new Font(iTextSharp.text.Font.FontFamily.UNDEFINED, 10, iTextSharp.text.Font.NORMAL, new BaseColor(0, 0, 0))));
                                        cell.Padding = 5;
                                    }

                                    // Adiciona a célula na tabela
                                    tabelaPdf.AddCell(cell);
                                }
                            }
                            #endregion

                            // Adiciona a linha em branco entre a data e a tabela dos alunos
                            doc.Add(new Paragraph(" ", new Font()));  // Linha em branco

                            // Adiciona a tabela no documento
                            doc.Add(tabelaPdf);

                            // Adiciona uma linha em branco após a tabela
                            doc.Add(new Paragraph(" ", new Font()));  // Linha em branco

                            // The statement reuses the company's legal name from tb_empresa, the
                            // student name from the form and the CPF formatted below; the same
                            // paragraph object is added again in the second copy.
                            Paragraph textoObservacao1 = new Paragraph();
                            textoObservacao1.Add(new Chunk(
                                $"Nós, representantes legais da empresa {dtInfosEmpresa.Rows[0]["T_RAZAO"].ToString()}, declaramos formalmente que recebemos o pagamento correspondente à mensalidade. A transação foi efetuada por {tb_nomeCompleto.Text}, portador do CPF: ",
                                new Font(iTextSharp.text.Font.FontFamily.UNDEFINED, 12, iTextSharp.text.Font.NORMAL, new BaseColor(0, 0, 0))));
                            // An 11-digit CPF is split 3-3-3-2 into the usual mask, e.g.
                            // "00011122233" becomes "000.111.222-33".
                            textoObservacao1.Add(new Chunk(
                                $"{cpfAlunoPagamentoPDF.Substring(0, 3)}.{cpfAlunoPagamentoPDF.Substring(3, 3)}.{cpfAlunoPagamentoPDF.Substring(6, 3)}-{cpfAlunoPagamentoPDF.Substring(9)}.",
                                new Font(iTextSharp.text.Font.FontFamily.UNDEFINED, 12, iTextSharp.text.Font.BOLD, new BaseColor(0, 0, 0))));
                            textoObservacao1.Alignment = Element.ALIGN_CENTER;
                            doc.Add(textoObservacao1);

                            // Adiciona uma linha em branco entre a tabela e a Assinatura
                            doc.Add(new Paragraph(" ", new Font()));  // Linha em branco
                            doc.Add(new Paragraph(" ", new Font()));  // Linha em branco

                            // Texto da assinatura, centralizado
                            Paragraph textoAssinatura = new Paragraph("Assinatura: _______________________________")
                            {
                                Alignment = Element.ALIGN_CENTER,
                                SpacingAfter = 50
                            };
                            doc.Add(textoAssinatura);

                            // Segunda via do recibo
                            doc.Add(titlePara);

                            // Dados da empresa
                            if (dtInfosEmpresa.Rows.Count == 1)
                            {
                                // Second copy: the company block, table, statement and signature
                                // are added again in the same order, so the file holds two
                                // receipts one after the other.
                                if (dtInfosEmpresa.Rows[0]["T_RAZAO"] != DBNull.Value)
                                {
                                    doc.Add(new Paragraph($"RAZÃO SOCIAL: {dtInfosEmpresa.Rows[0]["T_RAZAO"].ToString()}"));
                                }
                                if (dtInfosEmpresa.Rows[0]["T_FANTASIA"] != DBNull.Value)
                                {
                                    doc.Add(new Paragraph($"FANTASIA: {dtInfosEmpresa.Rows[0]["T_FANTASIA"].ToString()}"));
                                }
                                if (dtInfosEmpresa.Rows[0]["N_CNPJ"] != DBNull.Value)
                                {
                                    doc.Add(new Paragraph($"CNPJ / CPF: {dtInfosEmpresa.Rows[0]["N_CNPJ"].ToString()}"));

                                }

                                doc.Add(new Paragraph($"DATA DO RECIBO: {DateTime.Now.Date.ToString("dd/MM/yyyy")}"));
                            }

                            // Adiciona a linha em branco entre a data e a tabela dos alunos
                            doc.Add(new Paragraph(" ", new Font()));  // Linha em branco

                            // Adiciona a tabela no documento
                            doc.Add(tabelaPdf);

                            // Adiciona uma linha em branco após a tabela
                            doc.Add(new Paragraph(" ", new Font()));  // Linha em branco
                            // The statement paragraph is the same object added for the first copy,
                            // so both copies carry identical text.
                            doc.Add(textoObservacao1);

                            // Adiciona uma linha em branco antes da assinatura
                            doc.Add(new Paragraph(" ", new Font()));  // Linha em branco
                            doc.Add(new Paragraph(" ", new Font()));  // Linha em branco

                            // Texto da assinatura, centralizado
                            doc.Add(textoAssinatura);

                            // Fecha o documento
                            doc.Close();

                            // Exibe uma mensagem de sucesso
                            MessageBox.Show("PDF gerado com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Ocorreu um erro ao gerar o PDF: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Forwards the WinForms FormClosed event as FormClosedEvent; nothing happens if no one has
        /// subscribed.
        /// </summary>
        public void F_Pagamentos_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormClosedEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
