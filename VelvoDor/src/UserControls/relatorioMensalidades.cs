/*
 * Builds a fee-payment report: on load it reads the due-day threshold and the saved period, ticks
 * every filter and runs the list query, both charts and the daily-pass list. The period button
 * stores the picked dates and reruns them all, while each status checkbox and the payment combo
 * rebuild the same list query on their own. Fees are kept in cents and divided by 100 wherever
 * shown or summed, and payment methods are stored as codes 0 to 5 mapped to names in several
 * tables. Every filter and the PDF colouring read Globais.guardaDiasVencimento, so it must be set
 * before any query is built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.IO;
using LiveCharts;
using LiveCharts.Configurations;
using LiveCharts.Definitions.Charts;
using LiveCharts.Wpf;
using System.Windows.Media;
using System.Linq;
using System.Globalization;


namespace VelvoDor.UserControls
{
    public partial class relatorioMensalidades: UserControl
    {
        /// <summary>
        /// The cell formatters are attached after InitializeComponent has created both grids. They
        /// change only the painted text of one fixed column index in each grid, so the bound data
        /// stays in cents and the sum methods can divide it themselves.
        /// </summary>
        public relatorioMensalidades()
        {
            InitializeComponent();
            // dataGridView1 formats column index 4 and dataGridView2 column index 2; both indexes
            // depend on the column order of the SELECT statements below, so reordering those
            // columns moves the currency formatting onto a different column.
            dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView1_CellFormatting);
            dataGridView2.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView2_CellFormatting);
        }

        /// <summary>
        /// Combo item that pairs a number with a display name. The filter code reads the combo's
        /// SelectedIndex, not ID, so the order in which the load handler adds items is what decides
        /// the payment code sent to SQL.
        /// </summary>
        public class FormaPagamento
        {
            public int ID { get; set; }
            public string Nome { get; set; }

            public FormaPagamento(int id, string nome)
            {
                ID = id;
                Nome = nome;
            }

            public override string ToString()
            {
                return Nome; // Adiciona apenas o nome no ComboBox
            }
        }


        /// <summary>
        /// Load handler that fixes the start-up order: threshold first, because every query builder
        /// parses it; then picker formats and the saved period; then the disabled start state; then
        /// the checkbox ticks, which fire their own handlers; and last the list, charts and daily
        /// passes.
        /// </summary>
        private void relatorios_Load(object sender, EventArgs e)
        {

            // Busca o número de dias para vencimento
            DataTable dadosRecebidos = Banco.RodaScript("SELECT N_GUARDADIASVENCIMENTO FROM tb_configrelatoriomensalidade");

            // Only the first row of the configuration table is read. The value is kept as text and
            // parsed with int.Parse each time a query is built, so a non-numeric stored value
            // throws FormatException there rather than here.
            if (dadosRecebidos.Rows.Count > 0)
            {
                Globais.guardaDiasVencimento = dadosRecebidos.Rows[0]["N_GUARDADIASVENCIMENTO"].ToString();
            }
            else
            {
                Globais.guardaDiasVencimento = "5"; // Valor padrão caso a tabela esteja vazia
            }

            //Pra aparecer dd/MM/yyyy no campo de DateTimePicker
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            // The quoted slashes are literal, so the pickers show day/month/year with a slash
            // whatever date separator the current culture uses.
            dateTimePicker1.CustomFormat = "dd'/'MM'/'yyyy";

            dateTimePicker2.Format = DateTimePickerFormat.Custom;
            dateTimePicker2.CustomFormat = "dd'/'MM'/'yyyy";

            // Popula o ComboBox com objetos FormaPagamento
                cb_formaDePagamento.Items.Add(new FormaPagamento(0, "Todas"));
                // Position matters here: the filters use SelectedIndex - 1 as the stored payment
                // code, so 'Dinheiro' at index 1 matches code 0 and 'Outro' at index 6 matches
                // code 5. Setting SelectedIndex just below also raises
                // cb_formaDePagamento_SelectedIndexChanged before any status box is ticked.
                cb_formaDePagamento.Items.Add(new FormaPagamento(1, "Dinheiro"));
                cb_formaDePagamento.Items.Add(new FormaPagamento(2, "PIX"));
                cb_formaDePagamento.Items.Add(new FormaPagamento(3, "Débito"));
                cb_formaDePagamento.Items.Add(new FormaPagamento(4, "Crédito"));
                cb_formaDePagamento.Items.Add(new FormaPagamento(5, "Boleto Bancário"));
                cb_formaDePagamento.Items.Add(new FormaPagamento(6, "Outro"));

            // Define o índice padrão
                cb_formaDePagamento.SelectedIndex = 0;

            //Deixa desabilitado os campos enquanto não marcar o checkbox
            dateTimePicker1.Enabled = false;
            // That combo event has already run its reset branch, since every status box was still
            // unticked, and left some controls enabled. The assignments here restore the disabled
            // start state. periodoDE_CheckedChanged later flips the pickers and period button, so
            // they have to start out disabled for the tick below to enable them.
            dateTimePicker2.Enabled = false;
            btn_periodoSelecionado.Enabled = false;
            cb_formaDePagamento.Enabled = false;
            lb_formaDePagamento.Enabled = false;

            //Deixa o total na grid invisivel
            labelResultado.Visible = false;

            // The status boxes start disabled even though they are ticked further down;
            // periodoDE_CheckedChanged enables them as soon as periodoDE becomes checked.
            cb_emDia.Enabled = false;
            cb_proximosVencimentos.Enabled = false;
            cb_vencidos.Enabled = false;

            //Deixa o botao invisivel
            btn_imprimirRelatorio.Visible = false;

            // Recupera as datas do banco de dados
            DataTable dadosRecebidosPeriodoRelatorio = Banco.RodaScript("SELECT N_DATAINICIAL, N_DATAFINAL FROM tb_guardaPeriodoRelatorio");

            // The saved period is applied only when exactly one row exists. With no row, as on a
            // first run, or with several rows, the pickers keep their current value, which for a
            // new DateTimePicker is the current date and time; the end takes the start's instant,
            // since each picker took its own at creation and the end was created first.
            dateTimePicker2.Value = dateTimePicker1.Value;
            if (dadosRecebidosPeriodoRelatorio.Rows.Count == 1)
            {
                string formatoData = "yyyy-MM-dd"; // Formato das datas armazenadas no banco

                // Converte 'N_DATAINICIAL'
                if (dadosRecebidosPeriodoRelatorio.Rows[0]["N_DATAINICIAL"] != DBNull.Value)
                {
                    // ParseExact with the invariant culture requires the stored text to be exactly
                    // year-month-day with hyphens, as btn_periodoSelecionado_Click writes it. Any
                    // other layout throws FormatException and stops the rest of the load handler.
                    // Setting Value also raises dateTimePicker1_ValueChanged.
                    dateTimePicker1.Value = DateTime.ParseExact(
                        dadosRecebidosPeriodoRelatorio.Rows[0]["N_DATAINICIAL"].ToString(),
                        formatoData,
                        CultureInfo.InvariantCulture
                    );
                }

                // Converte 'N_DATAFINAL'
                if (dadosRecebidosPeriodoRelatorio.Rows[0]["N_DATAFINAL"] != DBNull.Value)
                {
                    dateTimePicker2.Value = DateTime.ParseExact(
                        dadosRecebidosPeriodoRelatorio.Rows[0]["N_DATAFINAL"].ToString(),
                        formatoData,
                        CultureInfo.InvariantCulture
                    );
                }
            }


            // Each assignment raises its CheckedChanged handler synchronously. Ticking periodoDE
            // enables the pickers and status boxes. Each status tick then reruns the list query
            // with the boxes ticked so far and adds one CalcularSomaColuna subscription to the
            // period button, so after the last tick the grid holds the all-status result without
            // totals.
            periodoDE.Checked = true;
            cb_emDia.Checked = true;
            cb_proximosVencimentos.Checked = true;
            cb_vencidos.Checked = true;

            // realizaBuscaNoBanco rebuilds the grid and fills labelResultado, the per-method
            // totals and the print button, none of which the status handlers set. The charts and
            // the daily list read the pickers, not the grid. CalcularSomaColunaDiarias must follow
            // buscaDiarias because it sums whatever dataGridView2 is bound to.
            realizaBuscaNoBanco();

            criaGraficoBarras();
            criaGraficoPizza();
            buscaDiarias();
            CalcularSomaColunaDiarias();

        }
        /// <summary>
        /// Loads the daily passes whose T_DATAEHORA day lies inside the picker range and binds a
        /// display copy to dataGridView2. T_DATAEHORA is compared as text, so both it and the two
        /// bounds are rebuilt into yyyyMMdd strings with substr, which makes string order match
        /// date order.
        /// </summary>
        private void buscaDiarias()
        {
            string dataInicial, dataFinal;

            // The bounds use the same day/month/year layout as the stored text, so the same
            // 1-based substr offsets apply to both sides: characters 7-10 give the year, 4-5 the
            // month and 1-2 the day. The unquoted slash is the current culture's date separator,
            // and the offsets assume it is one character long.
            dataInicial = dateTimePicker1.Value.ToString("dd/MM/yyyy");
            // After the yyyyMMdd key, the ORDER BY sorts on characters 12-13, 15-16 and 18-19.
            // This orders passes within a day by hour, minute and second, provided the stored text
            // continues with a space and HH:mm:ss after the date.
            dataFinal = dateTimePicker2.Value.ToString("dd/MM/yyyy");

            // Consulta SQL utilizando as datas formatadas
            DataTable result = Banco.RodaScript($@"
SELECT 
    N_IDDIARIA as 'ID',
    T_NOMECOMPLETO as 'Nome',
    N_VALORDIARIA as 'Valor',
    N_FORMADEPAGAMENTO as 'Forma de pagamento',
    T_DATAEHORA as 'Data e hora'
FROM tb_diarias
WHERE 
    substr(T_DATAEHORA, 7, 4) || substr(T_DATAEHORA, 4, 2) || substr(T_DATAEHORA, 1, 2) BETWEEN 
    substr('{dataInicial}', 7, 4) || substr('{dataInicial}', 4, 2) || substr('{dataInicial}', 1, 2) AND
    substr('{dataFinal}', 7, 4) || substr('{dataFinal}', 4, 2) || substr('{dataFinal}', 1, 2)
ORDER BY 
    substr(T_DATAEHORA, 7, 4) || substr(T_DATAEHORA, 4, 2) || substr(T_DATAEHORA, 1, 2),
    substr(T_DATAEHORA, 12, 2),
    substr(T_DATAEHORA, 15, 2),
    substr(T_DATAEHORA, 18, 2)");



            // Clone copies the schema but no rows. That matters because DataColumn.DataType can be
            // changed only while the table holds no data, and the next two lines retype columns
            // before any row is added.
            DataTable diariasExibicao = result.Clone();  // Clona o DataTable original

            // The DataTable column indexer first tries an exact match and then falls back to a
            // case-insensitive one, so 'VALOR' finds the column aliased 'Valor'. Retyping both
            // columns to string lets them hold currency text or payment names in place of numbers.
            diariasExibicao.Columns["VALOR"].DataType = typeof(string);
            diariasExibicao.Columns["FORMA DE PAGAMENTO"].DataType = typeof(string);

            foreach (DataRow row in result.Rows)
            {
                DataRow newRow = diariasExibicao.NewRow();

                // The name tests use C#'s case-sensitive ==, unlike the indexer lookups inside
                // them. A cell that matches no branch is copied unchanged, and a number copied
                // into a string column is stored as its text.
                foreach (DataColumn col in result.Columns)
                {
                    if (col.ColumnName == "VALOR" && row["VALOR"] != DBNull.Value)
                    {
                        // Cents to reais: a stored 15000 becomes 150.00, shown by C2 with two
                        // decimals in the current culture's currency format.
                        decimal valorEmReais = Convert.ToDecimal(row["VALOR"]) / 100;
                        newRow["VALOR"] = valorEmReais.ToString("C2");
                    }
                    else if (col.ColumnName == "Forma de pagamento" && row["FORMA DE PAGAMENTO"] != DBNull.Value)
                    {
                        // Convert.ToInt32 accepts the stored number or numeric text. The name
                        // comes from GetNomeFormaPagamento, which numbers methods from 0.
                        int idForma = Convert.ToInt32(row["FORMA DE PAGAMENTO"]);
                        newRow["FORMA DE PAGAMENTO"] = GetNomeFormaPagamento(idForma);
                    }
                    else
                    {
                        newRow[col.ColumnName] = row[col.ColumnName];
                    }
                }
                diariasExibicao.Rows.Add(newRow);
            }

            // dataGridView2_CellFormatting and CalcularSomaColunaDiarias both read column index 2,
            // the 'Valor' position in this SELECT, and divide it by 100. The column order above
            // must therefore stay as it is.
            dataGridView2.DataSource = diariasExibicao;

        }
        /// <summary>
        /// Maps a stored payment code to its name, with 0 as the first method. This is the same
        /// numbering the list filter gets from SelectedIndex - 1: code 2 is 'Débito', which is
        /// combo index 3. Any code outside 0-5 yields 'Desconhecido'.
        /// </summary>
        internal static string GetNomeFormaPagamento(int id)
        {
            switch (id)
            {
                case 0: return "Dinheiro";
                case 1: return "PIX";
                case 2: return "Débito";
                case 3: return "Crédito";
                case 4: return "Boleto Bancário";
                case 5: return "Outro";
                default: return "Desconhecido";
            }
        }

        /// <summary>
        /// Runs on every check or uncheck of periodoDE, including the programmatic ones in the load
        /// handler and the reset branches. It enables the status boxes and the payment combo
        /// unconditionally but toggles the pickers and the period button, so their state depends on
        /// how often the event has fired rather than on Checked.
        /// </summary>
        private void periodoDE_CheckedChanged(object sender, EventArgs e)
        {
            labelResultado.Visible = false;

            dataGridView1.DataSource = null;

            cb_emDia.Enabled = true;
            cb_proximosVencimentos.Enabled = true;
            cb_vencidos.Enabled = true;

            cb_formaDePagamento.Enabled = true;
            lb_formaDePagamento.Enabled = true;

            //Habilita ou desabilita os campos
            dateTimePicker1.Enabled = !dateTimePicker1.Enabled;
            dateTimePicker2.Enabled = !dateTimePicker2.Enabled;
            btn_periodoSelecionado.Enabled = !btn_periodoSelecionado.Enabled;

            // Limpa os dados da grid
            dataGridView1.DataSource = null;
            dataGridView1.Columns.Clear();
        }

        /// <summary>
        /// Stores the picked period in tb_guardaPeriodoRelatorio, where the load handler and the
        /// PDF header read it back, then refreshes the list, the daily passes and the charts. Any
        /// CalcularSomaColuna lambdas subscribed by the checkbox and combo handlers run after this
        /// handler on the same click.
        /// </summary>
        private void btn_periodoSelecionado_Click(object sender, EventArgs e)
        {
            // Select no sqlite
            DataTable dadosRecebidos = Banco.RodaScript($"SELECT * FROM tb_guardaPeriodoRelatorio");

            // Verificações pra inserir ou atualizar o banco
            if (dadosRecebidos.Rows.Count == 1)
            {
                // The UPDATE has no WHERE clause, so every row in the table receives the new
                // dates. When the table is empty, or has more than one row, a new row is inserted
                // instead. The hyphenated yyyy-MM-dd layout matches the ParseExact format the load
                // handler uses.
                Banco.RodaScript("UPDATE tb_guardaPeriodoRelatorio SET N_DATAINICIAL='" + dateTimePicker1.Value.ToString("yyyy-MM-dd") + "', N_DATAFINAL='" + dateTimePicker2.Value.ToString("yyyy-MM-dd") + "' ");
            }
            else
            {
                Banco.RodaScript($"INSERT INTO tb_guardaPeriodoRelatorio (N_DATAINICIAL, N_DATAFINAL) VALUES ('{dateTimePicker1.Value.ToString("yyyy-MM-dd")}', '{dateTimePicker2.Value.ToString("yyyy-MM-dd")}')");
            }


            // Pega as datas selecionadas pelo usuário
            DateTime dataInicial = dateTimePicker1.Value;
            DateTime dataFinal = dateTimePicker2.Value;

            // Valida se a data fina é mior que a inicial
            if (dataFinal < dataInicial)
            {
                // The dates are stored before this check, so a reversed range is saved as well and
                // reloaded next time; only the list and daily-pass queries are skipped.
                MessageBox.Show("A data final deve ser maior ou igual à data inicial.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Chama as funções que realizam a busca no banco de dados e plota
                // a grid com as informações do período
                realizaBuscaNoBanco();
                buscaDiarias();
                CalcularSomaColunaDiarias();
            }

            // The charts are rebuilt even for a reversed range. In SQLite, BETWEEN with a lower
            // bound greater than the upper bound matches no rows, so both charts come out empty in
            // that case.
            criaGraficoBarras();
            criaGraficoPizza();

        }

        /// <summary>
        /// Builds the list query from the picker range, the three status boxes and the payment
        /// combo, binds it to dataGridView1, replaces payment codes with names and refreshes the
        /// totals. The status conditions are OR-ed inside one parenthesised group that is AND-ed
        /// with the enrolment date range, so a row must fall in the period and match at least one
        /// ticked status.
        /// </summary>
        private void realizaBuscaNoBanco()
        {
            // Pega as datas selecionadas pelo usuário
            DateTime dataInicial = dateTimePicker1.Value;
            DateTime dataFinal = dateTimePicker2.Value;


            // Converte as datas para o formato que o SQLite aceita
            string formato = "yyyy-MM-dd";
            string dataInicialStr = dataInicial.ToString(formato);
            string dataFinalStr = dataFinal.ToString(formato);
            // This reads the shared threshold that the load handler or the print button last set;
            // int.Parse throws FormatException if that text is not an integer.
            int numeroDias = int.Parse(Globais.guardaDiasVencimento); // Exemplo: 5

            // Cria a query Inicial
            string query = $"SELECT N_IDALUNORELATORIO as 'ID', T_NOMECOMPLETO as 'Nome', strftime('%d/%m/%Y',N_INSCRICAO) as 'Inscrição / Renovação', strftime('%d/%m/%Y',N_VENCIMENTO) as 'Vencimento', N_MENSALIDADERELATORIO as 'Mensalidade', N_FORMADEPAGAMENTO as 'Forma de pagamento', T_DATAEHORA as 'Data e hora' FROM tb_relatorioMensalidade JOIN tb_aluno ON tb_relatorioMensalidade.N_IDALUNORELATORIO=tb_aluno.N_IDALUNO WHERE N_INSCRICAO BETWEEN '{dataInicialStr}' AND '{dataFinalStr}'";

            // Checa se algum dos checkbox estão selecionados para fazer a busca
            if ((cb_emDia.Checked == false) && (cb_proximosVencimentos.Checked == false) && (cb_vencidos.Checked == false))
            {
                // Se nenhum check estiver marcado gera mensagem, desabilita os campos e limpa a tabela
                MessageBox.Show("Selecione pelo menos uma opção para a busca.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

                btn_periodoSelecionado.Enabled = false;
                periodoDE.Checked = false;

                labelResultado.Visible = false;
                cb_emDia.Enabled = false;
                cb_proximosVencimentos.Enabled = false;
                cb_vencidos.Enabled = false;

                cb_formaDePagamento.Enabled = false;
                lb_formaDePagamento.Enabled = false;

                //Deixa o botao invisivel
                btn_imprimirRelatorio.Visible = false;

                // This toggle settles the button's final state after the uncheck above. If
                // periodoDE was checked, the button goes to false, the periodoDE handler flips it
                // to true, and this line flips it back to false. If periodoDE was already
                // unchecked, no event fires and the toggle leaves the button enabled.
                btn_periodoSelecionado.Enabled = !btn_periodoSelecionado.Enabled;

                // Limpa os dados da grid
                dataGridView1.DataSource = null;
                dataGridView1.DataSource = null;
                dataGridView1.Columns.Clear();

                return; // Interrompe a execução
            }
            else
            {
                // Adiciona condições à consulta de acordo com os checkboxes
                query = query + " AND (";

                // Status ranges with a threshold of 5, where D is SQLite's DATE('now') (a UTC
                // date): 'em dia' is due on D or later, 'próximos' is due from D-5 through D-1
                // inclusive, and 'vencidos' is due before D-5. The comparisons are on text, so
                // N_VENCIMENTO is expected in yyyy-MM-dd form.
                if (cb_emDia.Checked == true)
                {
                    query = query + "N_VENCIMENTO >= DATE('now')";
                }
                if (cb_proximosVencimentos.Checked == true)
                {
                    // Each separator depends on which earlier boxes are ticked, so any subset
                    // joins correctly. With only 'vencidos' ticked, the group holds just its own
                    // condition, for example AND (N_VENCIMENTO < DATE('now', '-5 days')).
                    if (cb_emDia.Checked == true)
                    {
                        query = query + " OR ";
                    }
                    query = query + $"N_VENCIMENTO BETWEEN DATE('now', '-{numeroDias} days') AND DATE('now', '-1 days')";
                }
                if (cb_vencidos.Checked == true)
                {
                    if (cb_emDia.Checked == true || cb_proximosVencimentos.Checked == true)
                    {
                        query = query + " OR ";
                    }
                    query = query + $"N_VENCIMENTO < DATE('now', '-{numeroDias} days')";
                }

                query = query + ")";
            }

            // Index 0 is 'Todas' and adds no payment condition. Any other index becomes code
            // SelectedIndex - 1; for example, index 3 gives N_FORMADEPAGAMENTO = 2, which is
            // 'Débito'.
            if (cb_formaDePagamento.SelectedIndex != 0)
            {
                int codigoFormaPagamento = cb_formaDePagamento.SelectedIndex - 1;

                query = query + $" AND N_FORMADEPAGAMENTO = {codigoFormaPagamento}";
            }

            // Adiciona a ordenação pela data de vencimento
            query = query + " ORDER BY N_VENCIMENTO";

            // Exibe o datagrid
            dataGridView1.DataSource = Banco.RodaScript(query);

            // Atualiza a coluna para exibir corretamente o nome da forma de pagamento
            string[] formasPagamento = { "Dinheiro", "PIX", "Débito", "Crédito", "Boleto Bancário", "Outro" };

            dataGridView1.Columns["Forma de pagamento"].HeaderText = "Forma de pagamento";
            dataGridView1.Columns["Forma de pagamento"].DefaultCellStyle.NullValue = ""; // Evita valores nulos aparecendo como vazio

            // Each name is written into the bound cell and so back into the underlying DataTable
            // row. A DBNull code turns into empty text, fails TryParse and stays blank; codes
            // outside 0-5 keep their number. CalcularSomaPorFormaDePagamento matches these exact
            // names to split the totals.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (int.TryParse(row.Cells["Forma de pagamento"].Value.ToString(), out int idPagamento))
                {
                    if (idPagamento >= 0 && idPagamento < formasPagamento.Length)
                    {
                        row.Cells["Forma de pagamento"].Value = formasPagamento[idPagamento];
                    }
                }
            }

            // CalcularSomaColuna reads column index 4, which is 'Mensalidade' in this SELECT, so
            // it has to run after binding. The per-method split that follows relies on the names
            // written by the loop above.
            CalcularSomaColuna();

            if (dataGridView1.DataSource != null)
            {
                CalcularSomaPorFormaDePagamento();
            }

            // Deixa a label visivel
            labelResultado.Visible = true;

            // Habilita os checkbox
            cb_emDia.Enabled = true;
            cb_proximosVencimentos.Enabled = true;
            cb_vencidos.Enabled = true;

            //Deixa o botao visivel
            btn_imprimirRelatorio.Visible = true;

        }

        /// <summary>
        /// Draws one column series per enrolment month in the picker range, each holding a single
        /// value, so every month is its own bar with its own title, colour and label. Totals come
        /// from SQL in cents. Each bar's percentage change is measured against the previous month
        /// present in the result, which is not the calendar month before when a month has no rows.
        /// </summary>
        private void criaGraficoBarras()
        {
            // Pega as datas selecionadas pelo usuário
            DateTime dataInicial = dateTimePicker1.Value;
            DateTime dataFinal = dateTimePicker2.Value;

            // Converte as datas para o formato que o SQLite aceita
            string formato = "yyyy-MM-dd";
            string dataInicialStr = dataInicial.ToString(formato);
            string dataFinalStr = dataFinal.ToString(formato);

            // Cria a coleção de séries para o gráfico
            var seriesCollection = new SeriesCollection();
            // Grouping by month-year text keeps one group per calendar month. Ordering by
            // year-month sorts them chronologically across years; sorting on the grouping key
            // itself would place every January first, whatever the year.
            var dataTableMensalidadePorMes = Banco.RodaScript($@"
SELECT strftime('%m-%Y', N_INSCRICAO) AS MesAno, SUM(N_MENSALIDADERELATORIO) AS ValorTotalMensalidade FROM tb_relatorioMensalidade JOIN tb_aluno ON tb_relatorioMensalidade.N_IDALUNORELATORIO = tb_aluno.N_IDALUNO WHERE N_INSCRICAO BETWEEN '{dataInicialStr}' AND '{dataFinalStr}' GROUP BY strftime('%m-%Y', N_INSCRICAO) ORDER BY strftime('%Y-%m', N_INSCRICAO);");

            // previousValue is null for the first row, so that month has nothing to compare with.
            // After each row it holds that month's total in reais.
            decimal? previousValue = null;  // Inicializa como null para o primeiro mês

            foreach (DataRow linha in dataTableMensalidadePorMes.Rows)
            {
                // Obtém o mês e o nível
                DateTime mesInscricao = DateTime.ParseExact(linha["MesAno"].ToString(), "MM-yyyy", CultureInfo.InvariantCulture);
                // The row's month text comes back as MM-yyyy, the layout ParseExact expects, with
                // the day defaulting to 1. MMM then gives the current culture's abbreviated month
                // name, which is upper-cased for the series title.
                string MesAno = mesInscricao.ToString("MMM/yyyy").ToUpper();  // Formato MMM/yyyy em maiúsculas

                // Obtém o valor
                decimal ValorTotalMensalidade = Convert.ToDecimal(linha["ValorTotalMensalidade"]) / 100;

                // Calcula a variação percentual
                string variacaoPercentual = string.Empty;
                // variacaoPercentual is declared inside the loop, so each series' LabelPoint
                // lambda captures its own month's text rather than the last month's.
                SolidColorBrush barColor;

                if (previousValue.HasValue)
                {
                    // Example: a previous total of 1000.00 and a current one of 1200.00 give (200
                    // / 1000) * 100 = 20, shown as (+20.00%). A fall to 900.00 gives (-10.00%),
                    // with the minus sign coming from the number itself. A previous month that
                    // totals zero makes this division throw DivideByZeroException.
                    decimal variacao = ((ValorTotalMensalidade - previousValue.Value) / previousValue.Value) * 100;
                    variacaoPercentual = variacao > 0 ? $"(+{variacao:F2}%)" : $"({variacao:F2}%)";  // Formata a variação percentual
                }

                // Define a cor da barra
                if (previousValue.HasValue)  // Se houver mês anterior, aplica cores negativa/positiva
                {
                    // An equal total counts as green; only a strictly lower total than the
                    // previous month turns red.
                    barColor = ValorTotalMensalidade < previousValue.Value ? Brushes.Red : Brushes.Green;
                }
                else  // Para o primeiro mês, não aplica cor
                {
                    // The first month gets a fixed colour and an empty percentage text because
                    // there is no earlier value to compare with.
                    barColor = new SolidColorBrush(Color.FromRgb(25, 38, 92));  // Cor padrão para o primeiro mês
                }

                // Cria a série apenas para o mês atual
                var series = new ColumnSeries
                {
                    Title = MesAno,
                    Values = new ChartValues<double> { (double)ValorTotalMensalidade },
                    Fill = barColor,  // Aplica a cor para a barra
                    DataLabels = true,
                    LabelPoint = point => $"{point.Y:C} {variacaoPercentual}",
                    ColumnPadding = 30,

                    MaxColumnWidth = 90
                };

                // Adiciona a série à coleção
                seriesCollection.Add(series);

                // Atualiza o valor para o próximo mês
                previousValue = ValorTotalMensalidade;
            }

            // Configura o gráfico
            cartesianChart1.Series = seriesCollection;
            // Clearing before adding keeps exactly one X and one Y axis across repeated refreshes.
            // X labels are hidden and the step is fixed at 1, since each month is a separate
            // series identified by its title and data label.
            cartesianChart1.AxisX.Clear();
            cartesianChart1.AxisX.Add(new Axis
            {
                Separator = new Separator { Step = 1, IsEnabled = false },
                ShowLabels = false // Desativa os labels do eixo X
            });

            // The Y axis starts at zero and formats its ticks explicitly in pt-BR currency, while
            // the bar labels use the current culture's C format.
            cartesianChart1.AxisY.Clear();
            cartesianChart1.AxisY.Add(new Axis
            {
                Title = "Valor (R$)",
                MinValue = 0,
                LabelFormatter = value => value.ToString("C", CultureInfo.CreateSpecificCulture("pt-BR"))
            });
        }


        /// <summary>
        /// Draws one pie slice per payment code. SQL sums the period's fees per code, and each sum
        /// is converted from cents to reais before it is added as a slice.
        /// </summary>
        private void criaGraficoPizza()
        {
            // Pega as datas selecionadas pelo usuário
            DateTime dataInicial = dateTimePicker1.Value;
            DateTime dataFinal = dateTimePicker2.Value;

            // Converte as datas para o formato que o SQLite aceita
            string formato = "yyyy-MM-dd";
            string dataInicialStr = dataInicial.ToString(formato);
            string dataFinalStr = dataFinal.ToString(formato);

            // Cria a coleção de séries para o gráfico
            var seriesCollection = new SeriesCollection();

            // Obtém os dados do banco
            var dataTableMensalidadePorFormaPagamento = Banco.RodaScript($@"SELECT N_FORMADEPAGAMENTO, SUM(N_MENSALIDADERELATORIO) as 'ValorTotal' FROM tb_relatorioMensalidade JOIN tb_aluno ON tb_relatorioMensalidade.N_IDALUNORELATORIO=tb_aluno.N_IDALUNO WHERE N_INSCRICAO BETWEEN '{dataInicialStr}' AND '{dataFinalStr}' GROUP BY N_FORMADEPAGAMENTO;");

            // Mapeia os códigos para os nomes das formas de pagamento
            var formasPagamento = new Dictionary<int, string>
{
    { 0, "Dinheiro" },
    { 1, "PIX" },
    { 2, "Débito" },
    { 3, "Crédito"},
    { 4, "Boleto" },
    { 5, "Outro" }
};

            // Calcula a soma total de todos os níveis
            decimal totalGeral = dataTableMensalidadePorFormaPagamento.AsEnumerable().Sum(row => Convert.ToDecimal(row["ValorTotal"]));

            foreach (DataRow linha in dataTableMensalidadePorFormaPagamento.Rows)
            {
                // A NULL code makes Convert.ToInt32 throw InvalidCastException, and a code outside
                // 0-5 makes the dictionary indexer throw KeyNotFoundException, so every stored
                // code must be one of the six keys.
                int formaDePagamento = Convert.ToInt32(linha["N_FORMADEPAGAMENTO"]);
                decimal ValorTotalMensalidade = Convert.ToDecimal(linha["ValorTotal"]) / 100; // Convertendo do valor atual para reais

                // Calcula a porcentagem (caso queira exibir isso em algum momento)
                decimal porcentagem = totalGeral > 0 ? (ValorTotalMensalidade / totalGeral) * 100 : 0;

                // Cria a série apenas com o valor em reais
                seriesCollection.Add(new PieSeries
                {
                    Title = formasPagamento[formaDePagamento] ?? "",  // Nome da fatia do gráfico
                    Values = new ChartValues<decimal> { ValorTotalMensalidade },  // Exibe apenas o valor, a porcentagem será calculada pelo LiveCharts
                    DataLabels = true,  // Ativa o texto na fatia
                    LabelPoint = point => $"{point.Y:C}",  // Exibe apenas o valor em reais
                    StrokeThickness = 0,  // Remove bordas brancas
                });
            }

            // Configura o gráfico de pizza
            pieChart1.Series = seriesCollection;
            pieChart1.LegendLocation = LegendLocation.Bottom;
        }

        /// <summary>
        /// Totals column index 4 of dataGridView1, the fee column, in reais and writes the result
        /// to labelResultado. The cells still hold cents because dataGridView1_CellFormatting
        /// changes only the painted text, which is why the method divides by 100 here. Example:
        /// rows of 15000 and 9000 give Total 240.00.
        /// </summary>
        private void CalcularSomaColuna()
        {
            decimal soma = 0;

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells[4].Value != null) // Verifica se a célula não está vazia
                {
                    // Divide o valor por 100 e soma
                    soma += Convert.ToDecimal(row.Cells[4].Value) / 100;
                }
            }

            // Exibe o resultado formatado como moeda
            labelResultado.Text = $"Total: {soma:C}";
        }

        /// <summary>
        /// Formats the fee column at paint time: the cell's cent value is divided by 100 and shown
        /// as currency. FormattingApplied tells the grid to use this text as it is. The cell Value
        /// itself stays in cents, which the sum methods rely on.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 4 && e.Value != null)
            {
                decimal valor = Convert.ToDecimal(e.Value) / 100; // Se os valores armazenados estão em centavos
                e.Value = valor.ToString("C");
                e.FormattingApplied = true;
            }
        }


        /// <summary>
        /// Sums dataGridView2's column index 2, the 'Valor' position in buscaDiarias, dividing each
        /// value by 100 and writing the total to label_diarias. Numeric text converts the same way
        /// as a number, so 15000 and "15000" both add 150.00.
        /// </summary>
        private void CalcularSomaColunaDiarias()
        {
            decimal soma = 0;

            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                if (row.Cells[2].Value != null)
                {
                    soma += Convert.ToDecimal(row.Cells[2].Value) / 100;
                }
            }

            label_diarias.Text = $"Total: {soma:C}";
        }

        /// <summary>
        /// Same paint-time conversion for the daily-pass grid's 'Valor' column: cents divided by
        /// 100, shown as currency, with the underlying cell left unchanged.
        /// </summary>
        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 2 && e.Value != null)
            {
                decimal valor = Convert.ToDecimal(e.Value) / 100;
                e.Value = valor.ToString("C");
                e.FormattingApplied = true;
            }
        }






        //Calcula os totais individuais por forma de pagamento
         private void CalcularSomaPorFormaDePagamento() 
        { 
            // Walks the bound rows once, adding each fee divided by 100 to a grand total and to
            // one bucket picked by the exact payment name. Example: 15000 in 'Dinheiro' and 9000
            // in 'Débito' give Total 240.00, Dinheiro 150.00 and Débito 90.00. A name spelt any
            // other way adds to the grand total but to no bucket.
            decimal totalGeral = 0, totalDinheiro = 0, totalCredito = 0, totalDebito = 0, totalPix = 0, totalBoletoBancario = 0, totalOutro = 0;
            
            foreach (DataGridViewRow row in dataGridView1.Rows) 
            { 
                // A row missing either cell value is skipped entirely, so it counts neither in the
                // grand total nor in any bucket.
                if (row.Cells["Mensalidade"].Value != null && row.Cells["Forma de pagamento"].Value != null) 
                { 
                    decimal valor = Convert.ToDecimal(row.Cells["Mensalidade"].Value) / 100;

                    totalGeral += valor; 
                    
                    switch (row.Cells["Forma de pagamento"].Value.ToString()) 
                    { 
                        case "Dinheiro": 
                            totalDinheiro += valor; 
                            break; 
                        
                        case "PIX": 
                            totalPix += valor; 
                            break; 
                        
                        case "Débito": 
                            totalDebito += valor; 
                            break; 
                        
                        case "Crédito": 
                            totalCredito += valor; 
                            break; 
                        
                        case "Boleto Bancário": 
                            totalBoletoBancario += valor; 
                            break; 
                        
                        case "Outro": 
                            totalOutro += valor; 
                            break; 
                    } 
                } 
            } 
            
            // Exibe os totais na interface 
            lb_todas.Text = $"Total: {totalGeral:C}"; 
            lb_dinheiro.Text = $"Dinheiro: {totalDinheiro:C}"; 
            lb_pix.Text = $"PIX: {totalPix:C}"; 
            lb_debito.Text = $"Débito: {totalDebito:C}"; 
            lb_credito.Text = $"Crédito: {totalCredito:C}"; 
            lb_boleto.Text = $"Boleto Bancário: {totalBoletoBancario:C}"; 
            lb_outro.Text = $"Outro: {totalOutro:C}";
        }

        /// <summary>
        /// Exports the list as an A4 PDF. It re-reads the threshold, asks for a path, writes the
        /// logo, company data and saved period, then reruns the list query and renders its rows as
        /// a table with due-date colouring and a total. The table comes from a fresh query, not
        /// from dataGridView1, so it follows the current pickers and filters even if the grid was
        /// not refreshed.
        /// </summary>
        private void btn_imprimirRelatorio_Click(object sender, EventArgs e)
        {
            // Busca o número de dias para vencimento
            DataTable dadosRecebidos = Banco.RodaScript("SELECT N_GUARDADIASVENCIMENTO FROM tb_configrelatoriomensalidade");

            // Re-reading the threshold here picks up a value saved through the configuration form
            // since the screen loaded. Both the status filter and the due-date colouring below use
            // it.
            if (dadosRecebidos.Rows.Count > 0)
            {
                Globais.guardaDiasVencimento = dadosRecebidos.Rows[0]["N_GUARDADIASVENCIMENTO"].ToString();
            }
            else
            {
                Globais.guardaDiasVencimento = "5"; // Valor padrão caso a tabela esteja vazia
            }

            // Cria o documento
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);

            using (SaveFileDialog saveDialog = new SaveFileDialog())
            {
                saveDialog.Filter = "Arquivos PDF (*.pdf)|*.pdf";
                saveDialog.Title = "Salvar PDF";
                saveDialog.DefaultExt = "pdf";
                saveDialog.AddExtension = true;
                saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

                // If the dialog is cancelled, nothing else runs and the Document created above is
                // never opened.
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    // Escreve o conteúdo no arquivo
                    using (FileStream fs = new FileStream(saveDialog.FileName, FileMode.Create))
                    {
                        // GetInstance ties the writer to the document and the stream. It must come
                        // before doc.Open, and content can only be added between Open and Close.
                        iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                        doc.Open();

                        // Monta o caminho completo da logo
                        string caminhoLogo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DADOS\IMG\logo 200x60.png");

                        // Obtém a instância da imagem a partir do caminho relativo
                        iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance(caminhoLogo);
                        // Image.GetInstance above throws if the logo is missing from DADOS\IMG
                        // under the application's base directory. ScaleToFit keeps the aspect
                        // ratio while fitting the logo inside 160 by 140 points.
                        logo.ScaleToFit(160f, 140f); //Redimensionar a logo caso necessário
                        logo.SpacingBefore = 10f;  // Espaçamento acima da logo
                        logo.SpacingAfter = 1f;    // Espaçamento abaixo da logo
                        logo.Alignment = iTextSharp.text.Image.ALIGN_CENTER;  // Alinhar ao centro horizontal
                        doc.Add(logo);

                        // Adiciona os dados da empresa ao PDF
                        // A JOIN with no ON clause is a cross join, so the result is exactly one
                        // row only when both tables hold one row each. Otherwise the whole company
                        // and period block is left out, and the PDF starts with the title after
                        // the logo.
                        System.Data.DataTable dadosRecebidosEmpresa = Banco.RodaScript($@"SELECT T_RAZAO, T_FANTASIA, N_CNPJ, N_DATAINICIAL, N_DATAFINAL FROM tb_empresa JOIN tb_guardaPeriodoRelatorio");

                        if (dadosRecebidosEmpresa.Rows.Count == 1)
                        {
                            if (dadosRecebidosEmpresa.Rows[0]["T_RAZAO"] != DBNull.Value)
                            {
                                doc.Add(new iTextSharp.text.Paragraph($"RAZÃO SOCIAL: {dadosRecebidosEmpresa.Rows[0]["T_RAZAO"].ToString()}"));
                            }

                            if (dadosRecebidosEmpresa.Rows[0]["T_FANTASIA"] != DBNull.Value)
                            {
                                doc.Add(new iTextSharp.text.Paragraph($"FANTASIA: {dadosRecebidosEmpresa.Rows[0]["T_FANTASIA"].ToString()}"));
                            }

                            if (dadosRecebidosEmpresa.Rows[0]["N_CNPJ"] != DBNull.Value)
                            {
                                doc.Add(new iTextSharp.text.Paragraph($"CNPJ / CPF: {dadosRecebidosEmpresa.Rows[0]["N_CNPJ"].ToString()}"));
                            }


                            if (dadosRecebidosEmpresa.Rows[0]["N_DATAINICIAL"] != DBNull.Value && dadosRecebidosEmpresa.Rows[0]["N_DATAFINAL"] != DBNull.Value)
                            {
                                // Obtém as datas e as formata no formato desejado
                                DateTime dataInicialPeriodo = Convert.ToDateTime(dadosRecebidosEmpresa.Rows[0]["N_DATAINICIAL"]);
                                // Convert.ToDateTime parses the stored year-month-day text under
                                // the current culture, which accepts that ISO layout. The header
                                // then shows both dates as day/month/year, using the culture's
                                // date separator.
                                DateTime dataFinalPeriodo = Convert.ToDateTime(dadosRecebidosEmpresa.Rows[0]["N_DATAFINAL"]);
                                string dataInicialFormatada = dataInicialPeriodo.ToString("dd/MM/yyyy");
                                string dataFinalFormatada = dataFinalPeriodo.ToString("dd/MM/yyyy");

                                doc.Add(new iTextSharp.text.Paragraph($"PERÍODO: {dataInicialFormatada} ATÉ {dataFinalFormatada}"));
                            }
                        }

                        // Formatar o texto do título
                        string titulo = "RELATÓRIO DE MENSALIDADES";
                        iTextSharp.text.Font fonteTitulo = new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.HELVETICA, 16);
                        iTextSharp.text.Paragraph paragrafo = new iTextSharp.text.Paragraph(titulo, fonteTitulo);
                        paragrafo.Alignment = iTextSharp.text.Element.ALIGN_CENTER; // Centraliza o texto
                        paragrafo.SpacingAfter = 20; // Adiciona espaço abaixo do texto
                        paragrafo.SpacingBefore = 20; // Adiciona espaço acima do texto

                        // Adiciona o parágrafo ao documento
                        doc.Add(paragrafo);


                        // Pega as datas selecionadas pelo usuário
                        DateTime dataInicial = dateTimePicker1.Value;
                        DateTime dataFinal = dateTimePicker2.Value;


                        // Converte as datas para o formato que o SQLite aceita
                        string formato = "yyyy-MM-dd";
                        string dataInicialStr = dataInicial.ToString(formato);
                        string dataFinalStr = dataFinal.ToString(formato);

                        // Verifica se a data inicial é posterior à data final
                        if (dataFinal < dataInicial)
                        {
                            MessageBox.Show("A data final deve ser maior ou igual à data inicial.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return; // Interrompe o processamento
                        }


                        // The threshold and status-filter logic repeats realizaBuscaNoBanco so the
                        // PDF matches the screen. A change to these rules has to be made here, in
                        // realizaBuscaNoBanco, in the three checkbox handlers and in the combo
                        // handler alike.
                        int numeroDias = int.Parse(Globais.guardaDiasVencimento); // Exemplo: 5

                        // Cria a query Inicial
                        string query = $"SELECT N_IDALUNORELATORIO as 'ID', T_NOMECOMPLETO as 'Nome', strftime('%d/%m/%Y',N_INSCRICAO) as 'Inscrição / Renovação', strftime('%d/%m/%Y',N_VENCIMENTO) as 'Vencimento', N_MENSALIDADERELATORIO as 'Mensalidade', N_FORMADEPAGAMENTO as 'Forma de pagamento', T_DATAEHORA as 'Data e hora' FROM tb_relatorioMensalidade JOIN tb_aluno ON tb_relatorioMensalidade.N_IDALUNORELATORIO=tb_aluno.N_IDALUNO WHERE N_INSCRICAO BETWEEN '{dataInicialStr}' AND '{dataFinalStr}'";

                        // Checa se algum dos checkbox estão selecionados para fazer a busca
                        if ((cb_emDia.Checked == false) && (cb_proximosVencimentos.Checked == false) && (cb_vencidos.Checked == false))
                        {
                            // Se nenhum check estiver marcado gera mensagem, desabilita os campos e limpa a tabela
                            MessageBox.Show("Selecione pelo menos uma opção para a busca.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            // This branch resets the screen as realizaBuscaNoBanco does but does
                            // not return. The query keeps only the date range, and the payment
                            // filter sits in the else branch, so the PDF then lists every
                            // enrolment in the period whatever its status or payment method.
                            btn_periodoSelecionado.Enabled = false;
                            periodoDE.Checked = false;

                            labelResultado.Visible = false;
                            cb_emDia.Enabled = false;
                            cb_proximosVencimentos.Enabled = false;
                            cb_vencidos.Enabled = false;


                            //Deixa o botao invisivel
                            btn_imprimirRelatorio.Visible = false;

                            btn_periodoSelecionado.Enabled = !btn_periodoSelecionado.Enabled;

                            // Limpa os dados da grid
                            dataGridView1.DataSource = null;
                            dataGridView1.DataSource = null;
                            dataGridView1.Columns.Clear();
                        }
                        else
                        {
                            // Adiciona condições à consulta de acordo com os checkboxes
                            query = query + " AND (";

                            if (cb_emDia.Checked == true)
                            {
                                query = query + "N_VENCIMENTO >= DATE('now')";
                            }
                            if (cb_proximosVencimentos.Checked == true)
                            {
                                if (cb_emDia.Checked == true)
                                {
                                    query = query + " OR ";
                                }
                                query = query + $"N_VENCIMENTO BETWEEN DATE('now', '-{numeroDias} days') AND DATE('now', '-1 days')";
                            }
                            if (cb_vencidos.Checked == true)
                            {
                                if (cb_emDia.Checked == true || cb_proximosVencimentos.Checked == true)
                                {
                                    query = query + " OR ";
                                }
                                query = query + $"N_VENCIMENTO < DATE('now', '-{numeroDias} days')";
                            }

                            query = query + ")";

                            // The payment condition is added only inside this else branch, that
                            // is, only when at least one status box is ticked.
                            if (cb_formaDePagamento.SelectedIndex != 0)
                            {
                                int codigoFormaPagamento = cb_formaDePagamento.SelectedIndex - 1;

                                query = query + $" AND N_FORMADEPAGAMENTO = {codigoFormaPagamento}";
                            }
                        }

                        // Adiciona a ordenação pela data de vencimento
                        query = query + " ORDER BY N_VENCIMENTO";

                        // Executa a consulta
                        DataTable dataTable = Banco.RodaScript(query);

                        // Troca o conteúdo da coluna "Forma de pagamento"
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            // Codes are replaced with names directly in this DataTable, which
                            // exists only for the PDF, so the grid is not touched. A DBNull code
                            // gives empty text and ends up as 'Desconhecido'.
                            switch (dataTable.Rows[i]["Forma de pagamento"].ToString())
                            {
                                case "0":
                                    dataTable.Rows[i]["Forma de pagamento"] = "Dinheiro";
                                    break;
                                case "1":
                                    dataTable.Rows[i]["Forma de pagamento"] = "PIX";
                                    break;
                                case "2":
                                    dataTable.Rows[i]["Forma de pagamento"] = "Débito";
                                    break;
                                case "3":
                                    dataTable.Rows[i]["Forma de pagamento"] = "Crédito";
                                    break;
                                case "4":
                                    dataTable.Rows[i]["Forma de pagamento"] = "Boleto bancário";
                                    break;
                                case "5":
                                    dataTable.Rows[i]["Forma de pagamento"] = "Outro";
                                    break;
                                default:
                                    dataTable.Rows[i]["Forma de pagamento"] = "Desconhecido";
                                    break;
                            }
                        }

                        // Cria a tabela no PDF
                        iTextSharp.text.pdf.PdfPTable pdfTable = new iTextSharp.text.pdf.PdfPTable(dataTable.Columns.Count);
                        pdfTable.WidthPercentage = 110;
                        // SetWidths needs exactly one relative width per column, so these seven
                        // values must match the seven selected columns; any other count makes it
                        // throw. The widths are relative: they sum to 400, so the name column gets
                        // 130/400 = 32.5% of the table, which at 110% can extend past the page
                        // margins.
                        float[] columnWidths = new float[] { 30, 130, 45, 45, 50, 50, 50 }; // Ajuste esses valores conforme necessário

                        pdfTable.SetWidths(columnWidths);

                        // Adiciona o cabeçalho
                        iTextSharp.text.Font headerFont = iTextSharp.text.FontFactory.GetFont("Helvetica-Bold", 7, iTextSharp.text.BaseColor.BLACK);
                        // Header cells show the DataTable column names, which are the SQL aliases,
                        // so renaming an alias also changes the PDF heading.
                        foreach (DataColumn column in dataTable.Columns)
                        {
                            iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(column.ColumnName, headerFont));
                            cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                            cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                            cell.BackgroundColor = new iTextSharp.text.BaseColor(233, 233, 233); //Grade1 - Cinza Claro

                            cell.Padding = 5;
                            pdfTable.AddCell(cell);
                        }

                        // Adiciona as linhas
                        bool rowColorChange = false; // Flag para alternar cores

                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            iTextSharp.text.BaseColor rowColor;

                            // Define a cor da linha (mais escura se cor for alterada)
                            if (rowColorChange)
                            {
                                rowColor = new iTextSharp.text.BaseColor(192, 192, 192); // Cinza mais escuro (Grade 3)
                            }
                            else
                            {
                                // dataRow[3] is the 'Vencimento' alias, already formatted by
                                // strftime as day/month/year text, so Convert.ToDateTime relies on
                                // the current culture reading the day before the month.
                                DateTime dataVencimento = Convert.ToDateTime(dataRow[3]);

                                int numeroD = Convert.ToInt32(Globais.guardaDiasVencimento);

                                if (dataVencimento < DateTime.Now.AddDays(-numeroD)) //Dias que uma pessoa está vencido - Pinta de vermelho se é vencido
                                {
                                    rowColor = new iTextSharp.text.BaseColor(255, 100, 100); // Vermelho claro
                                }
                                else if (dataVencimento <= DateTime.Now) //Dias do vencimento - Pinta de amarelo
                                {
                                    rowColor = new iTextSharp.text.BaseColor(255, 255, 100); // Amarelo claro
                                }
                                else
                                {
                                    rowColor = new iTextSharp.text.BaseColor(255, 255, 255); // Branco (padrão)
                                }
                            }

                            // Adiciona as células na linha atual
                            for (int i = 0; i < dataRow.ItemArray.Length; i++)
                            {
                                iTextSharp.text.pdf.PdfPCell cell;

                                // Column 3 gets its background from the due date. DateTime.Now
                                // carries the time of day while the parsed date is at midnight, so
                                // with a threshold of 5 and today as D: dates up to D-6 are red,
                                // D-5 through D-1 are yellow, and D or later stay white.
                                if (i == 3)
                                {
                                    DateTime dataVencimento = Convert.ToDateTime(dataRow[i]);
                                    int numeroD = Convert.ToInt32(Globais.guardaDiasVencimento);

                                    if (dataVencimento < DateTime.Now.AddDays(-numeroD).AddDays(-1)) //Dias que uma pessoa está vencido - Pinta de vermelho se realmente é vencido
                                    {
                                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dataRow[i].ToString(), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.HELVETICA, 7, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.BLACK)));
                                        cell.BackgroundColor = new iTextSharp.text.BaseColor(255, 100, 100); // Vermelho claro
                                    }
                                    else if (dataVencimento <= DateTime.Now.AddDays(-1)) //Dias do vencimento - Pinta de amarelo
                                    {
                                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dataRow[i].ToString(), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.HELVETICA, 7, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.BLACK)));
                                        cell.BackgroundColor = new iTextSharp.text.BaseColor(255, 255, 100); // Amarelo claro
                                    }
                                    else
                                    {
                                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dataRow[i].ToString(), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.HELVETICA, 7, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.BLACK)));
                                        // Branco (padrão)
                                    }
                                }
                                else if (i == 4 && IsNumeric(dataRow[i]))  // Verifica se é na coluna de mensalidade e se o valor é numérico
                                {
                                    // Column 4 holds cents straight from the query, which are
                                    // divided by 100 and shown as currency. IsNumeric accepts only
                                    // boxed int, long, float, double or decimal, so a fee that
                                    // arrives as text or DBNull falls to the plain-text branch
                                    // without formatting.
                                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:C}", Convert.ToDecimal(dataRow[i]) / 100), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.HELVETICA, 7, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.BLACK)));
                                }
                                else
                                {
                                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dataRow[i].ToString(), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.HELVETICA, 7, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.BLACK)));
                                }

                                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;

                                // Every cell is centred except column 1, the name, which is
                                // aligned left so longer names read naturally.
                                if (i == 1)
                                {
                                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                                }

                                cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                                cell.Padding = 5;

                                pdfTable.AddCell(cell);
                            }

                            if (rowColorChange)
                            {
                                iTextSharp.text.pdf.PdfPCell celulaVazia = new iTextSharp.text.pdf.PdfPCell(); // Adiciona uma célula em branco para quebrar a linha
                                celulaVazia.BackgroundColor = new iTextSharp.text.BaseColor(211, 211, 211); //Grade 2
                                pdfTable.AddCell(celulaVazia);
                            }

                            if (rowColorChange)
                            {
                                rowColorChange = true;
                            }
                        }
                        // Adiciona o Valor Total Mensalidade
                        iTextSharp.text.pdf.PdfPCell totalRow = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Total Mensalidade: " + CalcularTotalMensalidade(dataTable).ToString("C")));
                        totalRow.Colspan = dataTable.Columns.Count; // Faz a célula ocupar todas as colunas
                        // The total cell is rebuilt with a 16-point bold font, which replaces the
                        // object created just above, so its span has to be set again. A Colspan
                        // equal to the column count makes it fill one whole table row.
                        // CalcularTotalMensalidade returns reais, which are formatted with C.
                        totalRow = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Total Mensalidade: " + CalcularTotalMensalidade(dataTable).ToString("C"), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.HELVETICA, 16, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.BLACK)));
                        totalRow.Colspan = dataTable.Columns.Count; // Faz a célula ocupar todas as colunas
                        totalRow.BackgroundColor = new iTextSharp.text.BaseColor(211, 211, 211); //Grade 2

                        totalRow.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        totalRow.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        totalRow.Padding = 5;
                        pdfTable.AddCell(totalRow);

                        // Adiciona a data e hora de geração do PDF no final
                        iTextSharp.text.pdf.PdfPCell dataAgora = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(DateTime.Now.ToString("dd/MM/yyyy")));
                        dataAgora.Colspan = dataTable.Columns.Count; // Faz a célula ocupar todas as colunas
                        dataAgora.BackgroundColor = new iTextSharp.text.BaseColor(System.Drawing.Color.White);
                        dataAgora.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        dataAgora.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        dataAgora.Padding = 5;

                        pdfTable.AddCell(dataAgora);

                        // Adiciona a tabela ao documento PDF
                        doc.Add(pdfTable);

                        // Close completes the PDF and must run before the FileStream is disposed
                        // at the end of the using block; the success message follows only after
                        // it.
                        doc.Close();

                        // Exibe a mensagem de sucesso
                        MessageBox.Show("PDF gerado com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Reseta a barra de progresso
                        AtualizarProgressBar(0);
                    }

                }
            }

        }

        /// <summary>
        /// Sums column 4 of the PDF's DataTable in reais. Values rejected by IsNumeric, such as
        /// text or DBNull, add nothing. Example: 15000 and 9000 cents give 240.00.
        /// </summary>
        private decimal CalcularTotalMensalidade(DataTable tabela)
        {
            decimal total = 0;
            foreach (DataRow linha in tabela.Rows)
            {
                if (IsNumeric(linha[4])) // Verifica se o valor é numérico
                {
                    total += Convert.ToDecimal(linha[4]) / 100; // Soma o valor da coluna de mensalidade
                }
            }
            return total;
        }

        // Função para verificar se um objeto é numérico
        private bool IsNumeric(object value)
        {
            // Only the boxed runtime type is checked. Numeric text such as "150", and types such
            // as short or byte, return false.
            return value is int || value is long || value is float || value is double || value is decimal;
        }

        // Função para atualizar a barra de progresso de forma segura entre as threads
        private void AtualizarProgressBar(double valor)
        {
            // InvokeRequired is true when the method is called from a thread other than the one
            // that created the bar. Invoke then runs the assignment on that thread and waits for
            // it. The cast truncates, so 49.9 sets 49, and Value throws
            // ArgumentOutOfRangeException outside the bar's Minimum to Maximum range.
            if (progressBar.InvokeRequired)
            {
                // Se estiver em outra thread, usa Invoke para acessar a thread da UI
                progressBar.Invoke(new MethodInvoker(() =>
                {
                    progressBar.Value = (int)valor; // Atualiza o valor da barra
                }));
            }
            else
            {
                progressBar.Value = (int)valor; // Atualiza diretamente na thread da UI
            }
        }

        /// <summary>
        /// Reruns the list query when 'Em dia' is ticked or unticked, using realizaBuscaNoBanco's
        /// filters but without totals: it hides labelResultado and the print button until the
        /// period button is pressed. Every run, including a rejected range, also subscribes another
        /// CalcularSomaColuna lambda to the period button's Click. After n runs, one click
        /// therefore recomputes labelResultado n times, after btn_periodoSelecionado_Click itself.
        /// </summary>
        private void cb_emDia_CheckedChanged(object sender, EventArgs e)
        {
            // Pega as datas selecionadas pelo usuário
            DateTime dataInicial = dateTimePicker1.Value;
            DateTime dataFinal = dateTimePicker2.Value;


            // Converte as datas para o formato que o SQLite aceita
            string formato = "yyyy-MM-dd";
            string dataInicialStr = dataInicial.ToString(formato);
            string dataFinalStr = dataFinal.ToString(formato);


            // A reversed range shows the error and skips the query, but the Click subscription at
            // the end of the method still happens.
            if (dataFinal < dataInicial)
            {
                MessageBox.Show("A data final deve ser maior ou igual à data inicial.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                int numeroDias = int.Parse(Globais.guardaDiasVencimento); // Exemplo: 5


                // Cria a query Inicial
                string query = $"SELECT N_IDALUNORELATORIO as 'ID', T_NOMECOMPLETO as 'Nome', strftime('%d/%m/%Y',N_INSCRICAO) as 'Inscrição / Renovação', strftime('%d/%m/%Y',N_VENCIMENTO) as 'Vencimento', N_MENSALIDADERELATORIO as 'Mensalidade', N_FORMADEPAGAMENTO as 'Forma de pagamento', T_DATAEHORA as 'Data e hora' FROM tb_relatorioMensalidade JOIN tb_aluno ON tb_relatorioMensalidade.N_IDALUNORELATORIO=tb_aluno.N_IDALUNO WHERE N_INSCRICAO BETWEEN '{dataInicialStr}' AND '{dataFinalStr}'";

                // Checa se algum dos checkbox estão selecionados para fazer a busca
                if ((cb_emDia.Checked == false) && (cb_proximosVencimentos.Checked == false) && (cb_vencidos.Checked == false))
                {
                    // Se nenhum check estiver marcado gera mensagem, desabilita os campos e limpa a tabela
                    MessageBox.Show("Selecione pelo menos uma opção para a busca.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Unticking the last status box resets the screen the same way
                    // realizaBuscaNoBanco does. The uncheck of periodoDE raises its handler, which
                    // re-enables and toggles controls before the assignments below set their final
                    // state.
                    btn_periodoSelecionado.Enabled = false;
                    periodoDE.Checked = false;

                    labelResultado.Visible = false;
                    cb_emDia.Enabled = false;
                    cb_proximosVencimentos.Enabled = false;
                    cb_vencidos.Enabled = false;


                    //Deixa o botao invisivel
                    btn_imprimirRelatorio.Visible = false;

                    cb_formaDePagamento.Enabled = false;
                    lb_formaDePagamento.Enabled = false;

                    btn_periodoSelecionado.Enabled = !btn_periodoSelecionado.Enabled;

                    // Limpa os dados da grid
                    dataGridView1.DataSource = null;
                    dataGridView1.DataSource = null;
                    dataGridView1.Columns.Clear();
                }
                else
                {
                    // Adiciona condições à consulta de acordo com os checkboxes
                    query = query + " AND (";

                    if (cb_emDia.Checked == true)
                    {
                        query = query + "N_VENCIMENTO >= DATE('now')";
                    }
                    if (cb_proximosVencimentos.Checked == true)
                    {
                        if (cb_emDia.Checked == true)
                        {
                            query = query + " OR ";
                        }
                        query = query + $"N_VENCIMENTO BETWEEN DATE('now', '-{numeroDias} days') AND DATE('now', '-1 days')";
                    }
                    if (cb_vencidos.Checked == true)
                    {
                        if (cb_emDia.Checked == true || cb_proximosVencimentos.Checked == true)
                        {
                            query = query + " OR ";
                        }
                        query = query + $"N_VENCIMENTO < DATE('now', '-{numeroDias} days')";
                    }

                    query = query + ")";

                    if (cb_formaDePagamento.SelectedIndex != 0)
                    {
                        int codigoFormaPagamento = cb_formaDePagamento.SelectedIndex - 1;

                        query = query + $" AND N_FORMADEPAGAMENTO = {codigoFormaPagamento}";
                    }

                    // Adiciona a ordenação pela data de vencimento
                    query = query + " ORDER BY N_VENCIMENTO";

                    // Exibe o datagrid
                    labelResultado.Visible = false;

                    //Deixa o botao invisivel
                    btn_imprimirRelatorio.Visible = false;

                    dataGridView1.DataSource = Banco.RodaScript(query);

                    // The payment column is located by header text. If no column has that header,
                    // the loop is skipped and the codes stay numeric.
                    int columnIndex = -1;
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        if (dataGridView1.Columns[i].HeaderText == "Forma de pagamento")
                        {
                            columnIndex = i;
                            break;
                        }
                    }

                    if (columnIndex != -1)
                    {
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            // A DBNull code gives empty text and is shown as 'Desconhecido'.
                            // Writing the name into a bound cell also stores it in the DataTable
                            // bound to the grid.
                            switch (row.Cells[columnIndex].Value.ToString())
                            {
                                case "0":
                                    row.Cells[columnIndex].Value = "Dinheiro";
                                    break;
                                case "1":
                                    row.Cells[columnIndex].Value = "PIX";
                                    break;
                                case "2":
                                    row.Cells[columnIndex].Value = "Débito";
                                    break;
                                case "3":
                                    row.Cells[columnIndex].Value = "Crédito";
                                    break;
                                case "4":
                                    row.Cells[columnIndex].Value = "Boleto bancário";
                                    break;
                                case "5":
                                    row.Cells[columnIndex].Value = "Outro";
                                    break;
                                default:
                                    row.Cells[columnIndex].Value = "Desconhecido";
                                    break;
                            }
                        }
                    }
                }
            }

            // Chama a função CalcularSomaColuna ao final da renderização
            btn_periodoSelecionado.Click += (_, __) => CalcularSomaColuna();

        }


        /// <summary>
        /// Same behaviour as cb_emDia_CheckedChanged, raised by the 'Próximos do vencimento' box.
        /// With a threshold of 5 and D as SQLite's UTC DATE('now'), its range is from D-5 through
        /// D-1, both ends included.
        /// </summary>
        private void cb_proximosVencimentos_CheckedChanged(object sender, EventArgs e)
        {
            // Pega as datas selecionadas pelo usuário
            DateTime dataInicial = dateTimePicker1.Value;
            DateTime dataFinal = dateTimePicker2.Value;

            // Converte as datas para o formato que o SQLite aceita
            string formato = "yyyy-MM-dd";
            string dataInicialStr = dataInicial.ToString(formato);
            string dataFinalStr = dataFinal.ToString(formato);

            if (dataFinal < dataInicial)
            {
                MessageBox.Show("A data final deve ser maior ou igual à data inicial.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The threshold is interpolated into the DATE modifiers, so a stored 5 becomes '-5
                // days'. It must parse as an integer or this handler throws before querying.
                int numeroDias = int.Parse(Globais.guardaDiasVencimento); // Exemplo: 5

                // Cria a query Inicial
                string query = $"SELECT N_IDALUNORELATORIO as 'ID', T_NOMECOMPLETO as 'Nome', strftime('%d/%m/%Y',N_INSCRICAO) as 'Inscrição / Renovação', strftime('%d/%m/%Y',N_VENCIMENTO) as 'Vencimento', N_MENSALIDADERELATORIO as 'Mensalidade', N_FORMADEPAGAMENTO as 'Forma de pagamento', T_DATAEHORA as 'Data e hora' FROM tb_relatorioMensalidade JOIN tb_aluno ON tb_relatorioMensalidade.N_IDALUNORELATORIO=tb_aluno.N_IDALUNO WHERE N_INSCRICAO BETWEEN '{dataInicialStr}' AND '{dataFinalStr}'";

                // Checa se algum dos checkbox estão selecionados para fazer a busca
                if ((cb_emDia.Checked == false) && (cb_proximosVencimentos.Checked == false) && (cb_vencidos.Checked == false))
                {
                    // Se nenhum check estiver marcado gera mensagem, desabilita os campos e limpa a tabela
                    MessageBox.Show("Selecione pelo menos uma opção para a busca.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    btn_periodoSelecionado.Enabled = false;
                    periodoDE.Checked = false;

                    labelResultado.Visible = false;
                    cb_emDia.Enabled = false;
                    cb_proximosVencimentos.Enabled = false;
                    cb_vencidos.Enabled = false;


                    //Deixa o botao invisivel
                    btn_imprimirRelatorio.Visible = false;

                    cb_formaDePagamento.Enabled = false;
                    lb_formaDePagamento.Enabled = false;

                    btn_periodoSelecionado.Enabled = !btn_periodoSelecionado.Enabled;

                    // Limpa os dados da grid
                    dataGridView1.DataSource = null;
                    dataGridView1.DataSource = null;
                    dataGridView1.Columns.Clear();
                }
                else
                {
                    // Adiciona condições à consulta de acordo com os checkboxes
                    query = query + " AND (";

                    if (cb_emDia.Checked == true)
                    {
                        query = query + "N_VENCIMENTO >= DATE('now')";
                    }
                    if (cb_proximosVencimentos.Checked == true)
                    {
                        if (cb_emDia.Checked == true)
                        {
                            query = query + " OR ";
                        }
                        query = query + $"N_VENCIMENTO BETWEEN DATE('now', '-{numeroDias} days') AND DATE('now', '-1 days')";
                    }
                    if (cb_vencidos.Checked == true)
                    {
                        if (cb_emDia.Checked == true || cb_proximosVencimentos.Checked == true)
                        {
                            query = query + " OR ";
                        }
                        query = query + $"N_VENCIMENTO < DATE('now', '-{numeroDias} days')";
                    }

                    query = query + ")";

                    if (cb_formaDePagamento.SelectedIndex != 0)
                    {
                        int codigoFormaPagamento = cb_formaDePagamento.SelectedIndex - 1;

                        query = query + $" AND N_FORMADEPAGAMENTO = {codigoFormaPagamento}";
                    }

                    // Adiciona a ordenação pela data de vencimento
                    query = query + " ORDER BY N_VENCIMENTO";

                    // Exibe o datagrid
                    labelResultado.Visible = false;

                    //Deixa o botao invisivel
                    btn_imprimirRelatorio.Visible = false;

                    dataGridView1.DataSource = Banco.RodaScript(query);

                    int columnIndex = -1;
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        if (dataGridView1.Columns[i].HeaderText == "Forma de pagamento")
                        {
                            columnIndex = i;
                            break;
                        }
                    }

                    if (columnIndex != -1)
                    {
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            switch (row.Cells[columnIndex].Value.ToString())
                            {
                                case "0":
                                    row.Cells[columnIndex].Value = "Dinheiro";
                                    break;
                                case "1":
                                    row.Cells[columnIndex].Value = "PIX";
                                    break;
                                case "2":
                                    row.Cells[columnIndex].Value = "Débito";
                                    break;
                                case "3":
                                    row.Cells[columnIndex].Value = "Crédito";
                                    break;
                                case "4":
                                    row.Cells[columnIndex].Value = "Boleto bancário";
                                    break;
                                case "5":
                                    row.Cells[columnIndex].Value = "Outro";
                                    break;
                                default:
                                    row.Cells[columnIndex].Value = "Desconhecido";
                                    break;
                            }
                        }
                    }
                }
            }

            // Chama a função CalcularSomaColuna ao final da renderização
            btn_periodoSelecionado.Click += (_, __) => CalcularSomaColuna();
        }

        /// <summary>
        /// Same behaviour as cb_emDia_CheckedChanged, raised by the 'Vencidos' box. With a
        /// threshold of 5 its condition selects due dates strictly before D-5, where D is SQLite's
        /// UTC DATE('now').
        /// </summary>
        private void cb_vencidos_CheckedChanged(object sender, EventArgs e)
        {
            // Pega as datas selecionadas pelo usuário
            DateTime dataInicial = dateTimePicker1.Value;
            DateTime dataFinal = dateTimePicker2.Value;


            // Converte as datas para o formato que o SQLite aceita
            string formato = "yyyy-MM-dd";
            string dataInicialStr = dataInicial.ToString(formato);
            string dataFinalStr = dataFinal.ToString(formato);

            if (dataFinal < dataInicial)
            {
                MessageBox.Show("A data final deve ser maior ou igual à data inicial.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Raising the threshold widens 'próximos' and narrows 'vencidos' by the same
                // number of days, because both ranges share the D-minus-threshold boundary.
                int numeroDias = int.Parse(Globais.guardaDiasVencimento); // Exemplo: 5

                // Cria a query Inicial
                string query = $"SELECT N_IDALUNORELATORIO as 'ID', T_NOMECOMPLETO as 'Nome', strftime('%d/%m/%Y',N_INSCRICAO) as 'Inscrição / Renovação', strftime('%d/%m/%Y',N_VENCIMENTO) as 'Vencimento', N_MENSALIDADERELATORIO as 'Mensalidade', N_FORMADEPAGAMENTO as 'Forma de pagamento', T_DATAEHORA as 'Data e hora' FROM tb_relatorioMensalidade JOIN tb_aluno ON tb_relatorioMensalidade.N_IDALUNORELATORIO=tb_aluno.N_IDALUNO WHERE N_INSCRICAO BETWEEN '{dataInicialStr}' AND '{dataFinalStr}'";

                // Checa se algum dos checkbox estão selecionados para fazer a busca
                if ((cb_emDia.Checked == false) && (cb_proximosVencimentos.Checked == false) && (cb_vencidos.Checked == false))
                {
                    // Se nenhum check estiver marcado gera mensagem, desabilita os campos e limpa a tabela
                    MessageBox.Show("Selecione pelo menos uma opção para a busca.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    btn_periodoSelecionado.Enabled = false;
                    periodoDE.Checked = false;

                    labelResultado.Visible = false;
                    cb_emDia.Enabled = false;
                    cb_proximosVencimentos.Enabled = false;
                    cb_vencidos.Enabled = false;


                    //Deixa o botao invisivel
                    btn_imprimirRelatorio.Visible = false;

                    cb_formaDePagamento.Enabled = false;
                    lb_formaDePagamento.Enabled = false;

                    btn_periodoSelecionado.Enabled = !btn_periodoSelecionado.Enabled;

                    // Limpa os dados da grid
                    dataGridView1.DataSource = null;
                    dataGridView1.DataSource = null;
                    dataGridView1.Columns.Clear();
                }
                else
                {
                    // Adiciona condições à consulta de acordo com os checkboxes
                    query = query + " AND (";

                    if (cb_emDia.Checked == true)
                    {
                        query = query + "N_VENCIMENTO >= DATE('now')";
                    }
                    if (cb_proximosVencimentos.Checked == true)
                    {
                        if (cb_emDia.Checked == true)
                        {
                            query = query + " OR ";
                        }
                        query = query + $"N_VENCIMENTO BETWEEN DATE('now', '-{numeroDias} days') AND DATE('now', '-1 days')";
                    }
                    if (cb_vencidos.Checked == true)
                    {
                        if (cb_emDia.Checked == true || cb_proximosVencimentos.Checked == true)
                        {
                            query = query + " OR ";
                        }
                        query = query + $"N_VENCIMENTO < DATE('now', '-{numeroDias} days')";
                    }

                    query = query + ")";

                    if (cb_formaDePagamento.SelectedIndex != 0)
                    {
                        int codigoFormaPagamento = cb_formaDePagamento.SelectedIndex - 1;

                        query = query + $" AND N_FORMADEPAGAMENTO = {codigoFormaPagamento}";
                    }

                    // Adiciona a ordenação pela data de vencimento
                    query = query + " ORDER BY N_VENCIMENTO";

                    // Exibe o datagrid
                    labelResultado.Visible = false;

                    //Deixa o botao invisivel
                    btn_imprimirRelatorio.Visible = false;

                    dataGridView1.DataSource = Banco.RodaScript(query);

                    int columnIndex = -1;
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        if (dataGridView1.Columns[i].HeaderText == "Forma de pagamento")
                        {
                            columnIndex = i;
                            break;
                        }
                    }

                    if (columnIndex != -1)
                    {
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            switch (row.Cells[columnIndex].Value.ToString())
                            {
                                case "0":
                                    row.Cells[columnIndex].Value = "Dinheiro";
                                    break;
                                case "1":
                                    row.Cells[columnIndex].Value = "PIX";
                                    break;
                                case "2":
                                    row.Cells[columnIndex].Value = "Débito";
                                    break;
                                case "3":
                                    row.Cells[columnIndex].Value = "Crédito";
                                    break;
                                case "4":
                                    row.Cells[columnIndex].Value = "Boleto bancário";
                                    break;
                                case "5":
                                    row.Cells[columnIndex].Value = "Outro";
                                    break;
                                default:
                                    row.Cells[columnIndex].Value = "Desconhecido";
                                    break;
                            }
                        }
                    }
                }
            }

            // Chama a função CalcularSomaColuna ao final da renderização
            btn_periodoSelecionado.Click += (_, __) => CalcularSomaColuna();
        }

        /// <summary>
        /// Opens the configuration form modelessly; Show returns at once. A threshold saved there
        /// reaches Globais.guardaDiasVencimento only when the load handler or the print button next
        /// reads the table.
        /// </summary>
        private void btn_config_Click(object sender, EventArgs e)
        {
            Form formConfig = new F_configRelatorioMensalidade();
            formConfig.Show();
        }

        /// <summary>
        /// Sends a Right-arrow keystroke to the focused control on every value change, which in a
        /// DateTimePicker moves editing to the next date field. Programmatic changes, such as the
        /// load handler setting Value, raise this as well.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{Right}");
        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{Right}");
        }

        /// <summary>
        /// Rebuilds the list query like the status handlers when the payment method changes. With a
        /// reversed range it does nothing and shows no error, and with no status ticked it resets
        /// silently. It also runs when the load handler sets SelectedIndex, before any box is
        /// ticked, so that first call takes the reset branch.
        /// </summary>
        private void cb_formaDePagamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Pega as datas selecionadas pelo usuário
            DateTime dataInicial = dateTimePicker1.Value;
            DateTime dataFinal = dateTimePicker2.Value;


            // Converte as datas para o formato que o SQLite aceita
            string formato = "yyyy-MM-dd";
            string dataInicialStr = dataInicial.ToString(formato);
            string dataFinalStr = dataFinal.ToString(formato);

            // Equal dates pass this test, so a one-day range is accepted; BETWEEN includes both
            // ends.
            if (!(dataFinal < dataInicial))
            {
                // Busca o número de dias para vencimento
                int numeroDias = int.Parse(Globais.guardaDiasVencimento); // Exemplo: 5

                // Cria a query Inicial
                string query = $"SELECT N_IDALUNORELATORIO as 'ID', T_NOMECOMPLETO as 'Nome', strftime('%d/%m/%Y',N_INSCRICAO) as 'Inscrição / Renovação', strftime('%d/%m/%Y',N_VENCIMENTO) as 'Vencimento', N_MENSALIDADERELATORIO as 'Mensalidade', N_FORMADEPAGAMENTO as 'Forma de pagamento', T_DATAEHORA as 'Data e hora' FROM tb_relatorioMensalidade JOIN tb_aluno ON tb_relatorioMensalidade.N_IDALUNORELATORIO=tb_aluno.N_IDALUNO WHERE N_INSCRICAO BETWEEN '{dataInicialStr}' AND '{dataFinalStr}'";

                // Checa se algum dos checkbox estão selecionados para fazer a busca
                if ((cb_emDia.Checked == false) && (cb_proximosVencimentos.Checked == false) && (cb_vencidos.Checked == false))
                {
                    // Se nenhum check estiver marcado desabilita os campos e limpa a tabela
                    btn_periodoSelecionado.Enabled = false;
                    // If periodoDE is checked, unchecking it raises its handler, which toggles the
                    // pickers and the period button. The toggle further down then settles the
                    // button as in the other reset branches.
                    periodoDE.Checked = false;

                    labelResultado.Visible = false;
                    cb_emDia.Enabled = false;
                    cb_proximosVencimentos.Enabled = false;
                    cb_vencidos.Enabled = false;


                    //Deixa o botao invisivel
                    btn_imprimirRelatorio.Visible = false;

                    cb_formaDePagamento.Enabled = false;
                    lb_formaDePagamento.Enabled = false;

                    btn_periodoSelecionado.Enabled = !btn_periodoSelecionado.Enabled;

                    // Limpa os dados da grid
                    dataGridView1.DataSource = null;
                    dataGridView1.DataSource = null;
                    dataGridView1.Columns.Clear();
                }
                else
                {
                    // Adiciona condições à consulta de acordo com os checkboxes
                    query = query + " AND (";

                    if (cb_emDia.Checked == true)
                    {
                        query = query + "N_VENCIMENTO >= DATE('now')";
                    }
                    if (cb_proximosVencimentos.Checked == true)
                    {
                        if (cb_emDia.Checked == true)
                        {
                            query = query + " OR ";
                        }
                        query = query + $"N_VENCIMENTO BETWEEN DATE('now', '-{numeroDias} days') AND DATE('now', '-1 days')";
                    }
                    if (cb_vencidos.Checked == true)
                    {
                        if (cb_emDia.Checked == true || cb_proximosVencimentos.Checked == true)
                        {
                            query = query + " OR ";
                        }
                        query = query + $"N_VENCIMENTO < DATE('now', '-{numeroDias} days')";
                    }

                    query = query + ")";

                    if (cb_formaDePagamento.SelectedIndex != 0)
                    {
                        // Example: combo index 1 gives code 0, the first payment method, while
                        // index 0 never reaches this line because it stands for all methods.
                        int codigoFormaPagamento = cb_formaDePagamento.SelectedIndex - 1;

                        query = query + $" AND N_FORMADEPAGAMENTO = {codigoFormaPagamento}";
                    }

                    // Adiciona a ordenação pela data de vencimento
                    query = query + " ORDER BY N_VENCIMENTO";

                    // Exibe o datagrid
                    labelResultado.Visible = false;

                    //Deixa o botao invisivel
                    btn_imprimirRelatorio.Visible = false;

                    dataGridView1.DataSource = Banco.RodaScript(query);

                    int columnIndex = -1;
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        if (dataGridView1.Columns[i].HeaderText == "Forma de pagamento")
                        {
                            columnIndex = i;
                            break;
                        }
                    }

                    if (columnIndex != -1)
                    {
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            switch (row.Cells[columnIndex].Value.ToString())
                            {
                                case "0":
                                    row.Cells[columnIndex].Value = "Dinheiro";
                                    break;
                                case "1":
                                    row.Cells[columnIndex].Value = "PIX";
                                    break;
                                case "2":
                                    row.Cells[columnIndex].Value = "Débito";
                                    break;
                                case "3":
                                    row.Cells[columnIndex].Value = "Crédito";
                                    break;
                                case "4":
                                    row.Cells[columnIndex].Value = "Boleto bancário";
                                    break;
                                case "5":
                                    row.Cells[columnIndex].Value = "Outro";
                                    break;
                                default:
                                    row.Cells[columnIndex].Value = "Desconhecido";
                                    break;
                            }
                        }
                    }
                }
            }

            // Chama a função CalcularSomaColuna ao final da renderização
            btn_periodoSelecionado.Click += (_, __) => CalcularSomaColuna();

        }
    }
}
