/*
 * Copies the student shown in this control into the training database under the company found in
 * the main database, then refreshes the training views. The click handler stops if the e-mail box
 * is empty, if no company row exists, or if the same student and company pair is already there.
 * Every text value goes through Escapar before it is placed in the SQL text.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace VelvoDor.UserControls
{
    public partial class CadastroAluno : UserControl
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string Escapar(string valor)
        {
            return (valor ?? "").Replace("'", "''");
        }

        private void btn_enviarAlunoParaTreino_Click(object sender, EventArgs e)
        {
            if(tb_email.Text == "")
            {
                MessageBox.Show("Não foi possível enviar o aluno!\r\nMotivo: E-mail não cadastrado.");
                return;
            }
            // LIMIT 1 with no ORDER BY takes whichever company row the database returns first.
            DataTable idEmpresaTable = Banco.RodaScript("SELECT N_IDEMPRESA FROM tb_empresa LIMIT 1");
            if (idEmpresaTable.Rows.Count > 0)
            {
                string empresaId = Escapar(idEmpresaTable.Rows[0]["N_IDEMPRESA"].ToString());
                string alunoId = Escapar(tb_id.Text);
                string nome = Escapar(nomeCompleto.Text);
                DataTable checkRs = BancoTreino.RodaScript($"SELECT COUNT(*) FROM tb_aluno WHERE N_IDALUNO = '{alunoId}' AND N_IDEMPRESA = '{empresaId}'");
                // A count above zero means this student id is already linked to this company, so
                // the handler returns before either insert.
                if (checkRs.Rows.Count > 0 && Convert.ToInt32(checkRs.Rows[0][0]) > 0)
                {
                    MessageBox.Show("Este aluno já está cadastrado nesta empresa.");
                    return;
                }
                
                BancoTreino.RodaScript($"INSERT INTO tb_aluno (N_IDALUNO, T_NOMEALUNO, N_IDEMPRESA, T_EMAIL) VALUES ('{alunoId}', '{nome}', '{empresaId}', '{Escapar(tb_email.Text)}')");
                // The login row reuses the student id as N_IDUSUARIO and the CPF text as
                // T_USUARIO, with level fixed at 1.
                BancoTreino.RodaScript($"INSERT INTO tb_loginAluno (N_IDUSUARIO, T_USUARIO, T_NOMEALUNO, N_NIVEL, N_IDEMPRESA) VALUES ('{alunoId}', '{Escapar(CPF.Text)}', '{nome}', '1', '{empresaId}')");
                MessageBox.Show("Aluno enviado com sucesso.");
                atualizaTreino();
                contaAluno();
            }
            else
            {
                MessageBox.Show("Nenhuma empresa encontrada.");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
