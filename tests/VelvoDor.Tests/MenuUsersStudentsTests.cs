/*
 * Drives the program's real WinForms screens against a fresh local database. Preparar logs in user
 * 1 as ADMIN and sets the licensed student count and two schedules, and Aluno inserts students
 * directly. Handlers are invoked through reflection with Clicar, Reflexao.Chamar and
 * EscolherLinha. The dialogs these raise are captured or answered by Dialogos, so their texts can
 * be asserted, and results are read back from the controls and from the database with
 * Ambiente.Sql. The training tests also use the MariaDB training database through BancoTreino,
 * limited to the company Empresa.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Acesso_Jallevo.UserControls;
using VelvoDor.UserControls;
using Xunit;
using static VelvoDor.Tests.Telas;

namespace VelvoDor.Tests
{
    /// <summary>Main menu, system users, the student screen's local jobs and the training module (issue 9).</summary>
    public class MenuUsersStudentsTests
    {
        /// <summary>
        /// The company id for every training-database row these tests write or check, so the tests
        /// stay within their own company's rows.
        /// </summary>
        const int Empresa = 7409;

        /// <summary>Fresh local DB with the user ADMIN logged in, the licensed student count and two schedules.</summary>
        static string Preparar(int liberados = 10)
        {
            // Ambiente.Novo gives each test a fresh folder and database.
            string pasta = Ambiente.Novo();
            Globais.idUsuarioLogado = "1";
            Globais.nomeUsuarioLogado = "ADMIN";
            // N_LIBERADOALUNOS is the student limit the save enforces. The default of 10 is never
            // reached, while SalvarAlunoRecusaNaOrdemDasValidacoes passes 2 to hit it.
            Ambiente.Sql($"INSERT INTO tb_guardaLiberacao (N_LIBERADOALUNOS) VALUES ({liberados})");
            // Inserted in this order, the schedules get ids 1 and 2 and appear as combo indexes 0
            // and 1, so choosing index 1 later stores N_IDHORARIO 2.
            Ambiente.Sql("INSERT INTO tb_horario (T_NOMEHORARIO) VALUES ('Manhã'), ('Noite')");
            // Points the photo folder at this test's folder, where the photo tests look for their
            // DADOS/WEBCAM files.
            Ambiente.PastaFotos(pasta);
            return pasta;
        }

        /// <summary>
        /// Inserts a student straight into tb_aluno with type 1, schedule 1, a fee of 15000 (shown
        /// as 150,00) and a fixed inscription date. The values are spliced into the SQL text, so
        /// they must not contain quotes.
        /// </summary>
        static void Aluno(long id, string nome, string cpf, DateTime vencimento, string email = "")
        {
            Ambiente.Sql("INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_CPF, D_NASCIMENTO, N_MENSALIDADE, D_INSCRIÇAO, D_VENCIMENTO, N_TIPO, N_SENHA, N_IDHORARIO, T_EMAIL) " +
                         $"VALUES ({id}, '{nome}', '{cpf}', '1990-05-10', 15000, '2025-01-10', '{vencimento:yyyy-MM-dd}', 1, '', 1, '{email}')");
        }

        // ------------------------------------------------------------------ main menu

        /// <summary>The menu as the user has it after login, shown without its Load (whose licence check ends the program here).</summary>
        static F_MenuPrincipal Menu()
        {
            var menu = new F_MenuPrincipal();
            // Built for the same method on the same instance, this delegate equals the attached
            // handler, so -= removes it and the licence check never runs.
            menu.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), menu, "F_MenuPrincipal_Load_1");
            // The menu is shown inside Dialogos.Capturar, so any message box raised during Show is
            // collected instead of blocking the test.
            Dialogos.Capturar(() => menu.Show());
            return menu;
        }

        [Fact]
        public void MenuHabilitaDesabilitaOuEscondeCadaBotaoEItemPelaPermissao()
        {
            // In tb_permissaoUsuarios, 2 leaves a menu button or item visible but disabled, and 0
            // hides it. Permissions not changed here keep their stored value and stay usable, as
            // the last checks show.
            Preparar();
            Ambiente.Sql("UPDATE tb_permissaoUsuarios SET P_CADASTROALUNO = 2, P_RELATORIOACESSOS = 0, P_EMPRESA = 0, P_HORARIOS = 2 WHERE N_IDUSUARIOSISTEMA = 1");
            using (var menu = Menu())
            {
                var aluno = Controle<Control>(menu, "btn_aluno");
                Assert.True(aluno.Visible);
                Assert.False(aluno.Enabled);
                Assert.False(Controle<Control>(menu, "btn_acessos").Visible);
                Assert.True(Controle<Control>(menu, "btn_relatorio").Visible && Controle<Control>(menu, "btn_relatorio").Enabled);

                var alunoItem = Controle<ToolStripMenuItem>(menu, "alunoToolStripMenuItem");
                // Available is read instead of Visible because a ToolStripItem reports Visible as
                // false while its drop-down is closed, whereas Available reflects the setting.
                Assert.True(alunoItem.Available);
                Assert.False(alunoItem.Enabled);
                Assert.False(Controle<ToolStripMenuItem>(menu, "empresaToolStripMenuItem").Available);
                Assert.False(Controle<ToolStripMenuItem>(menu, "horariosToolStripMenuItem").Enabled);
                Assert.True(Controle<ToolStripMenuItem>(menu, "liberarAcessoToolStripMenuItem").Enabled);
                menu.Close();
            }
        }

        [Fact]
        public void MenuAbreCadaTelaEFecharVoltaALogoComALinhaDeStatus()
        {
            Preparar();
            using (var menu = Menu())
            {
                // Each handler must leave exactly one visible control of the listed screen type in
                // PainelPrincipal. Where a button and a menu item lead to the same screen, both
                // are listed.
                var noPainel = new (string handler, Type tela)[]
                {
                    ("btn_aluno_Click", typeof(CadastroAluno)), ("alunoToolStripMenuItem_Click", typeof(CadastroAluno)),
                    ("btn_liberarAcesso_Click", typeof(liberarAcesso)), ("liberarAcessoToolStripMenuItem_Click", typeof(liberarAcesso)),
                    ("btn_relatorio_Click", typeof(relatorioMensalidades)), ("btn_acessos_Click", typeof(relatorioAcessos)),
                    ("btn_relatorioPessoal_Click", typeof(relatorioPessoalAcessos)), ("btn_visitante_Click", typeof(visitante)),
                    ("horariosToolStripMenuItem_Click", typeof(horarios)), ("cadastrarDiáriaToolStripMenuItem_Click", typeof(cadastrarDiaria)),
                };
                foreach (var (handler, tela) in noPainel)
                {
                    Clicar(menu, handler);
                    // Single() fails if the previous screen were left in the panel beside the new
                    // one.
                    Control aberta = menu.PainelPrincipal.Controls.Cast<Control>().Single();
                    Assert.IsType(tela, aberta);
                    Assert.True(aberta.Visible);
                }
                // Closing a screen returns the panel to the logo control.
                Clicar(menu, "btn_fechar_Click");
                Assert.IsType<ImagemControl>(menu.PainelPrincipal.Controls.Cast<Control>().Single());

                // These three handlers open windows whose texts are captured. Only the start of
                // each text is fixed, and the captured texts must include one starting with it.
                Assert.Contains(Clicar(menu, "usuáriosDoSistemaToolStripMenuItem_Click"), t => t.StartsWith("Usuários do Sistema - "));
                Assert.Contains(Clicar(menu, "configuraçõesGeraisToolStripMenuItem_Click_1"), t => t.StartsWith("Configurações Gerais - "));
                Assert.Contains(Clicar(menu, "label1_Click"), t => t.StartsWith("Sobre - "));
                // The company and equipment screens open as separate windows. They are found
                // through Application.OpenForms and closed here so they don't outlive the test.
                Clicar(menu, "empresaToolStripMenuItem_Click_1");
                Clicar(menu, "equipamentosToolStripMenuItem_Click");
                var separadas = Application.OpenForms.Cast<Form>().Where(f => f is F_Empresa || f is F_CadastroEquipamento).ToList();
                Assert.Equal(2, separadas.Count(f => f.Visible));
                separadas.ForEach(f => f.Close());

                var status = Controle<Label>(menu, "lb_NomeUsuario");
                // The status label is filled by a timer, so the test waits up to 2 s. The pattern
                // then fixes "1 - ADMIN", the spacing and a dd/MM/yyyy HH:mm:ss clock.
                Reflexao.Esperar(2000, () => status.Text.StartsWith("1 - ADMIN"));
                Assert.Matches(@"^1 - ADMIN\s+Data e Hora: \d{2}/\d{2}/\d{4} \d{2}:\d{2}:\d{2}$", status.Text);
                menu.Close();
            }
        }

        [Fact]
        public void BackupCopiaOBancoParaBackupComONomeDoDia()
        {
            Preparar();
            // the program runs in its own folder: the database it backs up is the one beside the exe
            string dados = Path.Combine(Ambiente.PastaSaida, "DADOS");
            string banco = Path.Combine(dados, "BancoVelvoDor.db");
            // The backup file is BancoVelvoDor_ followed by the day as dd_MM_yyyy inside
            // DADOS/BACKUP, which is why a second backup on the same day collides with the first.
            string copia = Path.Combine(dados, "BACKUP", $"BancoVelvoDor_{DateTime.Now:dd_MM_yyyy}.db");
            // The database and any earlier backups are removed, so the first call meets the
            // missing-file case and the later calls start from an empty BACKUP folder.
            File.Delete(banco);
            if (Directory.Exists(Path.Combine(dados, "BACKUP"))) Directory.Delete(Path.Combine(dados, "BACKUP"), true);
            var menu = new F_MenuPrincipal();
            try
            {
                // With no database beside the exe, the backup only reports the missing file.
                Assert.Contains(Clicar(menu, "FazerBackupDoBancoDeDados"), t => t.Contains("O arquivo de banco de dados não foi encontrado."));

                // The test database is copied into place so the backup has a real file to copy.
                File.Copy(Globais.caminhoBanco + Globais.nomeBanco, banco);
                // the progress window closes itself when the copy ends
                var mensagens = Dialogos.Conduzir(() => Reflexao.Chamar(menu, "FazerBackupDoBancoDeDados"), f => f.GetType() == typeof(Form), f =>
                {
                    // The progress window is matched by its exact type Form, and the test waits up
                    // to 5 s for it to hide itself.
                    Reflexao.Esperar(5000, () => !f.Visible);
                    Assert.False(f.Visible, "a janela de progresso não se fechou");
                });
                // A successful backup raises no message box and produces a byte-for-byte copy.
                Assert.Empty(mensagens);
                Assert.Equal(File.ReadAllBytes(banco), File.ReadAllBytes(copia));

                // a second copy the same day fails, and says so
                mensagens = Dialogos.Conduzir(() => Reflexao.Chamar(menu, "FazerBackupDoBancoDeDados"), f => f.GetType() == typeof(Form), f => Reflexao.Esperar(5000, () => !f.Visible));
                // The second run on the same day targets the same file name and must report the
                // error.
                Assert.Contains(mensagens, m => m.Contains("Ocorreu um erro ao fazer o backup do banco de dados"));
            }
            finally
            {
                // The menu was never shown, so its closing handler is run directly before Dispose.
                Reflexao.Chamar(menu, "F_MenuPrincipal_FormClosing", menu, new FormClosingEventArgs(CloseReason.UserClosing, false));
                menu.Dispose();
                File.Delete(banco);
                if (Directory.Exists(Path.Combine(dados, "BACKUP"))) Directory.Delete(Path.Combine(dados, "BACKUP"), true);
            }
        }

        // ------------------------------------------------------------------ system users

        static F_UsuariosSistema TelaUsuarios()
        {
            // The users screen is shown under capture so that dialogs raised while it loads don't
            // block the test.
            var tela = new F_UsuariosSistema();
            Dialogos.Capturar(() => tela.Show());
            return tela;
        }

        static void Marcar(object tela, bool valor, params string[] caixas)
        {
            // Sets every named checkbox of the screen to the same value.
            foreach (string caixa in caixas) Controle<CheckBox>(tela, caixa).Checked = valor;
        }

        [Fact]
        public void UsuarioNovoGravaNivelEPermissoesEEditarMudaOs()
        {
            Preparar();
            using (var tela = TelaUsuarios())
            {
                var grade = Controle<DataGridView>(tela, "dataGridView1");
                // The grid starts with ADMIN at the Administrador level, and its fourth column is
                // hidden.
                Assert.Equal(new object[] { 1L, "ADMIN", "Administrador" }, grade.Rows[0].Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value));
                Assert.False(grade.Columns[3].Visible);

                Controle<TextBox>(tela, "Usuario").Text = "RECEPCAO";
                Controle<TextBox>(tela, "Senha").Text = "1234";
                Controle<TextBox>(tela, "ConfirmarSenha").Text = "1234";
                // Levels are stored as the combo index plus one. Index 1 saves N_SNIVEL 2, shown
                // as Operador, and index 0 saves 1, shown as Administrador, as the checks after
                // each save confirm.
                Controle<ComboBox>(tela, "Nivel").SelectedIndex = 1;
                // Ticked permissions are stored as 1 and unticked ones as 2, so P_EMPRESA and
                // P_WEBCAM, left unticked, read 2.
                Marcar(tela, true, "cb_cadastroAlunos", "cb_novoAluno");
                // A valid save raises no dialog.
                Assert.Empty(Clicar(tela, "btn_salvar_Click"));

                DataRow usuario = Ambiente.Sql("SELECT * FROM tb_usuarios WHERE T_NOMEUSUARIO = 'RECEPCAO'").Rows.Cast<DataRow>().Single();
                long id = (long)usuario["N_IDUSUARIO"];
                // The password is stored exactly as typed.
                Assert.Equal("1234", usuario["T_SENHAUSUARIO"]);
                Assert.Equal(2L, Ambiente.Sql($"SELECT N_SNIVEL FROM tb_savenivel WHERE N_SUSUARIO = {id}").Rows[0][0]);
                DataRow permissao = Ambiente.Sql($"SELECT * FROM tb_permissaoUsuarios WHERE N_IDUSUARIOSISTEMA = {id}").Rows[0];
                Assert.Equal(new object[] { 1L, 1L, 2L, 2L }, new[] { "P_CADASTROALUNO", "P_NOVOALUNO", "P_EMPRESA", "P_WEBCAM" }.Select(p => permissao[p]));
                Assert.Equal(2, grade.Rows.Count);
                Assert.Equal("Operador", grade.Rows[1].Cells[2].Value);
                // After saving, the form is cleared and the checkboxes unticked, ready for the
                // next user.
                Assert.Equal("", Controle<TextBox>(tela, "Usuario").Text);
                Assert.False(Controle<CheckBox>(tela, "cb_cadastroAlunos").Checked);

                // double-click brings the user back with the level and the flags; saving again changes them
                EscolherLinha(tela, "dataGridView1", "dataGridView1_CellDoubleClick_1", 1);
                Assert.Equal("RECEPCAO", Controle<TextBox>(tela, "Usuario").Text);
                // A double-click fills the confirmation box too, so the reloaded user already
                // passes the password match.
                Assert.Equal("1234", Controle<TextBox>(tela, "ConfirmarSenha").Text);
                Assert.Equal("Operador", Controle<ComboBox>(tela, "Nivel").Text);
                Assert.True(Controle<CheckBox>(tela, "cb_cadastroAlunos").Checked);
                Assert.False(Controle<CheckBox>(tela, "cb_empresa").Checked);
                // Excluir is enabled only while a user is loaded.
                Assert.True(Controle<Button>(tela, "btn_excluir").Enabled);

                Marcar(tela, false, "cb_cadastroAlunos");
                Marcar(tela, true, "cb_empresa");
                Controle<TextBox>(tela, "Usuario").Text = "PORTARIA";
                Controle<TextBox>(tela, "Senha").Text = "4321";
                Controle<TextBox>(tela, "ConfirmarSenha").Text = "4321";
                Controle<ComboBox>(tela, "Nivel").SelectedIndex = 0;
                Clicar(tela, "btn_salvar_Click");

                // the loaded user is renamed, not added again
                Assert.Equal(2, Ambiente.Sql("SELECT * FROM tb_usuarios").Rows.Count);
                // Name and password are read as one string; the same id now holds the new values.
                Assert.Equal("PORTARIA|4321", Ambiente.Sql($"SELECT T_NOMEUSUARIO || '|' || T_SENHAUSUARIO FROM tb_usuarios WHERE N_IDUSUARIO = {id}").Rows[0][0]);
                // The level is now 1. Unticking cb_cadastroAlunos stores 2 and ticking cb_empresa
                // stores 1, there is still a single permission row for the user, and the grid
                // shows the new level.
                Assert.Equal(1L, Ambiente.Sql($"SELECT N_SNIVEL FROM tb_savenivel WHERE N_SUSUARIO = {id}").Rows[0][0]);
                permissao = Ambiente.Sql($"SELECT * FROM tb_permissaoUsuarios WHERE N_IDUSUARIOSISTEMA = {id}").Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { 2L, 1L }, new[] { "P_CADASTROALUNO", "P_EMPRESA" }.Select(p => permissao[p]));
                Assert.Equal("Administrador", grade.Rows[1].Cells[2].Value);
            }
        }

        [Fact]
        public void UsuarioSemSenhaOuComConfirmacaoDiferenteNaoESalvo()
        {
            Preparar();
            using (var tela = TelaUsuarios())
            {
                Controle<TextBox>(tela, "Usuario").Text = "RECEPCAO";
                // With only the user name filled, the save is refused with the fill-in message.
                Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Preencha todos os campos!"));

                Controle<TextBox>(tela, "Senha").Text = "1234";
                Controle<TextBox>(tela, "ConfirmarSenha").Text = "1243";
                // Password and confirmation differ, so the save is refused with a different
                // message, and the typed fields are kept for correction.
                Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Verifique se os campos foram digitados corretamente!"));
                Assert.Equal("RECEPCAO|1234", Controle<TextBox>(tela, "Usuario").Text + "|" + Controle<TextBox>(tela, "Senha").Text);

                Controle<TextBox>(tela, "Usuario").Text = "";
                Controle<TextBox>(tela, "ConfirmarSenha").Text = "1234";
                // An empty name is refused even though the passwords now match, and only ADMIN
                // remains stored.
                Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Preencha todos os campos!"));
                Assert.Equal(1, Ambiente.Sql("SELECT * FROM tb_usuarios").Rows.Count);
            }
        }

        [Fact]
        public void ExcluirUsuarioSoDepoisDoSim()
        {
            Preparar();
            // User 2 with level 2 is inserted directly.
            Ambiente.Sql("INSERT INTO tb_usuarios VALUES (2, 'RECEPCAO', '1234'); INSERT INTO tb_savenivel VALUES (2, 2)");
            using (var tela = TelaUsuarios())
            {
                EscolherLinha(tela, "dataGridView1", "dataGridView1_CellDoubleClick_1", 1);
                // The program's confirmation window is answered with its No button, so nothing is
                // deleted.
                Dialogos.Confirmar(() => Reflexao.Chamar(tela, "btn_excluir_Click"), "btn_nao_Click");
                Assert.Equal(2, Ambiente.Sql("SELECT * FROM tb_usuarios").Rows.Count);
                // After No, Excluir is disabled again, so the user must be chosen once more before
                // deleting.
                Assert.False(Controle<Button>(tela, "btn_excluir").Enabled);

                EscolherLinha(tela, "dataGridView1", "dataGridView1_CellDoubleClick_1", 1);
                // Without a button name the confirmation is answered Yes. The user is removed from
                // tb_usuarios and tb_savenivel, the grid keeps only ADMIN and the ID box is
                // cleared.
                Assert.Contains(Dialogos.Confirmar(() => Reflexao.Chamar(tela, "btn_excluir_Click")), m => m.Contains("Exclusão realizada com sucesso!"));
                Assert.Empty(Ambiente.Sql("SELECT * FROM tb_usuarios WHERE N_IDUSUARIO = 2").Rows);
                Assert.Empty(Ambiente.Sql("SELECT * FROM tb_savenivel WHERE N_SUSUARIO = 2").Rows);
                Assert.Equal(1, Controle<DataGridView>(tela, "dataGridView1").Rows.Count);
                Assert.Equal("", Controle<TextBox>(tela, "ID").Text);
            }
        }

        // ------------------------------------------------------------------ student screen

        static void Preencher(CadastroAluno tela, string nome, string cpf, DateTime nascimento, DateTime inscricao, DateTime vencimento, int horario)
        {
            // Fills the student form. dateTimePicker3 is the birth date, dateTimePicker1 the
            // inscription date and dateTimePicker2 the due date, and horario is the schedule combo
            // index, with -1 for none.
            Controle<TextBox>(tela, "nomeCompleto").Text = nome;
            Controle<MaskedTextBox>(tela, "CPF").Text = cpf;
            // The fee is typed in cents: "15000" is shown back as "150,00" and stored as 15000.
            Controle<TextBox>(tela, "Mensalidade").Text = "15000";
            Controle<DateTimePicker>(tela, "dateTimePicker3").Value = nascimento;
            Controle<DateTimePicker>(tela, "dateTimePicker1").Value = inscricao;
            Controle<DateTimePicker>(tela, "dateTimePicker2").Value = vencimento;
            Controle<ComboBox>(tela, "cb_horario").SelectedIndex = horario;
        }

        /// <summary>
        /// Returns the values of one grid column, row by row. Column 0 holds the ids and column 1
        /// the names.
        /// </summary>
        static List<object> Coluna(CadastroAluno tela, int coluna) =>
            Controle<DataGridView>(tela, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[coluna].Value).ToList();

        [Fact]
        public void TelaDoAlunoAbreComOsModulosEAsPermissoesDoUsuario()
        {
            Preparar();
            Aluno(1, "Ana Souza", "12345678901", DateTime.Today.AddDays(30));
            // Type 2 is a visitor: it is left out of the grid, where only id 1 is listed, but
            // counted in the total, which reads 2.
            Ambiente.Sql("INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_TIPO) VALUES (2, 'Visitante', 2)");
            // On this screen, 2 hides the delete and photo buttons.
            Ambiente.Sql("UPDATE tb_permissaoUsuarios SET P_EXCLUIRALUNO = 2, P_WEBCAM = 2 WHERE N_IDUSUARIOSISTEMA = 1");
            var tela = new CadastroAluno();
            var mensagens = new List<string>();
            using (NoPainel(tela, mensagens))
            {
                Assert.Empty(mensagens);

                // With the training module off, its tabs are removed from the tab control and the
                // send button is hidden.
                var abas = Controle<TabControl>(tela, "guna2TabControl1").TabPages.Cast<TabPage>().ToList();
                Assert.DoesNotContain(Controle<TabPage>(tela, "tp_treino"), abas);
                Assert.DoesNotContain(Controle<TabPage>(tela, "tp_professor"), abas);
                Assert.False(Controle<Control>(tela, "btn_enviarAlunoParaTreino").Visible);

                Assert.False(Controle<Control>(tela, "btn_excluir").Visible);
                Assert.False(Controle<Control>(tela, "btn_AddFoto").Visible);
                Assert.True(Controle<Control>(tela, "btn_novo").Visible && Controle<Control>(tela, "btn_novo").Enabled);
                Assert.True(Controle<Control>(tela, "btn_editar").Visible);
                // Editar stays disabled until a student is chosen.
                Assert.False(Controle<Control>(tela, "btn_editar").Enabled);

                var grade = Controle<DataGridView>(tela, "dataGridView1");
                Assert.Equal(new object[] { 1L }, Coluna(tela, 0));
                // Column 3 is hidden and column 12, the due date, is visible.
                Assert.False(grade.Columns[3].Visible);
                Assert.True(grade.Columns[12].Visible);
                Assert.Equal("Total: 2", Controle<Label>(tela, "lb_total").Text);
                Assert.Equal("Dinheiro", Controle<ComboBox>(tela, "cb_formaDePagamento").Text);
                // The combo lists the two schedules from Preparar.
                Assert.Equal(2, Controle<ComboBox>(tela, "cb_horario").Items.Count);
            }
        }

        [Fact]
        public void NovoAlunoTomaOProximoIdESalvaComOPrimeiroPagamento()
        {
            Preparar();
            // Sets the counter of the last student id to 41.
            Ambiente.Sql("UPDATE tb_saveUltimoIDAluno SET N_ULTIMOIDALUNO = 41");
            DateTime vencimento = DateTime.Today.AddDays(30);
            var tela = new CadastroAluno();
            using (NoPainel(tela))
            {
                Clicar(tela, "btn_novo_Click_1");
                // Novo takes the next id, 42, and writes it to the counter at once, before
                // anything is saved.
                Assert.Equal("42", Controle<TextBox>(tela, "tb_id").Text);
                Assert.Equal(42L, Ambiente.Sql("SELECT N_ULTIMOIDALUNO FROM tb_saveUltimoIDAluno").Rows[0][0]);
                // The grid is locked while a new entry is open.
                Assert.False(Controle<DataGridView>(tela, "dataGridView1").Enabled);

                Preencher(tela, "Ana Souza", "12345678901", new DateTime(1990, 5, 10), DateTime.Today, vencimento, 1);
                Assert.Equal("150,00", Controle<TextBox>(tela, "Mensalidade").Text);
                Controle<TextBox>(tela, "tb_email").Text = "ana@aluno.example";
                // Payment form index 1 is stored as 1 in both payment records.
                Controle<ComboBox>(tela, "cb_formaDePagamento").SelectedIndex = 1;
                Assert.Contains(Clicar(tela, "btn_salvar_Click_1"), m => m.Contains("Salvo com sucesso"));

                DataRow aluno = Ambiente.Sql("SELECT * FROM tb_aluno").Rows.Cast<DataRow>().Single();
                Assert.Equal(42L, aluno["N_IDALUNO"]);
                Assert.Equal("Ana Souza", aluno["T_NOMECOMPLETO"]);
                Assert.Equal("12345678901", aluno["N_CPF"]);
                Assert.Equal("1990-05-10", aluno["D_NASCIMENTO"]);
                Assert.Equal(15000L, aluno["N_MENSALIDADE"]);
                Assert.Equal(vencimento.ToString("yyyy-MM-dd"), aluno["D_VENCIMENTO"]);
                // Combo index 1 maps to the second schedule, whose id is 2.
                Assert.Equal(2L, aluno["N_IDHORARIO"]);
                Assert.Equal("ana@aluno.example", aluno["T_EMAIL"]);

                DataRow relatorio = Ambiente.Sql("SELECT * FROM tb_relatorioMensalidade").Rows.Cast<DataRow>().Single();
                // The fee report's first five values are the student, the inscription date as
                // yyyy-MM-dd, the fee, the due date and the text "1".
                Assert.Equal(new object[] { 42L, DateTime.Today.ToString("yyyy-MM-dd"), 15000L, vencimento.ToString("yyyy-MM-dd"), "1" }, relatorio.ItemArray.Take(5));
                // T_DATAEHORA holds the save moment as dd/MM/yyyy followed by the time.
                Assert.StartsWith(DateTime.Today.ToString("dd/MM/yyyy "), (string)relatorio["T_DATAEHORA"]);
                DataRow pagamento = Ambiente.Sql("SELECT * FROM tb_historicoPagamentos").Rows.Cast<DataRow>().Single();
                // After its first column, the payment history holds the student, the due date as
                // dd/MM/yyyy (unlike the fee report's yyyy-MM-dd), the fee and 1.
                Assert.Equal(new object[] { 42L, vencimento.ToString("dd/MM/yyyy"), 15000L, 1L }, pagamento.ItemArray.Skip(1).Take(4));

                // back to browsing, the new student listed with the fee in reais
                var grade = Controle<DataGridView>(tela, "dataGridView1");
                // After the save the screen is back to browsing, with the grid enabled and the
                // form locked and empty.
                Assert.True(grade.Enabled);
                Assert.Equal("", Controle<TextBox>(tela, "tb_id").Text);
                Assert.False(Controle<TextBox>(tela, "nomeCompleto").Enabled);
                // The grid formats the stored 15000 as "R$ 150,00".
                Assert.Equal("R$ 150,00", grade.Rows[0].Cells[10].FormattedValue);
                Assert.Equal("Total: 1", Controle<Label>(tela, "lb_total").Text);

                // a higher ID already stored: the first payment still goes to the student saved
                Aluno(60, "Carla Dias", "11122233344", vencimento);
                // Student 60 was inserted directly, bypassing the counter, so Novo still gives 43.
                Clicar(tela, "btn_novo_Click_1");
                Preencher(tela, "Bruno Lima", "98765432100", new DateTime(1992, 3, 4), DateTime.Today, vencimento, 0);
                Assert.Contains(Clicar(tela, "btn_salvar_Click_1"), m => m.Contains("Salvo com sucesso"));
                // Both payment records go to 43, the student being saved, and not to 60, the
                // highest id in the table.
                Assert.Equal(new object[] { 42L, 43L }, Ambiente.Sql("SELECT N_IDALUNORELATORIO FROM tb_relatorioMensalidade ORDER BY rowid").Rows.Cast<DataRow>().Select(r => r[0]));
                Assert.Equal(new object[] { 42L, 43L }, Ambiente.Sql("SELECT N_IDALUNO FROM tb_historicoPagamentos ORDER BY rowid").Rows.Cast<DataRow>().Select(r => r[0]));
            }
        }

        [Fact]
        public void SalvarAlunoRecusaNaOrdemDasValidacoes()
        {
            // With a limit of 2 and one student, the validation checks are reached before the
            // limit. The limit is hit later, once a second student exists.
            Preparar(liberados: 2);
            Aluno(1, "Ana Souza", "12345678901", DateTime.Today.AddDays(30));
            var tela = new CadastroAluno();
            using (NoPainel(tela))
            {
                List<string> Salvar() => Clicar(tela, "btn_salvar_Click_1");
                Clicar(tela, "btn_novo_Click_1");
                // Every field is invalid at once: empty name, short CPF, due date equal to
                // inscription, birth today and no schedule. Each save below reports only the first
                // failing check, and the test fixes one field at a time to walk through them in
                // order.
                Preencher(tela, "", "123", DateTime.Today, DateTime.Today, DateTime.Today, -1);

                Assert.Contains(Salvar(), m => m.Contains("Nome completo está vazio!"));
                Controle<TextBox>(tela, "nomeCompleto").Text = "Bruno Lima";
                Assert.Contains(Salvar(), m => m.Contains("Verifique o número do CPF!"));
                Controle<MaskedTextBox>(tela, "CPF").Text = "12345678901";
                // A due date equal to the inscription date and one before it give two different
                // messages.
                Assert.Contains(Salvar(), m => m.Contains("A data de vencimento deve ser maior que a data de inscrição!"));
                Controle<DateTimePicker>(tela, "dateTimePicker2").Value = DateTime.Today.AddDays(-1);
                Assert.Contains(Salvar(), m => m.Contains("A data de vencimento deve ser maior que a de inscrição"));
                Controle<DateTimePicker>(tela, "dateTimePicker2").Value = DateTime.Today.AddDays(30);
                // A birth date equal to today and one later than today are also reported
                // differently.
                Assert.Contains(Salvar(), m => m.Contains("A data de nascimento não pode ser igual o dia atual!"));
                Controle<DateTimePicker>(tela, "dateTimePicker3").Value = DateTime.Today.AddDays(1);
                Assert.Contains(Salvar(), m => m.Contains("A data de nascimento deve ser menor que a atual"));
                Controle<DateTimePicker>(tela, "dateTimePicker3").Value = new DateTime(1992, 3, 4);
                Assert.Contains(Salvar(), m => m.Contains("Aluno sem horário!"));
                Controle<ComboBox>(tela, "cb_horario").SelectedIndex = 0;
                // The CPF already used by the stored student is refused last, and no student was
                // added.
                Assert.Contains(Salvar(), m => m.Contains("O CPF informado já está cadastrado para outro aluno."));
                Assert.Equal(1, Ambiente.Sql("SELECT * FROM tb_aluno").Rows.Count);

                // with the licensed count reached nothing more is saved
                Aluno(2, "Carla Dias", "11122233344", DateTime.Today.AddDays(30));
                // With the second student inserted directly, the count equals the limit of 2.
                Clicar(tela, "btn_novo_Click_1");
                Preencher(tela, "Bruno Lima", "99988877766", new DateTime(1992, 3, 4), DateTime.Today, DateTime.Today.AddDays(30), 0);
                // With a new, unused CPF the save is refused only because of the limit, and no
                // payment is written.
                Assert.Contains(Salvar(), m => m.Contains("Número máximo de alunos atingido."));
                Assert.Equal(2, Ambiente.Sql("SELECT * FROM tb_aluno").Rows.Count);
                Assert.Empty(Ambiente.Sql("SELECT * FROM tb_historicoPagamentos").Rows);
            }
        }

        [Fact]
        public void EditarAlunoMudaOCadastroECancelarLimpaATela()
        {
            Preparar();
            Aluno(1, "Ana Souza", "12345678901", DateTime.Today.AddDays(30), "ana@aluno.example");
            var tela = new CadastroAluno();
            using (NoPainel(tela))
            {
                // A double-click on row 0 loads the student. The fee comes back as 150,00 and
                // schedule id 1 as Manhã.
                EscolherLinha(tela, "dataGridView1", "dataGridView1_CellDoubleClick_1", 0);
                Assert.Equal("Ana Souza", Controle<TextBox>(tela, "nomeCompleto").Text);
                Assert.Equal("150,00", Controle<TextBox>(tela, "Mensalidade").Text);
                Assert.Equal(new DateTime(1990, 5, 10), Controle<DateTimePicker>(tela, "dateTimePicker3").Value.Date);
                Assert.Equal(DateTime.Today.AddDays(30), Controle<DateTimePicker>(tela, "dateTimePicker2").Value.Date);
                // The chosen id is also kept in Globais.idAlunoRenovacao.
                Assert.Equal("1", Globais.idAlunoRenovacao);
                Assert.Equal("Manhã", Controle<ComboBox>(tela, "cb_horario").Text);
                // a double-click on the column header keeps the chosen student
                Clicar(tela, "dataGridView1_CellDoubleClick_1", Controle<DataGridView>(tela, "dataGridView1"), new DataGridViewCellEventArgs(0, -1));
                // Row index -1 is the header, so the form keeps the student already chosen.
                Assert.Equal("Ana Souza", Controle<TextBox>(tela, "nomeCompleto").Text);

                Clicar(tela, "btn_editar_Click_1");
                Assert.True(Controle<TextBox>(tela, "nomeCompleto").Enabled);
                // Editing unlocks the name but not the fee.
                Assert.False(Controle<TextBox>(tela, "Mensalidade").Enabled);
                // a save refused by a check keeps editing the same student
                Controle<TextBox>(tela, "nomeCompleto").Text = "";
                // The refused save leaves the screen in edit mode for the same student, so the
                // next save updates that student.
                Assert.Contains(Clicar(tela, "btn_salvar_Click_1"), m => m.Contains("Nome completo está vazio!"));
                Controle<TextBox>(tela, "nomeCompleto").Text = "Ana Lima";
                Controle<TextBox>(tela, "Cidade").Text = "Campinas";
                Controle<ComboBox>(tela, "cb_horario").SelectedIndex = 1;
                // The edit changes the name, city and schedule and keeps the fee and e-mail, and
                // an edit writes no payment.
                Assert.Contains(Clicar(tela, "btn_salvar_Click_1"), m => m.Contains("Salvo com sucesso"));

                DataRow aluno = Ambiente.Sql("SELECT * FROM tb_aluno").Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "Ana Lima", "Campinas", 2L, 15000L, "ana@aluno.example" },
                             new[] { "T_NOMECOMPLETO", "T_CIDADE", "N_IDHORARIO", "N_MENSALIDADE", "T_EMAIL" }.Select(c => aluno[c]));
                Assert.Empty(Ambiente.Sql("SELECT * FROM tb_historicoPagamentos").Rows);
                // Grid column 1 shows the new name.
                Assert.Equal(new object[] { "Ana Lima" }, Coluna(tela, 1));

                // a new entry given up: the screen goes back to browsing, empty and locked
                EscolherLinha(tela, "dataGridView1", "dataGridView1_CellDoubleClick_1", 0);
                // Novo after choosing a student and then Cancelar must clear the id and fields,
                // lock the fields, enable the grid, disable save and hide cancel. Nothing is
                // stored.
                Clicar(tela, "btn_novo_Click_1");
                Controle<TextBox>(tela, "nomeCompleto").Text = "Bruno";
                Clicar(tela, "btn_cancelar_Click_1");
                Assert.Equal("", Controle<TextBox>(tela, "tb_id").Text);
                Assert.Equal("", Controle<TextBox>(tela, "nomeCompleto").Text);
                Assert.False(Controle<TextBox>(tela, "nomeCompleto").Enabled);
                Assert.True(Controle<DataGridView>(tela, "dataGridView1").Enabled);
                Assert.False(Controle<Control>(tela, "btn_salvar").Enabled);
                Assert.False(Controle<Control>(tela, "btn_cancelar").Visible);
                Assert.Equal(1, Ambiente.Sql("SELECT * FROM tb_aluno").Rows.Count);
            }
        }

        [Fact]
        public void BuscaPorNomeOuCpfELimparVoltaALista()
        {
            Preparar();
            Aluno(1, "Ana Souza", "12345678901", DateTime.Today.AddDays(30));
            Aluno(2, "Bruno Souza", "98765432100", DateTime.Today.AddDays(30));
            Aluno(3, "Carla Dias", "11122233344", DateTime.Today.AddDays(30));
            var tela = new CadastroAluno();
            using (NoPainel(tela))
            {
                var busca = Controle<TextBox>(tela, "tb_buscarAluno");
                // The filter follows the text as it changes, without a button: "Souza" matches two
                // names.
                busca.Text = "Souza";
                Assert.Equal(new object[] { "Ana Souza", "Bruno Souza" }, Coluna(tela, 1));

                // Search mode 1 searches by CPF. "222" occurs only in the third student's CPF.
                Controle<ComboBox>(tela, "cb_BuscaPor").SelectedIndex = 1;
                busca.Text = "222";
                Assert.Equal(new object[] { "Carla Dias" }, Coluna(tela, 1));

                // Limpar empties the box and lists every student again, in id order.
                Clicar(tela, "btn_limparBusca_Click");
                Assert.Equal("", busca.Text);
                Assert.Equal(new object[] { 1L, 2L, 3L }, Coluna(tela, 0));
            }
        }

        [Fact]
        public void VencimentoColoridoPelaProximidadeDaData()
        {
            Preparar();
            var tela = new CadastroAluno();
            // Calls the formatting handler directly for a cell in column 12, row 0, whose value is
            // the due date as dd/MM/yyyy, and returns the back color it sets. The screen is never
            // shown.
            Color Cor(DateTime vencimento)
            {
                var args = new DataGridViewCellFormattingEventArgs(12, 0, vencimento.ToString("dd/MM/yyyy"), typeof(string), new DataGridViewCellStyle());
                Reflexao.Chamar(tela, "dataGridView1_CellFormatting", tela, args);
                return args.CellStyle.BackColor;
            }
            // A due date of today or in the past gives the red tone.
            Assert.Equal(Color.FromArgb(255, 160, 160), Cor(DateTime.Today));
            Assert.Equal(Color.FromArgb(255, 160, 160), Cor(DateTime.Today.AddDays(-5)));
            // Three days ahead is yellow and four days ahead is white, so the warning band ends
            // between 3 and 4 days.
            Assert.Equal(Color.FromArgb(255, 255, 204), Cor(DateTime.Today.AddDays(3)));
            Assert.Equal(Color.White, Cor(DateTime.Today.AddDays(4)));
            tela.Dispose();
        }

        [Fact]
        public void FotoDaWebcamFicaNaPastaEATelaAMostra()
        {
            string pasta = Preparar();
            Aluno(1, "Ana Souza", "12345678901", DateTime.Today.AddDays(30));
            var tela = new CadastroAluno();
            using (NoPainel(tela))
            {
                var foto = Controle<PictureBox>(tela, "pb_Foto");
                EscolherLinha(tela, "dataGridView1", "dataGridView1_CellDoubleClick_1", 0);
                // pb_Foto stays empty while the chosen student has no photo file.
                Assert.Null(foto.Image);

                // Conduzir drives the F_Webcam window the button opens: it waits for a first
                // frame, then takes the photo.
                var textos = Dialogos.Conduzir(() => Reflexao.Chamar(tela, "btn_AddFoto_Click"), f => f is F_Webcam, f =>
                {
                    var quadro = Controle<PictureBox>(f, "pb_Foto");
                    Reflexao.Esperar(5000, () => quadro.Image != null);
                    Reflexao.Chamar(f, "btn_tirarFoto_Click");
                });
                Assert.Contains(textos, t => t.Contains("Nova foto capturada e salva com sucesso."));
                // The photo is named id_CPF.jpg in the test folder's DADOS/WEBCAM.
                string arquivo = Path.Combine(pasta, "DADOS", "WEBCAM", "1_12345678901.jpg");
                using (var salva = Image.FromFile(arquivo))
                    Assert.True(salva.Width > 0);
                // The image shown on the screen is sized to the picture box.
                Assert.Equal(foto.Size, foto.Image.Size);

                // chosen again later, the student comes with the photo
                EscolherLinha(tela, "dataGridView1", "dataGridView1_CellDoubleClick_1", 0);
                // A student chosen again is loaded together with the saved file.
                Assert.NotNull(foto.Image);

                // the window closed by other means than its buttons stops the camera too
                Form webcam = null;
                // This time the window is closed with Close() rather than a button, and
                // webcamRunning must still be false afterwards.
                Dialogos.Conduzir(() => Reflexao.Chamar(tela, "btn_AddFoto_Click"), f => f is F_Webcam, f =>
                {
                    webcam = f;
                    Reflexao.Esperar(5000, () => Controle<PictureBox>(f, "pb_Foto").Image != null);
                    f.Close();
                });
                Assert.False(Reflexao.Campo<bool>(webcam, "webcamRunning"));
            }
        }

        [Fact]
        public void FotoEscolhidaNoDiscoECopiadaParaAPastaDoAluno()
        {
            string pasta = Preparar();
            Aluno(1, "Ana Souza", "12345678901", DateTime.Today.AddDays(30));
            // A source file whose name contains a space, saved as a 64×48 JPEG.
            string origem = Path.Combine(pasta, "minha foto.jpg");
            using (var bitmap = new Bitmap(64, 48)) bitmap.Save(origem, ImageFormat.Jpeg);
            var tela = new CadastroAluno();
            using (NoPainel(tela))
            {
                EscolherLinha(tela, "dataGridView1", "dataGridView1_CellDoubleClick_1", 0);

                // the user types the file's path in the open dialog and clicks Open
                var textos = Dialogos.Conduzir(() => Reflexao.Chamar(tela, "btn_buscarNoPC_Click"), f => f.GetType().Name == "DialogForm", f =>
                {
                    // In the open dialog, the last plain ComboBox serves as the file name box; the
                    // path is typed there and Open is clicked.
                    f.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = origem;
                    f.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                });
                Assert.Contains(textos, t => t.Contains("Imagem salva com sucesso!"));
                // The chosen file is copied byte for byte to id_CPF.jpg.
                Assert.Equal(File.ReadAllBytes(origem), File.ReadAllBytes(Path.Combine(pasta, "DADOS", "WEBCAM", "1_12345678901.jpg")));
                var foto = Controle<PictureBox>(tela, "pb_Foto");
                // Unlike the webcam photo, this image is shown at its own 64×48 size.
                Assert.Equal(new Size(64, 48), foto.Image.Size);
                foto.Refresh();   // drawn, though the stream it was read from is closed
            }
        }

        [Fact]
        public void RenovacaoEPagamentosAbremParaOAlunoEscolhido()
        {
            Preparar();
            Aluno(1, "Ana Souza", "12345678901", new DateTime(2025, 2, 10));
            Aluno(2, "Bruno Lima", "98765432100", new DateTime(2025, 2, 10));
            // Student 2 has two payments and student 1 has one, so the payments window must list
            // only the chosen student's rows.
            Ambiente.Sql("INSERT INTO tb_historicoPagamentos (N_IDALUNO, T_ULTIMOVENCIMENTO, N_ULTIMAMENSALIDADE, N_FORMADEPAGAMENTO, T_DATAEHORA) VALUES " +
                         "(2, '10/01/2025', 15000, 0, '10/12/2024 10:00:00'), (2, '10/02/2025', 15000, 1, '10/01/2025 10:00:00'), (1, '10/02/2025', 15000, 1, '10/01/2025 10:00:00')");
            var tela = new CadastroAluno();
            using (NoPainel(tela))
            {
                // Row 1 is the second student. Renewal and payments are enabled once a student is
                // chosen.
                EscolherLinha(tela, "dataGridView1", "dataGridView1_CellDoubleClick_1", 1);
                Assert.True(Controle<Control>(tela, "btn_renovacao").Enabled);
                Assert.True(Controle<Control>(tela, "btn_pagamentos").Enabled);

                string[] renovacao = null;
                Dialogos.Conduzir(() => Reflexao.Chamar(tela, "btn_renovacao_Click"), f => f is F_Renovacao,
                    f => renovacao = new[] { "tb_nomeCompleto", "tb_ultimoVencimento", "tb_mensalidade" }.Select(c => Controle<TextBox>(f, c).Text).ToArray());
                // The renewal window shows the name, a due date as dd/MM/yyyy and the fee as
                // 150,00.
                Assert.Equal(new[] { "Bruno Lima", "10/02/2025", "150,00" }, renovacao);

                List<object> pagamentos = null;
                Dialogos.Conduzir(() => Reflexao.Chamar(tela, "btn_pagamentos_Click"), f => f is F_Pagamentos,
                    f => pagamentos = Controle<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToList());
                // Column 1 of the payments grid is the student id, and both rows belong to student
                // 2.
                Assert.Equal(new object[] { 2L, 2L }, pagamentos);
            }
        }

        // ------------------------------------------------------------------ training module

        /// <summary>Training module on, this test class's company, its rows of the training database cleared.</summary>
        static void ModuloTreino()
        {
            Preparar();
            // Switches the training module on for Empresa and clears that company's training rows.
            Ambiente.ModuloTreino(Empresa);
        }

        /// <summary>
        /// Counts pass through Convert.ToInt64, so the assertions compare longs whatever numeric
        /// type the training database returns.
        /// </summary>
        static long Conta(string sql) => Convert.ToInt64(BancoTreino.RodaScript(sql).Rows[0][0]);

        [Fact]
        public void AlunoVaiParaOTreinoEListaBuscaEExclusaoSeguem()
        {
            ModuloTreino();
            Aluno(1, "Ana Souza", "12345678901", DateTime.Today.AddDays(30), "ana@aluno.example");
            Aluno(2, "Bruno Lima", "98765432100", DateTime.Today.AddDays(30));
            // Student 3 exists only in the training database, in the same company, so the list
            // shows it next to the student sent.
            BancoTreino.RodaScript($"INSERT INTO tb_aluno (N_IDALUNO, T_NOMEALUNO, N_IDEMPRESA, T_EMAIL) VALUES (3, 'Carla Dias', {Empresa}, 'carla@aluno.example')");
            var tela = new CadastroAluno();
            var mensagens = new List<string>();
            using (NoPainel(tela, mensagens))
            {
                // Loading the screen while the company has no teacher raises this notice, which
                // NoPainel captures.
                Assert.Contains(mensagens, m => m.Contains("Nenhum professor encontrado para esta empresa no sistema de treinos."));
                Assert.Contains(Controle<TabPage>(tela, "tp_treino"), Controle<TabControl>(tela, "guna2TabControl1").TabPages.Cast<TabPage>());
                var lista = Controle<DataGridView>(tela, "dgv_treino");

                EscolherLinha(tela, "dataGridView1", "dataGridView1_CellDoubleClick_1", 1);
                // The second student has no e-mail, so sending is refused with that reason.
                Assert.Contains(Clicar(tela, "btn_enviarAlunoParaTreino_Click"), m => m.Contains("Motivo: E-mail não cadastrado."));

                EscolherLinha(tela, "dataGridView1", "dataGridView1_CellDoubleClick_1", 0);
                Assert.True(Controle<Control>(tela, "btn_enviarAlunoParaTreino").Enabled);
                // Sending succeeds once, and a second send is refused because the student is
                // already registered.
                Assert.Contains(Clicar(tela, "btn_enviarAlunoParaTreino_Click"), m => m.Contains("Aluno enviado com sucesso."));
                Assert.Contains(Clicar(tela, "btn_enviarAlunoParaTreino_Click"), m => m.Contains("Este aluno já está cadastrado nesta empresa."));
                DataRow treino = BancoTreino.RodaScript($"SELECT T_NOMEALUNO, T_EMAIL FROM tb_aluno WHERE N_IDALUNO = 1 AND N_IDEMPRESA = {Empresa}").Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "Ana Souza", "ana@aluno.example" }, treino.ItemArray);
                DataRow login = BancoTreino.RodaScript($"SELECT T_USUARIO, T_NOMEALUNO, N_NIVEL FROM tb_loginAluno WHERE N_IDUSUARIO = 1 AND N_IDEMPRESA = {Empresa}").Rows.Cast<DataRow>().Single();
                // The login uses the CPF as the user name and level 1; the level comes back as
                // int, not long.
                Assert.Equal(new object[] { "12345678901", "Ana Souza", 1 }, login.ItemArray);
                Assert.Equal(new object[] { "Ana Souza", "Carla Dias" }, lista.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                // The total label is compared with a count of the whole training tb_aluno table.
                Assert.Equal("Total: " + Conta("SELECT COUNT(*) FROM tb_aluno"), Controle<Label>(tela, "lb_totalTreino").Text);

                // Typing in the box filters the list by name.
                Controle<TextBox>(tela, "tb_buscaAlunoTreino").Text = "Carla";
                Assert.Equal(new object[] { "Carla Dias" }, lista.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                // Limpar empties the box and brings back both rows.
                Clicar(tela, "btn_limparTreino_Click");
                Assert.Equal("", Controle<TextBox>(tela, "tb_buscaAlunoTreino").Text);
                Assert.Equal(2, lista.Rows.Count);

                // Deleting with no id typed is refused.
                Assert.Contains(Clicar(tela, "btn_excluirAlunoTreino_Click"), m => m.Contains("Por favor, digite um ID válido!"));
                // A double-click copies the row's id into the delete box, and the confirmation
                // message box is then answered Yes.
                EscolherLinha(tela, "dgv_treino", "dgv_treino_CellDoubleClick", 0);
                Assert.Equal("1", Controle<TextBox>(tela, "tb_idExcluirAlunoTreino").Text);
                var textos = Dialogos.Capturar(() => Reflexao.Chamar(tela, "btn_excluirAlunoTreino_Click"), DialogResult.Yes);
                Assert.Contains(textos, m => m.Contains("Aluno com ID 1 excluído com sucesso!"));
                // The student is removed from both tb_aluno and tb_loginAluno for this company,
                // and the list keeps the other student.
                Assert.Equal(0L, Conta($"SELECT COUNT(*) FROM tb_aluno WHERE N_IDALUNO = 1 AND N_IDEMPRESA = {Empresa}"));
                Assert.Equal(0L, Conta($"SELECT COUNT(*) FROM tb_loginAluno WHERE N_IDUSUARIO = 1 AND N_IDEMPRESA = {Empresa}"));
                Assert.Equal(new object[] { "Carla Dias" }, lista.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            }
        }

        /// <summary>SQL as MariaDB's root, through the socket scripts/namespace starts it on.</summary>
        static void ComoRoot(string sql) =>
            Processos.Rodar("mariadb", $"--no-defaults -uroot --socket={Environment.GetEnvironmentVariable("VELVODOR_MYSQL_SOCKET")} -e \"{sql}\"");

        [Fact]
        public void TreinoForaDoArAvisaEATelaDoAlunoAbre()
        {
            ModuloTreino();
            // Locks the training account for both of its host entries, so any new connection to
            // the training database is refused.
            ComoRoot("ALTER USER 'USUARIO_TREINO'@'localhost' ACCOUNT LOCK; ALTER USER 'USUARIO_TREINO'@'127.0.0.1' ACCOUNT LOCK");
            // Clears the pooled connections so that none opened before the lock is reused.
            MySql.Data.MySqlClient.MySqlConnection.ClearAllPools();
            try
            {
                var tela = new CadastroAluno();
                var mensagens = new List<string>();
                using (NoPainel(tela, mensagens))
                    // the student and teacher lists and the count each say so
                    Assert.Equal(3, mensagens.Count(m => m.Contains("Não foi possível conectar com o banco de treinos, tente novamente.")));
                // The student count label still reads "Total: 0".
                Assert.Equal("Total: 0", Controle<Label>(tela, "lb_total").Text);
            }
            finally { ComoRoot("ALTER USER 'USUARIO_TREINO'@'localhost' ACCOUNT UNLOCK; ALTER USER 'USUARIO_TREINO'@'127.0.0.1' ACCOUNT UNLOCK"); }
        }

        [Fact]
        public void ProfessorCadastradoListadoEExcluido()
        {
            // Removes teacher rows left by earlier runs, matched by CPF or by name, because either
            // one makes a new entry a duplicate.
            ModuloTreino();
            BancoTreino.RodaScript("DELETE FROM tb_login WHERE T_CPF = '55566677788' OR T_NOMEPROFESSOR = 'Paula Conceição'");
            var tela = new CadastroAluno();
            using (NoPainel(tela))
            {
                void Digitar()
                {
                    Controle<MaskedTextBox>(tela, "mtb_cpfProfessor").Text = "55566677788";
                    Controle<TextBox>(tela, "tb_nomeProfessor").Text = "Paula Conceição";
                    Controle<TextBox>(tela, "tb_emailProfessor").Text = "paula@professor.example";
                }
                // An empty form is refused.
                Assert.Contains(Clicar(tela, "btn_cadastrarProfessor_Click"), m => m.Contains("Todos os campos devem ser preenchidos."));

                Digitar();
                Assert.Contains(Clicar(tela, "btn_cadastrarProfessor_Click"), m => m.Contains("Professor cadastrado com sucesso!"));
                DataRow professor = BancoTreino.RodaScript($"SELECT N_IDUSUARIO, T_USUARIO, T_CPF, T_EMAIL, N_NIVEL FROM tb_login WHERE N_IDEMPRESA = {Empresa}").Rows.Cast<DataRow>().Single();
                // After the id assigned by the database, the row holds the CPF as both user name
                // and CPF, the e-mail and level 1.
                Assert.Equal(new object[] { "55566677788", "55566677788", "paula@professor.example", 1 }, professor.ItemArray.Skip(1));
                Assert.Equal("", Controle<TextBox>(tela, "tb_nomeProfessor").Text);
                var lista = Controle<DataGridView>(tela, "dgv_professor");
                // The list shows the name in column 2, and column 1 is headed "Usuário".
                Assert.Equal(new object[] { "Paula Conceição" }, lista.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
                Assert.Equal("Usuário", lista.Columns[1].HeaderText);

                Digitar();
                // The same CPF and name entered again are refused as a duplicate.
                Assert.Contains(Clicar(tela, "btn_cadastrarProfessor_Click"), m => m.Contains("CPF ou Nome do Professor já cadastrado."));

                EscolherLinha(tela, "dgv_professor", "dgv_professor_CellDoubleClick", 0);
                // A double-click stores the teacher's id in Globais.idProfessor and fills the
                // form.
                Assert.Equal(professor["N_IDUSUARIO"].ToString(), Globais.idProfessor);
                Assert.Equal("Paula Conceição", Controle<TextBox>(tela, "tb_nomeProfessor").Text);
                var textos = Dialogos.Capturar(() => Reflexao.Chamar(tela, "btn_excluirProfessor_Click"), DialogResult.Yes);
                Assert.Contains(textos, m => m.Contains("Professor deletado com sucesso!"));
                // Deletion confirmed with Yes leaves no teacher for the company and an empty list.
                Assert.Equal(0L, Conta($"SELECT COUNT(*) FROM tb_login WHERE N_IDEMPRESA = {Empresa}"));
                Assert.Equal(0, lista.Rows.Count);
            }
        }
    }
}
