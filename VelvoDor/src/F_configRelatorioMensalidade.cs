/*
 * Edita tb_configrelatoriomensalidade.N_GUARDADIASVENCIMENTO, o número de dias depois do
 * vencimento a partir do qual o relatório de mensalidades conta a mensalidade como vencida
 * (padrão 5 quando a tabela está vazia). O relatório lê o valor ao carregar e ao imprimir.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Windows.Forms;

namespace VelvoDor
{
    public partial class F_configRelatorioMensalidade : Form
    {
        public F_configRelatorioMensalidade()
        {
            InitializeComponent();

            Text = "Configuração do Relatório - Jallevo Block Date " + Globais.versao;
        }

        private void F_configRelatorioMensalidade_Load(object sender, EventArgs e)
        {
            DataTable dadosRecebidos = Banco.RodaScript("SELECT N_GUARDADIASVENCIMENTO FROM tb_configrelatoriomensalidade");

            if (dadosRecebidos.Rows.Count > 0)
            {
                tb_diasVencimento.Text = dadosRecebidos.Rows[0]["N_GUARDADIASVENCIMENTO"].ToString();
            }
            else
            {
                tb_diasVencimento.Text = "5"; // Valor padrão caso a tabela esteja vazia
            }
        }

        private void btn_salvar_Click(object sender, EventArgs e)
        {
            if (!int.TryParse(tb_diasVencimento.Text, NumberStyles.None, CultureInfo.InvariantCulture, out int diasVencimento))
            {
                MessageBox.Show("Digite apenas números no campo de dias para vencimento!");
                return;
            }

            try
            {
                int quantiaLinhas = Convert.ToInt32(Banco.RodaScript("SELECT COUNT(*) FROM tb_configrelatoriomensalidade").Rows[0][0]);

                using (SQLiteConnection conexao = Banco.ConexaoBanco())
                {
                    // A tabela guarda uma única linha: atualiza se existir, senão cria
                    string script = quantiaLinhas > 0
                        ? "UPDATE tb_configrelatoriomensalidade SET N_GUARDADIASVENCIMENTO = @dias"
                        : "INSERT INTO tb_configrelatoriomensalidade (N_GUARDADIASVENCIMENTO) VALUES (@dias)";

                    using (SQLiteCommand comando = new SQLiteCommand(script, conexao))
                    {
                        comando.Parameters.AddWithValue("@dias", diasVencimento);
                        comando.ExecuteNonQuery();
                    }
                }

                MessageBox.Show("Salvo com sucesso");
                Close();
            }
            catch (Exception erro)
            {
                MessageBox.Show("Não foi possivel salvar a configuração! \r\nErro: " + erro.Message);
            }
        }

        private void btn_fechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
