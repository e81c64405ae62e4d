/*
 * General settings: the single tb_configuracoesGerais row. N_IDBIO "1" = the desk fingerprint
 * reader is used (CadastroAluno shows its button; delete and CONECTAR go through the helper
 * programs); N_TREINOS "1" = the training module. "2" turns either off. T_ULTIMOENVIODEMENSALIDADES
 * is kept by CadastroAluno.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace VelvoDor
{
    public partial class F_ConfiguracoesGerais : Form
    {
        public F_ConfiguracoesGerais()
        {
            InitializeComponent();
            this.Text = "Configurações Gerais - Jallevo Block Date " + Globais.versao;
        }

        private void F_ConfiguracoesGerais_Load(object sender, EventArgs e)
        {
            DataTable config = Banco.RodaScript("SELECT N_IDBIO, N_TREINOS FROM tb_configuracoesGerais");

            // With no row yet, both boxes stay unchecked. Only "1" counts as on, so 2 or an empty
            // value reads as off.
            if (config.Rows.Count > 0)
            {
                cb_idBio.Checked = config.Rows[0]["N_IDBIO"].ToString() == "1";
                cb_treinos.Checked = config.Rows[0]["N_TREINOS"].ToString() == "1";
            }
        }

        private void btn_salvar_Click(object sender, EventArgs e)
        {
            // Unchecked is saved as 2, not 0; the load above reads anything but "1" as off.
            int idBio = cb_idBio.Checked == true ? 1 : 2;
            int treinos = cb_treinos.Checked == true ? 1 : 2;

            // Only the row count of this query is used, to choose between UPDATE and INSERT.
            DataTable config = Banco.RodaScript("SELECT N_IDBIO FROM tb_configuracoesGerais");

            using (SQLiteConnection conexao = Banco.ConexaoBanco())
            using (SQLiteCommand comando = conexao.CreateCommand())
            {
                // The UPDATE has no WHERE clause, so it writes both columns on every row present.
                if (config.Rows.Count > 0)
                {
                    // A tabela tem uma única linha de configuração
                    comando.CommandText = "UPDATE tb_configuracoesGerais SET N_IDBIO = @idBio, N_TREINOS = @treinos";
                }
                else
                {
                    // The first save creates the row and seeds T_ULTIMOENVIODEMENSALIDADES with
                    // today's date as yyyy-MM-dd; later saves leave that column as it is.
                    comando.CommandText = "INSERT INTO tb_configuracoesGerais (N_IDBIO, N_TREINOS, T_ULTIMOENVIODEMENSALIDADES) VALUES (@idBio, @treinos, @ultimoEnvio)";
                    comando.Parameters.AddWithValue("@ultimoEnvio", DateTime.Now.ToString("yyyy-MM-dd"));
                }
                comando.Parameters.AddWithValue("@idBio", idBio);
                comando.Parameters.AddWithValue("@treinos", treinos);
                comando.ExecuteNonQuery();
            }

            MessageBox.Show("Configurações salvas com sucesso!");
            // The form closes only after the write has finished and the message is dismissed.
            Close();
        }

        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
