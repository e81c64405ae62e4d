/*
 * Records daily passes in tb_diarias, the table the fee report's daily-pass list reads
 * (relatorioMensalidades.buscaDiarias): the value in cents, typed like the student screen's fee,
 * the payment method as code 0 to 5 and the time as dd/MM/yyyy HH:mm:ss. Lists today's passes.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Windows.Forms;
using VelvoDor;
using VelvoDor.UserControls;

namespace Acesso_Jallevo.UserControls
{
    public partial class cadastrarDiaria : UserControl
    {
        public cadastrarDiaria()
        {
            InitializeComponent();
            // The grid shows raw stored cents and payment codes, and this handler turns them into
            // readable text at display time without altering the bound table.
            dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView1_CellFormatting);
        }

        private void cadastrarDiaria_Load(object sender, EventArgs e)
        {
            // The grid's column formatting and the save both depend on each item's ID. Index 0
            // ("Dinheiro") is the default here and again after every successful save.
            cb_formaDePagamento.Items.Add(new relatorioMensalidades.FormaPagamento(0, "Dinheiro"));
            cb_formaDePagamento.Items.Add(new relatorioMensalidades.FormaPagamento(1, "PIX"));
            cb_formaDePagamento.Items.Add(new relatorioMensalidades.FormaPagamento(2, "Débito"));
            cb_formaDePagamento.Items.Add(new relatorioMensalidades.FormaPagamento(3, "Crédito"));
            cb_formaDePagamento.Items.Add(new relatorioMensalidades.FormaPagamento(4, "Boleto Bancário"));
            cb_formaDePagamento.Items.Add(new relatorioMensalidades.FormaPagamento(5, "Outro"));
            cb_formaDePagamento.SelectedIndex = 0;

            atualizaDiarias();
        }

        private void atualizaDiarias()
        {
            // The filter compares the first ten characters of the stored "dd/MM/yyyy HH:mm:ss"
            // text with today's date in the same invariant format. It only matches rows written
            // that way, as the insert below does. Within one day the text order equals time order.
            dataGridView1.DataSource = Banco.RodaScript("SELECT N_IDDIARIA as 'ID', T_NOMECOMPLETO as 'Nome', N_VALORDIARIA as 'Valor', N_FORMADEPAGAMENTO as 'Forma de pagamento', T_DATAEHORA as 'Data e hora' FROM tb_diarias WHERE substr(T_DATAEHORA, 1, 10) = @hoje ORDER BY T_DATAEHORA",
                new SQLiteParameter("@hoje", DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)));
            // Rebinding would otherwise leave the first row highlighted.
            dataGridView1.ClearSelection();
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column indexes follow the SELECT's column order: 2 is Valor and 3 is the payment
            // method. Reordering the query breaks this. Example: 2500 becomes 25 and then "C" in
            // the current culture, such as R$ 25,00 under pt-BR.
            if (e.ColumnIndex == 2 && e.Value != null && e.Value != DBNull.Value)
            {
                decimal valor = Convert.ToDecimal(e.Value) / 100;
                e.Value = valor.ToString("C");
                e.FormattingApplied = true;
            }
            else if (e.ColumnIndex == 3 && e.Value != null && e.Value != DBNull.Value)
            {
                // Maps the stored code back to the same names the combo box lists.
                e.Value = relatorioMensalidades.GetNomeFormaPagamento(Convert.ToInt32(e.Value));
                e.FormattingApplied = true;
            }
        }

        private void tb_valor_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            CadastroAluno.Moeda(ref txt);
        }

        private void tb_valor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits and Backspace through, so the mask applied on TextChanged always
            // sees plain digits.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void btn_salvar_Click(object sender, EventArgs e)
        {
            // O valor fica em centavos: 25,00 vira 2500.
            string valorCentavos = tb_valor.Text.Replace(",", "").Replace(".", "");

            // The name is checked first, so an empty name is reported even when the value is also
            // empty.
            if (tb_nome.Text.Trim() == "")
            {
                MessageBox.Show("Nome está vazio!");
            }
            else if (!long.TryParse(valorCentavos, out long valorDiaria) || valorDiaria == 0)
            {
                // Reached both when the stripped text does not parse (such as "") and when it
                // parses to zero (such as "0,00" → "000" → 0).
                MessageBox.Show("Valor da diária está vazio!");
            }
            else
            {
                try
                {
                    using (SQLiteConnection conexao = Banco.ConexaoBanco())
                    {
                        SQLiteCommand comando = new SQLiteCommand("INSERT INTO tb_diarias (T_NOMECOMPLETO, N_VALORDIARIA, N_FORMADEPAGAMENTO, T_DATAEHORA) VALUES (@nome, @valor, @forma, @dataehora)", conexao);
                        comando.Parameters.AddWithValue("@nome", tb_nome.Text.Trim());
                        comando.Parameters.AddWithValue("@valor", valorDiaria);
                        // An item is always selected, since the list is DropDownList and the index
                        // is set in Load.
                        comando.Parameters.AddWithValue("@forma", ((relatorioMensalidades.FormaPagamento)cb_formaDePagamento.SelectedItem).ID);
                        // Must keep the format that atualizaDiarias filters on, or the new pass
                        // won't appear in today's list.
                        comando.Parameters.AddWithValue("@dataehora", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture));
                        comando.ExecuteNonQuery();
                    }
                }
                catch (Exception erro)
                {
                    MessageBox.Show("Não foi possivel salvar essa diária no banco de dados local! \r\nErro:" + erro);
                    // Returning here skips the reset, so the typed data stays for another attempt.
                    return;
                }

                tb_nome.Text = string.Empty;
                tb_valor.Text = string.Empty;
                cb_formaDePagamento.SelectedIndex = 0;
                // Refreshes the grid so the new pass shows at once.
                atualizaDiarias();
                MessageBox.Show("Diária cadastrada com sucesso!");
            }
        }
    }
}
