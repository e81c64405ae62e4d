/*
 * Edita o pagamento que F_Pagamentos entrega em Globais (idPagamento, idAlunoPagamento,
 * ultimoVencimentoPagamento dd/MM/yyyy, ultimaMensalidadePagamento em centavos e formaDePagamento
 * 0-5). Ao salvar devolve os valores editados nos mesmos campos e marca Globais.editaPagamento,
 * e F_Pagamentos grava a alteração em tb_historicoPagamentos.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using VelvoDor;
using VelvoDor.UserControls;

namespace Acesso_Jallevo
{
    public partial class F_editaPagamento : Form
    {
        public F_editaPagamento()
        {
            InitializeComponent();

            // Items go in code order 0 to 5, so a combo index equals the payment code; loading and
            // saving convert between them only through SelectedIndex.
            Text = "Editar Pagamento - Jallevo Block Date " + Globais.versao;
        }

        private void F_editaPagamento_Load(object sender, EventArgs e)
        {
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "dd'/'MM'/'yyyy";

            cb_formaDePagamento.Items.Add(new F_Renovacao.FormaPagamento(0, "Dinheiro"));
            cb_formaDePagamento.Items.Add(new F_Renovacao.FormaPagamento(1, "PIX"));
            cb_formaDePagamento.Items.Add(new F_Renovacao.FormaPagamento(2, "Débito"));
            cb_formaDePagamento.Items.Add(new F_Renovacao.FormaPagamento(3, "Crédito"));
            cb_formaDePagamento.Items.Add(new F_Renovacao.FormaPagamento(4, "Boleto Bancário"));
            cb_formaDePagamento.Items.Add(new F_Renovacao.FormaPagamento(5, "Outro"));

            tb_idPagamento.Text = Globais.idPagamento;
            tb_idAluno.Text = Globais.idAlunoPagamento;
            tb_mensalidade.Text = Globais.ultimaMensalidadePagamento;

            // If the dd/MM/yyyy text does not parse exactly, the picker keeps its current value
            // instead of throwing.
            if (DateTime.TryParseExact(Globais.ultimoVencimentoPagamento, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime vencimento))
            {
                dateTimePicker1.Value = vencimento;
            }

            // Only an integer from 0 to Items.Count - 1 (0 to 5) selects an item; anything else
            // leaves the combo with no selection.
            if (int.TryParse(Globais.formaDePagamento, out int formaDePagamento) && formaDePagamento >= 0 && formaDePagamento < cb_formaDePagamento.Items.Count)
            {
                cb_formaDePagamento.SelectedIndex = formaDePagamento;
            }
        }

        private void tb_mensalidade_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // The cast assumes only TextBoxes raise this event; the box is handed by ref to
            // CadastroAluno.Moeda on each change.
            CadastroAluno.Moeda(ref txt);
        }

        private void tb_mensalidade_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (Keys.Back, char 8) get through; every other key is marked
            // handled and dropped.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void btn_salvar_Click(object sender, EventArgs e)
        {
            // Dropping both separators turns the displayed amount into whole cents, e.g.
            // "1.234,56" becomes "123456".
            string mensalidade = tb_mensalidade.Text.Replace(",", "").Replace(".", "");

            // The empty check comes first because Convert.ToInt64 throws on an empty string; a
            // zero amount such as "0,00" is rejected too.
            if (mensalidade == "" || Convert.ToInt64(mensalidade) == 0)
            {
                MessageBox.Show("Mensalidade está vazia!");
                return;
            }

            Globais.ultimoVencimentoPagamento = dateTimePicker1.Value.ToString("dd/MM/yyyy");
            // Round-tripping through Int64 removes leading zeros, so "0050" is stored as "50".
            Globais.ultimaMensalidadePagamento = Convert.ToInt64(mensalidade).ToString();
            Globais.formaDePagamento = cb_formaDePagamento.SelectedIndex.ToString();
            // Set last and only on this path; closing the form any other way leaves Globais as it
            // was.
            Globais.editaPagamento = true;

            Close();
        }

        private void btn_fechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
