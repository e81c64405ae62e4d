/*
 * Runs the program's start path through WinForms: the login form, the main menu with its
 * permissions and logo panel, the confirmation dialog and the company form. Globais is static and
 * outlives each test, so every test that depends on it first resets state: Ambiente.Novo rebuilds
 * the database and SairDoUsuario logs out. Reflexao reads private controls by field name and calls
 * private handlers, because the forms expose neither. Dialogos.Capturar runs an action and returns
 * the texts of the messages shown during it. The first test calls Program.Main itself and works
 * the windows through timers that tick on the message loop Main runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Acesso_Jallevo.UserControls;
using Xunit;

namespace VelvoDor.Tests
{
    /// <summary>Start path: login, company, confirmation dialog and the menu's logo panel (issue 5).</summary>
    public class StartPathTests
    {
        /// <summary>
        /// Clears every login field and the company id, so each test starts logged out, whatever an
        /// earlier test left in the static Globais.
        /// </summary>
        static void SairDoUsuario()
        {
            Globais.logado = false;
            Globais.idUsuarioLogado = "";
            Globais.nomeUsuarioLogado = "";
            Globais.senhaUsuarioLogado = "";
            Globais.nivelDeAcesso = "";
            Globais.guardaIDempresa = 0;
        }

        [Fact]
        public void UsuarioInicialEntraPeloInicioDoProgramaEOMenuAbreComAsPermissoesDele()
        {
            Ambiente.Novo();
            // Company 7 with N_REGISTRO 30 is what Globais.guardaIDempresa and the menu's licence
            // label are later checked against.
            Ambiente.Sql("INSERT INTO tb_empresa (N_IDEMPRESA, T_RAZAO, T_FANTASIA, N_CNPJ, N_REGISTRO) VALUES (7, 'Academia Teste LTDA', 'Academia Teste', '12345678000199', 30)");
            // Permission value 2 for equipment and schedules on user 1; the asserts below expect
            // exactly those two menu items disabled while users and students stay enabled.
            Ambiente.Sql("UPDATE tb_permissaoUsuarios SET P_EQUIPAMENTOS = 2, P_HORARIOS = 2 WHERE N_IDUSUARIOSISTEMA = 1");
            SairDoUsuario();

            bool entrou = false, viuMenu = false;
            string versaoNoLogin = null, licenca = null;
            bool? equipamentos = null, usuarios = null, aluno = null, horarios = null, loginVisivel = null;
            Control logo = null;

            // Program.Main blocks in its own message loop, so timers ticking on that loop are this
            // test's only way to act on the windows while the program runs.
            var observador = new Timer { Interval = 20 };
            observador.Tick += (s, e) =>
            {
                // the menu as it stands while its Load shows the registration check's message; its buttons read as
                // disabled then, because the modal message disables the window, so its menu items are looked at
                var menu = Application.OpenForms.OfType<F_MenuPrincipal>().FirstOrDefault();
                // The viuMenu flag makes this a one-time snapshot.
                if (menu != null && !viuMenu && Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Visible))
                {
                    viuMenu = true;
                    licenca = Reflexao.Campo<Label>(menu, "label_Registro").Text;
                    equipamentos = Reflexao.Campo<ToolStripMenuItem>(menu, "equipamentosToolStripMenuItem").Enabled;
                    usuarios = Reflexao.Campo<ToolStripMenuItem>(menu, "usuáriosDoSistemaToolStripMenuItem").Enabled;
                    aluno = Reflexao.Campo<ToolStripMenuItem>(menu, "alunoToolStripMenuItem").Enabled;
                    horarios = Reflexao.Campo<ToolStripMenuItem>(menu, "horariosToolStripMenuItem").Enabled;
                    logo = menu.PainelPrincipal.Controls.Cast<Control>().FirstOrDefault();
                    // If the login form is no longer open, it counts as not visible.
                    loginVisivel = Application.OpenForms.OfType<F_Login>().FirstOrDefault()?.Visible ?? false;
                }
            };
            // Acts once, when the login is first visible; stopping the timer before calling the
            // handler, plus the entrou flag, keeps a later tick from submitting the login again.
            var operador = new Timer { Interval = 50 };
            operador.Tick += (s, e) =>
            {
                var login = Application.OpenForms.OfType<F_Login>().FirstOrDefault();
                if (!entrou && login != null && login.Visible)
                {
                    entrou = true;
                    operador.Stop();
                    versaoNoLogin = Reflexao.Campo<Label>(login, "lb_versao").Text;
                    Reflexao.Campo<TextBox>(login, "tb_usuario").Text = "ADMIN";
                    Reflexao.Campo<TextBox>(login, "tb_senha").Text = "admin";
                    // The login is sent as ADMIN/admin, a pair the asserts below expect to be
                    // accepted as user 1, access level 1.
                    Reflexao.Chamar(login, "btn_entrar_Click");
                }
            };
            observador.Start();
            operador.Start();
            List<string> mensagens;
            // Main runs to its end inside Capturar; the finally stops and disposes both timers
            // even if Main throws, so they cannot fire during later tests.
            try { mensagens = Dialogos.Capturar(() => Program.Main(new string[0])); }
            finally { operador.Stop(); operador.Dispose(); observador.Stop(); observador.Dispose(); }

            Assert.True(entrou, "a janela de login não apareceu");
            // The version label may carry text before the version, so only its end is compared.
            Assert.EndsWith(Globais.versao, versaoNoLogin);
            Assert.True(Globais.logado);
            Assert.Equal("1", Globais.idUsuarioLogado);
            Assert.Equal("ADMIN", Globais.nomeUsuarioLogado);
            Assert.Equal("1", Globais.nivelDeAcesso);
            Assert.Equal(7, Globais.guardaIDempresa);

            Assert.True(viuMenu, "o menu não abriu");
            // The 30 stored in N_REGISTRO becomes the day count in this label.
            Assert.Equal("Licença válida por 30 dias!", licenca);
            Assert.False(loginVisivel);
            Assert.False(equipamentos);
            Assert.False(horarios);
            Assert.True(usuarios);
            Assert.True(aluno);
            Assert.IsType<ImagemControl>(logo);
            // The registration stand-in has no active company, so the menu's check ends the program.
            Assert.Contains(mensagens, m => m.Contains("Não foi possível verificar se a empresa está ativa!"));
            // By the time Main returns, every form it opened must already be disposed.
            Assert.All(Application.OpenForms.Cast<Form>(), f => Assert.True(f.IsDisposed));
        }

        /// <summary>
        /// Drives a lone F_Login without Main: a wrong password, then an empty one, must each be
        /// refused with their own message and leave the user logged out.
        /// </summary>
        [Fact]
        public void SenhaErradaOuCampoVazioSaoRecusadosEOMenuNaoAbre()
        {
            Ambiente.Novo();
            SairDoUsuario();
            var login = new F_Login();
            try
            {
                Reflexao.Campo<TextBox>(login, "tb_usuario").Text = "ADMIN";
                // Differs from the accepted "admin" only in letter case, and is still refused.
                Reflexao.Campo<TextBox>(login, "tb_senha").Text = "ADMIN";
                var mensagens = Dialogos.Capturar(() => Reflexao.Chamar(login, "btn_entrar_Click"));
                Assert.Contains(mensagens, m => m.Contains("Usuário ou senha incorretos!"));

                Reflexao.Campo<TextBox>(login, "tb_senha").Text = "";
                mensagens = Dialogos.Capturar(() => Reflexao.Chamar(login, "btn_entrar_Click"));
                Assert.Contains(mensagens, m => m.Contains("Preencha o usuário e a senha!"));

                Assert.Empty(Application.OpenForms.OfType<F_MenuPrincipal>().Where(f => !f.IsDisposed));
                Assert.False(Globais.logado);
                Assert.Equal("", Globais.idUsuarioLogado);
            }
            finally { login.Dispose(); }
        }

        [Fact]
        public void DialogoDeConfirmacaoSoAceitaNoSim()
        {
            // These two globals fill the question, giving "Deseja excluir o usuário?" as asserted
            // below.
            Globais.nomeCampo = "excluir";
            Globais.nomeForm = "o usuário";

            // Starting from false shows that answering yes is what sets the flag.
            Globais.confirmaDecisao = false;
            var perguntas = new List<string>();
            Dialogos.Confirmar(() => new F_ConfirmaDecisao().ShowDialog(), perguntas: perguntas);
            Assert.Equal(new[] { "Deseja excluir o usuário?" }, perguntas);
            Assert.True(Globais.confirmaDecisao);

            // Answers through the no handler instead of the default yes.
            Dialogos.Confirmar(() => new F_ConfirmaDecisao().ShowDialog(), "btn_nao_Click");
            Assert.False(Globais.confirmaDecisao);

            // closed without an answer
            Globais.confirmaDecisao = true;
            Dialogos.Capturar(() => new F_ConfirmaDecisao().ShowDialog(), DialogResult.Cancel);
            Assert.False(Globais.confirmaDecisao);
        }

        /// <summary>
        /// Load fills tb_registro from Globais.guardaDiasLiberacao (45). Saving with empty fields
        /// is refused and writes no row. A filled save stores id 12, both in the table and in
        /// Globais.
        /// </summary>
        [Fact]
        public void SalvarAEmpresaGravaALinhaQueOCabecalhoDoReciboLe()
        {
            Ambiente.Novo();
            Globais.guardaIDempresa = 0;
            Globais.guardaCNPJ = "";
            Globais.guardaDiasLiberacao = 45;

            var empresa = new F_Empresa();
            Reflexao.Chamar(empresa, "F_Empresa_Load");
            Assert.Equal("45", Reflexao.Campo<TextBox>(empresa, "tb_registro").Text);

            var mensagens = Dialogos.Capturar(() => Reflexao.Chamar(empresa, "btn_salvar_Click"));
            Assert.Contains(mensagens, m => m.Contains("Preencha todos os campos!"));
            // The refused save must not leave a partial row behind.
            Assert.Equal(0, Ambiente.Sql("SELECT * FROM tb_empresa").Rows.Count);

            Reflexao.Campo<TextBox>(empresa, "tb_idEmpresa").Text = "12";
            Reflexao.Campo<TextBox>(empresa, "tb_razao").Text = "Academia Força LTDA";
            Reflexao.Campo<TextBox>(empresa, "tb_fantasia").Text = "Academia Força";
            Reflexao.Campo<TextBox>(empresa, "tb_cnpj").Text = "12.345.678/0001-99";
            mensagens = Dialogos.Capturar(() => Reflexao.Chamar(empresa, "btn_salvar_Click"));
            Assert.Contains(mensagens, m => m.Contains("Empresa salva com sucesso!"));
            Assert.Equal(12, Globais.guardaIDempresa);

            // opened again from the menu: the row is edited, never doubled, and the day count stays the registration's
            Globais.guardaDiasLiberacao = 0;
            var edicao = new F_Empresa();
            Reflexao.Chamar(edicao, "F_Empresa_Load");
            Assert.Equal("Academia Força LTDA", Reflexao.Campo<TextBox>(edicao, "tb_razao").Text);
            Reflexao.Campo<TextBox>(edicao, "tb_razao").Text = "Academia Força e Saúde LTDA";
            Dialogos.Capturar(() => Reflexao.Chamar(edicao, "btn_salvar_Click"));

            // F_Pagamentos.cs receipt header and declaration
            var cabecalho = Ambiente.Sql("SELECT T_RAZAO, T_FANTASIA, N_CNPJ FROM tb_empresa");
            // One row after two saves: the second save edits the row instead of adding one.
            Assert.Equal(1, cabecalho.Rows.Count);
            Assert.Equal("Academia Força e Saúde LTDA", cabecalho.Rows[0]["T_RAZAO"]);
            Assert.Equal("Academia Força", cabecalho.Rows[0]["T_FANTASIA"]);
            Assert.Equal("12.345.678/0001-99", cabecalho.Rows[0]["N_CNPJ"]);
            var linha = Ambiente.Sql("SELECT N_IDEMPRESA, N_REGISTRO FROM tb_empresa").Rows[0];
            // Read through Convert.ToInt64, so the check does not depend on the integer type the
            // column comes back as.
            Assert.Equal(12L, Convert.ToInt64(linha["N_IDEMPRESA"]));
            Assert.Equal(45L, Convert.ToInt64(linha["N_REGISTRO"]));
        }

        /// <summary>
        /// Writes a 300x80 default logo and a 120x40 custom one under DADOS/IMG in the folder
        /// Ambiente.Novo returns. Their sizes differ, so the size of the image shown tells which
        /// file the panel used.
        /// </summary>
        [Fact]
        public void PainelDoMenuMostraALogoPersonalizadaQuandoExiste()
        {
            string pasta = Ambiente.Novo();
            Directory.CreateDirectory(Path.Combine(pasta, "DADOS", "IMG", "LOGOREVENDA"));
            using (var padrao = new Bitmap(300, 80)) padrao.Save(Path.Combine(pasta, "DADOS", "IMG", "logojallevo300x80.png"), ImageFormat.Png);
            string personalizada = Path.Combine(pasta, "DADOS", "IMG", "LOGOREVENDA", "logoRevenda.png");
            using (var revenda = new Bitmap(120, 40)) revenda.Save(personalizada, ImageFormat.Png);
            Globais.idUsuarioLogado = "1";

            // Builds a new menu each call and runs the panel setup and the logo's Load by hand,
            // since the form is never shown. The finally always runs FormClosing before the using
            // disposes the menu, so each call starts clean.
            Size LogoDoMenu()
            {
                using (var menu = new F_MenuPrincipal())
                {
                    try
                    {
                        Reflexao.Chamar(menu, "InicializarPainelComImagem");
                        var logo = (ImagemControl)menu.PainelPrincipal.Controls[0];
                        Reflexao.Chamar(logo, "ImagemControl_Load");
                        return Reflexao.Campo<PictureBox>(logo, "pb_logo").Image.Size;
                    }
                    finally { Reflexao.Chamar(menu, "F_MenuPrincipal_FormClosing", menu, new FormClosingEventArgs(CloseReason.UserClosing, false)); }
                }
            }

            // With the custom file present, its 120x40 image is shown; once it is deleted, the
            // panel falls back to the 300x80 default.
            Assert.Equal(new Size(120, 40), LogoDoMenu());
            File.Delete(personalizada);
            Assert.Equal(new Size(300, 80), LogoDoMenu());
        }
    }
}
