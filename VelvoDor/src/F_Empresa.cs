/*
 * Company registration. Keeps the single tb_empresa row: N_IDEMPRESA (the company id of the
 * registration, used by the training database and the active-company check), T_RAZAO, T_FANTASIA,
 * N_CNPJ (receipt and report headers) and N_REGISTRO, the licence day count, which comes from the
 * registration (Globais.guardaDiasLiberacao) and is not typed here.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace VelvoDor
{
    public partial class F_Empresa : Form
    {
        public F_Empresa()
        {
            InitializeComponent();
            this.Text = "Empresa - Jallevo Block Date " + Globais.versao;
        }

        private void F_Empresa_Load(object sender, EventArgs e)
        {
            DataTable empresa = Banco.RodaScript("SELECT N_IDEMPRESA, T_RAZAO, T_FANTASIA, N_CNPJ, N_REGISTRO FROM tb_empresa LIMIT 1");

            if (empresa.Rows.Count > 0)
            {
                tb_idEmpresa.Text = empresa.Rows[0]["N_IDEMPRESA"].ToString();
                tb_razao.Text = empresa.Rows[0]["T_RAZAO"].ToString();
                tb_fantasia.Text = empresa.Rows[0]["T_FANTASIA"].ToString();
                tb_cnpj.Text = empresa.Rows[0]["N_CNPJ"].ToString();
                tb_registro.Text = empresa.Rows[0]["N_REGISTRO"].ToString();
            }
            else
            {
                // Primeiro registro: usa o que foi encontrado no registro
                if (Globais.guardaIDempresa != 0)
                    tb_idEmpresa.Text = Globais.guardaIDempresa.ToString();
                tb_cnpj.Text = Globais.guardaCNPJ;
                tb_registro.Text = Globais.guardaDiasLiberacao.ToString();
            }
        }

        private void btn_salvar_Click(object sender, EventArgs e)
        {
            if (tb_idEmpresa.Text.Trim() == "" || tb_razao.Text.Trim() == "" || tb_fantasia.Text.Trim() == "" || tb_cnpj.Text.Trim() == "")
            {
                MessageBox.Show("Preencha todos os campos!");
                return;
            }

            if (!int.TryParse(tb_idEmpresa.Text.Trim(), out int idEmpresa))
            {
                MessageBox.Show("O ID da empresa deve ser numérico!");
                return;
            }

            DataTable empresa = Banco.RodaScript("SELECT N_IDEMPRESA FROM tb_empresa");

            using (SQLiteConnection conexao = Banco.ConexaoBanco())
            using (SQLiteCommand comando = conexao.CreateCommand())
            {
                if (empresa.Rows.Count > 0)
                {
                    // A tabela guarda uma única empresa; N_REGISTRO fica como veio do registro
                    comando.CommandText = "UPDATE tb_empresa SET N_IDEMPRESA = @id, T_RAZAO = @razao, T_FANTASIA = @fantasia, N_CNPJ = @cnpj";
                }
                else
                {
                    comando.CommandText = "INSERT INTO tb_empresa (N_IDEMPRESA, T_RAZAO, T_FANTASIA, N_CNPJ, N_REGISTRO) VALUES (@id, @razao, @fantasia, @cnpj, @registro)";
                    comando.Parameters.AddWithValue("@registro", Globais.guardaDiasLiberacao);
                }
                comando.Parameters.AddWithValue("@id", idEmpresa);
                comando.Parameters.AddWithValue("@razao", tb_razao.Text.Trim());
                comando.Parameters.AddWithValue("@fantasia", tb_fantasia.Text.Trim());
                comando.Parameters.AddWithValue("@cnpj", tb_cnpj.Text.Trim());
                comando.ExecuteNonQuery();
            }

            Globais.guardaIDempresa = idEmpresa;
            MessageBox.Show("Empresa salva com sucesso!");
            Close();
        }

        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
