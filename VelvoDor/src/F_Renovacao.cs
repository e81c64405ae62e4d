/*
 * Renova a mensalidade do aluno que a grade do cadastro deixou em Globais (idAlunoRenovacao,
 * nomeAlunoRenovacao, ultimoVencimentoRenovacao dd/MM/yyyy e ultimaMensalidadeRenovacao em
 * centavos). O usuário escolhe o novo vencimento, a mensalidade e a forma de pagamento; ao salvar
 * grava o que o primeiro pagamento grava no cadastro: vencimento e mensalidade em tb_aluno, uma
 * linha em tb_relatorioMensalidade, uma em tb_historicoPagamentos e, com o módulo de treinos
 * ativo, a cópia em tb_pagamentos do banco de treinos.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Windows.Forms;
using VelvoDor.UserControls;

namespace VelvoDor
{
    public partial class F_Renovacao : Form
    {
        /// <summary>
        /// Item da combo de formas de pagamento, o mesmo do relatório de mensalidades; a posição na combo
        /// é o código gravado (0 Dinheiro, 1 PIX, 2 Débito, 3 Crédito, 4 Boleto Bancário, 5 Outro).
        /// </summary>
        public class FormaPagamento : UserControls.relatorioMensalidades.FormaPagamento
        {
            public FormaPagamento(int id, string nome) : base(id, nome) { }
        }

        public F_Renovacao()
        {
            InitializeComponent();

            Text = "Renovação - Jallevo Block Date " + Globais.versao;
        }

        private void F_Renovacao_Load(object sender, EventArgs e)
        {
            // Quoting the slashes makes them literal, so the picker shows dd/MM/yyyy whatever date
            // separator the current culture uses.
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "dd'/'MM'/'yyyy";

            // Items are added in code order, so each item's SelectedIndex equals its id;
            // btn_salvar_Click saves SelectedIndex as the payment code, and reordering these lines
            // would change the codes written.
            cb_formaDePagamento.Items.Add(new FormaPagamento(0, "Dinheiro"));
            cb_formaDePagamento.Items.Add(new FormaPagamento(1, "PIX"));
            cb_formaDePagamento.Items.Add(new FormaPagamento(2, "Débito"));
            cb_formaDePagamento.Items.Add(new FormaPagamento(3, "Crédito"));
            cb_formaDePagamento.Items.Add(new FormaPagamento(4, "Boleto Bancário"));
            cb_formaDePagamento.Items.Add(new FormaPagamento(5, "Outro"));
            // Preselecting the first item means SelectedIndex is never -1 when saving, because a
            // DropDownList combo cannot be cleared by typing.
            cb_formaDePagamento.SelectedIndex = 0;

            tb_id.Text = Globais.idAlunoRenovacao;
            tb_nomeCompleto.Text = Globais.nomeAlunoRenovacao;
            tb_ultimoVencimento.Text = Globais.ultimoVencimentoRenovacao;
            // Setting Text fires tb_mensalidade_TextChanged, so the stored amount goes through
            // CadastroAluno.Moeda exactly like typed input.
            tb_mensalidade.Text = Globais.ultimaMensalidadeRenovacao;

            // Sugere o vencimento um mês depois do último
            if (DateTime.TryParseExact(Globais.ultimoVencimentoRenovacao, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime ultimoVencimento))
            {
                // AddMonths clamps to the last day of the target month, so day 31 followed by a
                // 30-day month gives day 30. If the stored date does not parse, the picker keeps
                // its default value, today.
                dateTimePicker1.Value = ultimoVencimento.AddMonths(1);
            }
        }

        private void tb_mensalidade_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            CadastroAluno.Moeda(ref txt);
        }

        private void tb_mensalidade_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace get through; separators are never typed, and
            // btn_salvar_Click strips any commas or dots before converting.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void btn_salvar_Click(object sender, EventArgs e)
        {
            // Removing the separators leaves the amount in cents, for example "1.234,56" becomes
            // "123456".
            string mensalidade = tb_mensalidade.Text.Replace(",", "").Replace(".", "");

            // The empty check runs first, so Convert.ToInt64 is never given "". An all-zero entry
            // such as "0,00" becomes "000" and is rejected too.
            if (mensalidade == "" || Convert.ToInt64(mensalidade) == 0)
            {
                MessageBox.Show("Mensalidade está vazia!");
                return;
            }

            // Dropping the time part keeps the comparison below and every stored date string at
            // day precision.
            DateTime novoVencimento = dateTimePicker1.Value.Date;

            // If the last due date does not parse, this check is skipped and any date is accepted.
            // A date equal to the last one passes, because only a strictly earlier date is
            // refused.
            if (DateTime.TryParseExact(Globais.ultimoVencimentoRenovacao, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime ultimoVencimento)
                && novoVencimento < ultimoVencimento.Date)
            {
                MessageBox.Show("O novo vencimento não pode ser anterior ao último vencimento (" + Globais.ultimoVencimentoRenovacao + ")!");
                return;
            }

            long idAluno = Convert.ToInt64(Globais.idAlunoRenovacao);
            long valor = Convert.ToInt64(mensalidade);
            int formaDePagamento = cb_formaDePagamento.SelectedIndex;
            // The time is captured once, so every row written below, local and remote, carries the
            // same timestamp.
            DateTime agora = DateTime.Now;
            long idPagamento;

            try
            {
                using (SQLiteConnection conexao = Banco.ConexaoBanco())
                {
                    using (SQLiteCommand comando = new SQLiteCommand("UPDATE tb_aluno SET D_VENCIMENTO = @vencimento, N_MENSALIDADE = @mensalidade WHERE N_IDALUNO = @idAluno", conexao))
                    {
                        // Each table gets its own date format. tb_aluno uses yyyy-MM-dd,
                        // tb_historicoPagamentos uses dd/MM/yyyy and tb_pagamentos uses
                        // dd-MM-yyyy, so changing one changes what that column holds.
                        comando.Parameters.AddWithValue("@vencimento", novoVencimento.ToString("yyyy-MM-dd"));
                        comando.Parameters.AddWithValue("@mensalidade", valor);
                        comando.Parameters.AddWithValue("@idAluno", idAluno);
                        comando.ExecuteNonQuery();
                    }

                    using (SQLiteCommand comando = new SQLiteCommand("INSERT INTO tb_relatorioMensalidade (N_IDALUNORELATORIO, N_INSCRICAO, N_MENSALIDADERELATORIO, N_VENCIMENTO, N_FORMADEPAGAMENTO, T_DATAEHORA) " +
                        "VALUES (@idAluno, @inscricao, @mensalidade, @vencimento, @formaDePagamento, @dataEHora)", conexao))
                    {
                        comando.Parameters.AddWithValue("@idAluno", idAluno);
                        comando.Parameters.AddWithValue("@inscricao", agora.ToString("yyyy-MM-dd"));
                        comando.Parameters.AddWithValue("@mensalidade", valor);
                        comando.Parameters.AddWithValue("@vencimento", novoVencimento.ToString("yyyy-MM-dd"));
                        // Here the payment code is passed as text, while tb_historicoPagamentos
                        // below receives it as an int.
                        comando.Parameters.AddWithValue("@formaDePagamento", formaDePagamento.ToString());
                        comando.Parameters.AddWithValue("@dataEHora", agora.ToString("dd/MM/yyyy HH:mm:ss"));
                        comando.ExecuteNonQuery();
                    }

                    // This insert must stay the last statement on the connection, because
                    // LastInsertRowId is read right after it and must be this row's id.
                    using (SQLiteCommand comando = new SQLiteCommand("INSERT INTO tb_historicoPagamentos (N_IDALUNO, T_ULTIMOVENCIMENTO, N_ULTIMAMENSALIDADE, N_FORMADEPAGAMENTO, T_DATAEHORA) " +
                        "VALUES (@idAluno, @vencimento, @mensalidade, @formaDePagamento, @dataEHora)", conexao))
                    {
                        comando.Parameters.AddWithValue("@idAluno", idAluno);
                        comando.Parameters.AddWithValue("@vencimento", novoVencimento.ToString("dd/MM/yyyy"));
                        comando.Parameters.AddWithValue("@mensalidade", valor);
                        comando.Parameters.AddWithValue("@formaDePagamento", formaDePagamento);
                        comando.Parameters.AddWithValue("@dataEHora", agora.ToString("dd/MM/yyyy HH:mm:ss"));
                        comando.ExecuteNonQuery();
                    }

                    // ID do pagamento que acabou de ser gravado, copiado para o banco de treinos
                    idPagamento = conexao.LastInsertRowId;
                }
            }
            catch (Exception erro)
            {
                // A local failure returns before the treinos copy and leaves the form open. Any
                // statements that already ran before the exception stay written.
                MessageBox.Show("Não foi possivel salvar a renovação no banco de dados local! \r\nErro: " + erro.Message);
                return;
            }

            // Success is reported once the local writes finish. The remote copy below can still
            // fail and show its own message.
            MessageBox.Show("Renovação realizada com sucesso!");

            //SE TREINOS FOR ATIVADO
            DataTable consultaTreino = Banco.RodaScript("SELECT N_TREINOS FROM tb_configuracoesGerais");
            // The module counts as active only when the first row's N_TREINOS reads "1"; an empty
            // configuration table skips the copy.
            if (consultaTreino.Rows.Count > 0 && consultaTreino.Rows[0]["N_TREINOS"].ToString() == "1")
            {
                try
                {
                    using (MySqlConnection conexaoTreino = BancoTreino.ConexaoBanco())
                    using (MySqlCommand comando = new MySqlCommand("INSERT INTO tb_pagamentos (N_IDPAGAMENTO, N_IDALUNO, N_VALOR, T_DATA, T_VENCIMENTO, N_IDEMPRESA) " +
                        "VALUES (@idPagamento, @idAluno, @valor, @data, @vencimento, @idEmpresa)", conexaoTreino))
                    {
                        // Reusing the local history row id keeps the payment under the same id in
                        // both databases.
                        comando.Parameters.AddWithValue("@idPagamento", idPagamento);
                        comando.Parameters.AddWithValue("@idAluno", idAluno);
                        comando.Parameters.AddWithValue("@valor", valor);
                        comando.Parameters.AddWithValue("@data", agora.ToString("dd/MM/yyyy HH:mm:ss"));
                        comando.Parameters.AddWithValue("@vencimento", novoVencimento.ToString("dd-MM-yyyy"));
                        comando.Parameters.AddWithValue("@idEmpresa", Globais.guardaIDempresa);
                        comando.ExecuteNonQuery();
                    }
                }
                catch (Exception erro)
                {
                    MessageBox.Show("Não foi possível enviar o pagamento para o banco de dados de treinos! \r\nErro: " + erro.Message);
                }
            }

            // The form closes after a local success whether or not the treinos copy succeeded.
            Close();
        }

        private void btn_fechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
