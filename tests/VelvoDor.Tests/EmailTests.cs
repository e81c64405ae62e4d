/*
 * Sends the training portal's link by e-mail from the student screen, to a student and to an
 * instructor. The messages are received as .eml files in the folder named by VELVODOR_EMAILS. Each
 * test resets the local database with the training module on and seeds the training database. It
 * then opens the screen in a panel, double-clicks the first row of a grid and runs the send
 * handler. New messages are found by comparing the folder's file list before and after, then their
 * MIME parts are decoded and checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VelvoDor.UserControls;
using Xunit;

namespace VelvoDor.Tests
{
    /// <summary>The portal-link e-mails of the training module (issue 12), received by the SMTP stand-in.</summary>
    public class EmailTests
    {
        /// <summary>
        /// This is the company id in the training database, and the instructor's id is built by
        /// appending 01 to it, giving 731201.
        /// </summary>
        const int Empresa = 7312;
        static string PastaEmails => Environment.GetEnvironmentVariable("VELVODOR_EMAILS");

        /// <summary>Fresh local DB with the training module on and this test's company, training rows of the company cleared.</summary>
        static void ModuloTreino()
        {
            Ambiente.Novo();
            Globais.idUsuarioLogado = "1";
            Ambiente.ModuloTreino(Empresa);
        }

        /// <summary>A student in the local DB and in the training DB of the company.</summary>
        static void Aluno(long id, string email)
        {
            // The same id and e-mail go into both the local and the training database.
            Ambiente.Sql($"INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_CPF, N_MENSALIDADE, D_INSCRIÇAO, D_VENCIMENTO, N_TIPO, N_SENHA, N_IDHORARIO, T_EMAIL) " +
                         $"VALUES ({id}, 'Maria Teste', '123.456.789-00', 15000, '2025-01-10', '2099-01-10', 1, '1234', 1, '{email}')");
            BancoTreino.RodaScript($"INSERT INTO tb_aluno (N_IDALUNO, T_NOMEALUNO, N_IDEMPRESA, T_EMAIL) VALUES ({id}, 'Maria Teste', {Empresa}, '{email}')");
        }

        /// <summary>An instructor of the company in the training DB's tb_login.</summary>
        static void Professor(string cpf, string email)
        {
            // The username and the CPF hold the same value, and the level is 1.
            BancoTreino.RodaScript($"INSERT INTO tb_login (N_IDUSUARIO, T_USUARIO, T_NOMEPROFESSOR, T_CPF, T_EMAIL, N_NIVEL, N_IDEMPRESA) " +
                                   $"VALUES ({Empresa}01, '{cpf}', 'Joao Professor', '{cpf}', '{email}', 1, {Empresa})");
        }

        /// <summary>On the shown student screen (its Load fills the training lists), opens the tab and double-clicks the first row of its grid.</summary>
        static void Escolher(CadastroAluno tela, string aba, string grade, string handler)
        {
            var abas = Reflexao.Campo<TabControl>(tela, "guna2TabControl1");
            abas.SelectedTab = Reflexao.Campo<TabPage>(tela, aba);
            var dgv = Reflexao.Campo<DataGridView>(tela, grade);
            // Waits, bounded by 2000, until the grid has rows, since the double-click needs a
            // first row.
            Reflexao.Esperar(2000, () => dgv.Rows.Count > 0);
            Telas.EscolherLinha(tela, grade, handler, 0);
        }

        static string[] Emails() => Directory.GetFiles(PastaEmails, "*.eml");

        /// <summary>
        /// Collects the message texts shown while the handler runs, with DialogResult.Yes passed as
        /// the dialog answer.
        /// </summary>
        static List<string> Enviar(CadastroAluno tela, string handler) =>
            Dialogos.Capturar(() => Reflexao.Chamar(tela, handler), DialogResult.Yes);

        /// <summary>Checks a received message: envelope, the authenticated sender, the HTML with the link and the inline logo.</summary>
        static void ConfereMensagem(string arquivo, string para, string link)
        {
            // ISO-8859-1 maps every byte to one character, so headers and base64 bodies are read
            // unchanged.
            string texto = File.ReadAllText(arquivo, Encoding.GetEncoding("ISO-8859-1"));
            Assert.Contains("X-Envelope-To: " + para + "\r\n", texto);
            Assert.Contains("X-Auth-User: " + Globais.emailAluno + "\r\n", texto);
            // The MIME boundary is taken whether or not it is quoted.
            string limite = Regex.Match(texto, "boundary=\"?([^\";\r\n]+)").Groups[1].Value;
            // Splitting on the boundary skips the preamble. Each part splits at its first blank
            // line into lowercased headers and a base64 body. The closing fragment has no blank
            // line and is dropped.
            var partes = texto.Split(new[] { "--" + limite }, StringSplitOptions.None).Skip(1)
                .Select(p => p.Split(new[] { "\r\n\r\n" }, 2, StringSplitOptions.None)).Where(p => p.Length == 2)
                .Select(p => (cabecalho: p[0].ToLowerInvariant(), conteudo: Convert.FromBase64String(p[1].Trim()))).ToList();
            string html = Encoding.UTF8.GetString(partes.Single(p => p.cabecalho.Contains("text/html")).conteudo);
            // The HTML must link to the portal and point to the logo by content id, which is
            // matched against the image part's lowercased header.
            Assert.Contains("href='" + link + "'", html);
            Assert.Contains("src='cid:logoHeader'", html);
            var logo = partes.Single(p => p.cabecalho.Contains("image/png"));
            Assert.Contains("content-id: <logoheader>", logo.cabecalho);
            Assert.Contains("content-disposition: inline", logo.cabecalho);
            // The inline logo must equal the file in the output folder's image directory, byte for
            // byte.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Ambiente.PastaSaida, "DADOS", "IMG", "logojallevo300x80.png")), logo.conteudo);
        }

        [Fact]
        public void LinkDoPortalChegaAoAluno()
        {
            ModuloTreino();
            Aluno(1, "maria@aluno.example");
            var antes = Emails();
            var tela = new CadastroAluno();
            using (Telas.NoPainel(tela))
            {
                Escolher(tela, "tp_treino", "dgv_treino", "dgv_treino_CellDoubleClick");
                var textos = Enviar(tela, "btn_enviarLink_Click");
                Assert.Contains(textos, t => t.Contains("O e-mail do aluno é: maria@aluno.example"));
                Assert.Contains(textos, t => t.Contains("E-mail enviado com sucesso!"));
            }
            // Exactly one new file proves that a single message was sent.
            var novos = Emails().Except(antes).ToArray();
            Assert.Single(novos);
            ConfereMensagem(novos[0], "maria@aluno.example", "https://students.example");
        }

        [Fact]
        public void LinkDoPortalChegaAoProfessor()
        {
            ModuloTreino();
            Professor("98765432100", "joao@professor.example");
            var antes = Emails();
            var tela = new CadastroAluno();
            using (Telas.NoPainel(tela))
            {
                Escolher(tela, "tp_professor", "dgv_professor", "dgv_professor_CellDoubleClick");
                var textos = Enviar(tela, "btn_enviarLinkProfessor_Click");
                Assert.Contains(textos, t => t.Contains("E-mail enviado com sucesso!"));
            }
            var novos = Emails().Except(antes).ToArray();
            Assert.Single(novos);
            ConfereMensagem(novos[0], "joao@professor.example", "https://teachers.example");
        }

        [Fact]
        public void SemEmailAvisaENaoEnvia()
        {
            ModuloTreino();
            // Both the student and the instructor have an empty e-mail, so each send must stop at
            // a single warning.
            Aluno(1, "");
            Professor("11122233344", "");
            var antes = Emails();
            var tela = new CadastroAluno();
            using (Telas.NoPainel(tela))
            {
                Escolher(tela, "tp_treino", "dgv_treino", "dgv_treino_CellDoubleClick");
                Assert.Contains("O aluno não possui um e-mail cadastrado.", Assert.Single(Enviar(tela, "btn_enviarLink_Click")));
            }
            // A second screen is used for the instructor check, and the expected warning text is
            // the same.
            var outra = new CadastroAluno();
            using (Telas.NoPainel(outra))
            {
                Escolher(outra, "tp_professor", "dgv_professor", "dgv_professor_CellDoubleClick");
                Assert.Contains("O aluno não possui um e-mail cadastrado.", Assert.Single(Enviar(outra, "btn_enviarLinkProfessor_Click")));
            }
            Assert.Empty(Emails().Except(antes));
        }
    }
}
