/*
 * Login window, the program's main form. It checks the typed name and password against
 * tb_usuarios, fills the logged-in user's Globais, opens F_MenuPrincipal and hides itself; closing
 * the menu closes this form and ends the program.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace VelvoDor
{
    public partial class F_Login : Form
    {
        public F_Login()
        {
            InitializeComponent();
            this.Text = "Login - Jallevo Block Date " + Globais.versao;
            lb_versao.Text = "Jallevo Block Date " + Globais.versao;
        }

        private void btn_entrar_Click(object sender, EventArgs e)
        {
            if (tb_usuario.Text == "" || tb_senha.Text == "")
            {
                MessageBox.Show("Preencha o usuário e a senha!");
                return;
            }

            // O nome é gravado em maiúsculas pelo cadastro de usuários e a senha como foi digitada
            DataTable usuario = Banco.RodaScript("SELECT N_IDUSUARIO, T_NOMEUSUARIO, T_SENHAUSUARIO FROM tb_usuarios WHERE T_NOMEUSUARIO = @nome AND T_SENHAUSUARIO = @senha",
                new SQLiteParameter("@nome", tb_usuario.Text.ToUpper()), new SQLiteParameter("@senha", tb_senha.Text));

            if (usuario.Rows.Count == 0)
            {
                MessageBox.Show("Usuário ou senha incorretos!");
                tb_senha.Text = "";
                tb_senha.Focus();
                return;
            }

            Globais.logado = true;
            Globais.idUsuarioLogado = usuario.Rows[0]["N_IDUSUARIO"].ToString();
            Globais.nomeUsuarioLogado = usuario.Rows[0]["T_NOMEUSUARIO"].ToString();
            Globais.senhaUsuarioLogado = usuario.Rows[0]["T_SENHAUSUARIO"].ToString();

            DataTable nivel = Banco.RodaScript("SELECT N_SNIVEL FROM tb_savenivel WHERE N_SUSUARIO = @id", new SQLiteParameter("@id", Globais.idUsuarioLogado));
            Globais.nivelDeAcesso = nivel.Rows.Count > 0 ? nivel.Rows[0]["N_SNIVEL"].ToString() : "";

            // ID da empresa usado nas gravações do banco de treinos e na verificação de empresa ativa (fica 0 sem empresa cadastrada)
            DataTable empresa = Banco.RodaScript("SELECT N_IDEMPRESA FROM tb_empresa LIMIT 1");
            if (empresa.Rows.Count > 0 && int.TryParse(empresa.Rows[0]["N_IDEMPRESA"].ToString(), out int idEmpresa))
            {
                Globais.guardaIDempresa = idEmpresa;
            }

            tb_senha.Text = "";

            F_MenuPrincipal menu = new F_MenuPrincipal();
            // Fechar o menu fecha o login, que é o formulário principal, e encerra o programa
            menu.FormClosed += (s, args) => this.Close();
            this.Hide();
            try
            {
                menu.Show();
            }
            catch (ObjectDisposedException)
            {
                // A verificação da empresa no Load do menu pode encerrar o programa (Application.Exit), que descarta o menu antes de ele aparecer
            }
        }

        private void btn_sair_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
