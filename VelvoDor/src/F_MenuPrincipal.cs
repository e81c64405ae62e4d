/*
 * Main window that decides what the user can reach and keeps the program running day to day. The
 * constructor reads the logged-in user's permission flags from tb_permissaoUsuarios and passes
 * each flag, together with its button or menu item, to the Globais helpers; if no row exists it
 * quits. On Load it shows the logo, reads the licence day count from tb_empresa, opens the
 * connection monitor, and asks the registration database through BancoRegistro whether the company
 * is active, exiting if it is not. Screens are either swapped into PainelPrincipal through
 * addUserControl or opened as separate forms. The Relogio timer refreshes the status line, and in
 * the last second of each day it copies the database into a BACKUP folder and restarts.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Acesso_Jallevo.UserControls;
using VelvoDor.UserControls;

namespace VelvoDor
{
    public partial class F_MenuPrincipal : Form
    {

        //abrir user control dentro do painel da tela de menu
        private void addUserControl(UserControl userControl)
        {
            // Fill docking lets every screen stretch with the maximized window instead of keeping
            // its design size.
            userControl.Dock = DockStyle.Fill;
            // Clearing first keeps PainelPrincipal down to a single child, so each caller replaces
            // the open screen instead of stacking a new one on top of it.
            PainelPrincipal.Controls.Clear();
            PainelPrincipal.Controls.Add(userControl);
            userControl.BringToFront();
        }

        /// <summary>
        /// This is the panel's resting view, built on Load and again when btn_fechar closes a
        /// screen. Both image paths are relative, not combined with the executable folder.
        /// </summary>
        private void InicializarPainelComImagem()
        {
            // Exemplo de uso do ImagemControl
            ImagemControl imagemControl = new ImagemControl
            {
                CaminhoImagemPadrao = @"DADOS/IMG/logojallevo300x80.png", // Caminho para a imagem padrão
                CaminhoImagemPersonalizada = @"DADOS/IMG/LOGOREVENDA/logoRevenda.png" // Caminho para a imagem personalizada
            };

            // It goes through addUserControl, so the logo replaces whatever screen was open.
            addUserControl(imagemControl);
        }




        /// <summary>
        /// Read-only access for code outside this form to the panel the screens are docked into.
        /// </summary>
        public Panel painelPrincipal
        {
            get => this.PainelPrincipal;
        }

        // Método para fechar o painel
        public void ClearPanel()
        {
            // Empties the panel without restoring the logo, unlike btn_fechar_Click.
            PainelPrincipal.Controls.Clear();
        }
        public F_MenuPrincipal()
        {
            InitializeComponent();
            // Globais.versao is appended, so the window title carries the running version.
            this.Text = "Menu Principal - Jallevo Block Date " + Globais.versao;

            // Consulta do banco para verificar as permissões do usuário logado
            string query = $@"SELECT P_EMPRESA, P_CADASTROALUNO, P_LIBERACAODEGIRO, P_RELATORIODEMENSALIDADES, P_RELATORIOACESSOS, P_RELATORIODEFREQUENCIA, P_HORARIOS, P_USUARIOSDOSISTEMA, P_EQUIPAMENTOS, P_CONFIGURACOESGERAIS FROM tb_permissaoUsuarios WHERE N_IDUSUARIOSISTEMA = {Globais.idUsuarioLogado}";


            // The Count check below treats a missing row as "no permissions configured". Extra
            // rows are never read.
            DataTable resultado = Banco.RodaScript(query);
            if (resultado.Rows.Count > 0)
            {
                // Only the first row is used. Each P_ column is converted to int and handed over
                // together with its control. The aluno and liberação flags each drive both a
                // button and a menu item.
                DataRow resposta = resultado.Rows[0];
                // Para botões
                Globais.permissaoUsuarioGuna.ConfigurarBotao(btn_aluno, Convert.ToInt32(resposta["P_CADASTROALUNO"]));
                Globais.permissaoUsuarioGuna.ConfigurarBotao(btn_liberarAcesso, Convert.ToInt32(resposta["P_LIBERACAODEGIRO"]));
                Globais.permissaoUsuarioGuna.ConfigurarBotao(btn_relatorio, Convert.ToInt32(resposta["P_RELATORIODEMENSALIDADES"]));
                Globais.permissaoUsuarioGuna.ConfigurarBotao(btn_acessos, Convert.ToInt32(resposta["P_RELATORIOACESSOS"]));
                Globais.permissaoUsuarioGuna.ConfigurarBotao(btn_relatorioPessoal, Convert.ToInt32(resposta["P_RELATORIODEFREQUENCIA"]));

                // Para itens de menu
                Globais.permissaoUsuarioMenuStrip.ConfigurarItemMenu(empresaToolStripMenuItem, Convert.ToInt32(resposta["P_EMPRESA"]));
                Globais.permissaoUsuarioMenuStrip.ConfigurarItemMenu(alunoToolStripMenuItem, Convert.ToInt32(resposta["P_CADASTROALUNO"]));
                Globais.permissaoUsuarioMenuStrip.ConfigurarItemMenu(liberarAcessoToolStripMenuItem, Convert.ToInt32(resposta["P_LIBERACAODEGIRO"]));
                Globais.permissaoUsuarioMenuStrip.ConfigurarItemMenu(horariosToolStripMenuItem, Convert.ToInt32(resposta["P_HORARIOS"]));
                Globais.permissaoUsuarioMenuStrip.ConfigurarItemMenu(usuáriosDoSistemaToolStripMenuItem, Convert.ToInt32(resposta["P_USUARIOSDOSISTEMA"]));
                Globais.permissaoUsuarioMenuStrip.ConfigurarItemMenu(equipamentosToolStripMenuItem, Convert.ToInt32(resposta["P_EQUIPAMENTOS"]));
                Globais.permissaoUsuarioMenuStrip.ConfigurarItemMenu(configuraçõesGeraisToolStripMenuItem, Convert.ToInt32(resposta["P_CONFIGURACOESGERAIS"]));
            }
            else
            {
                // Application.Exit does not stop this constructor, so the remaining setup below
                // still runs before the program closes.
                MessageBox.Show("Não foi possível encontrar as permissões desse usuário!");
                System.Windows.Forms.Application.Exit(); // fecha o JALLEVO
            }


            menuStrip1.RenderMode = ToolStripRenderMode.Professional;
            // The professional renderer takes its colours from CoresStrip instead of the system
            // defaults.
            menuStrip1.Renderer = new ToolStripProfessionalRenderer(new CoresStrip());

            Relogio = new System.Windows.Forms.Timer();
            Relogio.Tick += new EventHandler(Relogio_Tick);
            // Each tick drives both the clock text and the nightly backup check in Relogio_Tick.
            Relogio.Start();
            this.FormClosing += new FormClosingEventHandler(F_MenuPrincipal_FormClosing);
        }
        /// <summary>
        /// Every overridden entry returns the same dark colour, so the gradient end, borders,
        /// pressed gradient and image margin all draw as one flat colour.
        /// </summary>
        public class CoresStrip : ProfessionalColorTable//Alterando back color itens de texto strip MenuPrincipal.
        {
            public override Color MenuStripGradientEnd
            {
                get { return Color.FromArgb(22, 23, 29); }
            }
            public override Color MenuBorder
            {
                get { return Color.FromArgb(22, 23, 29); }
            }
            public override Color MenuItemBorder
            {
                get { return Color.FromArgb(22, 23, 29); }
            }
            public override Color MenuItemPressedGradientBegin
            {
                get { return Color.FromArgb(22, 23, 29); }
            }
            public override Color MenuItemPressedGradientEnd
            {
                get { return Color.FromArgb(22, 23, 29); }
            }
            public override Color ImageMarginGradientBegin
            {
                get { return Color.FromArgb(22, 23, 29); }
            }
            public override Color ImageMarginGradientMiddle
            {
                get { return Color.FromArgb(22, 23, 29); }
            }
            public override Color ImageMarginGradientEnd
            {
                get { return Color.FromArgb(22, 23, 29); }
            }
        }
        private void configuraçõesGeraisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new F_ConfiguracoesGerais().ShowDialog();
        }
        private void btn_sair_Click(object sender, EventArgs e)
        {
            // Exit closes every open form of the application, not only this one.
            System.Windows.Forms.Application.Exit();
        }

        private void btn_aluno_Click(object sender, EventArgs e)
        {

            CadastroAluno cadastroAluno = new CadastroAluno();
            // A new instance is created on every click, so a reopened screen starts from its
            // constructor state.
            addUserControl(cadastroAluno);

        }

        private void btn_liberarAcesso_Click(object sender, EventArgs e)
        {
            liberarAcesso liberarAcesso = new liberarAcesso();
            addUserControl(liberarAcesso);
        }

        private void btn_relatorio_Click(object sender, EventArgs e)
        {
            relatorioMensalidades relatorioMensalidades = new relatorioMensalidades();
            addUserControl(relatorioMensalidades);
        }

        private void btn_fechar_Click(object sender, EventArgs e)
        {
            PainelPrincipal.Controls.Clear();
            // Puts the logo back after a screen is closed.
            InicializarPainelComImagem();
        }

        private void Relogio_Tick(object sender, EventArgs e)
        {
            // The text is rebuilt on every tick, and DateTime.Now is formatted with the current
            // culture.
            lb_NomeUsuario.Text = $"{Globais.idUsuarioLogado} - {Globais.nomeUsuarioLogado}     Data e Hora: {DateTime.Now}";

            // Obter a meia-noite do próximo dia (00:00:00)
            DateTime proximaMeiaNoite = DateTime.Today.AddDays(1);

            // Verificar se o horário atual é igual ou maior a 23:59:59
            if (DateTime.Now >= proximaMeiaNoite.AddSeconds(-1))
            {
                // Today.AddDays(1) minus one second is 23:59:59 today. With the timer's default
                // 100 ms interval, a tick at 23:59:58.95 does nothing, while the next one at
                // 23:59:59.05 triggers the backup. The timer stops first, so ticks pumped by the
                // modal progress window do not start a second backup or restart.
                Relogio.Stop();
                FazerBackupDoBancoDeDados();

                // The restart runs whether or not the backup succeeded, because
                // FazerBackupDoBancoDeDados reports its own errors and returns. The new process
                // starts after midnight, when proximaMeiaNoite already points to the following
                // day.
                Application.Restart();
            }
        }
        private void FazerBackupDoBancoDeDados()
        {
            // The path is built from the executable folder, not the working directory, and BACKUP
            // is placed beside the database file inside DADOS.
            string caminhoDoBancoDeDados = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DADOS\\BancoVelvoDor.db");
            string pastaBackup = Path.Combine(Path.GetDirectoryName(caminhoDoBancoDeDados), "BACKUP");

            try
            {
                // If the file is missing, the method shows an error and copies nothing.
                if (File.Exists(caminhoDoBancoDeDados))
                {
                    // Criar a pasta de backup, se ela não existir
                    if (!Directory.Exists(pastaBackup))
                    {
                        // The backup folder is created only on the first backup, or after someone
                        // deletes it.
                        Directory.CreateDirectory(pastaBackup);
                    }

                    // Criar o nome do arquivo de backup com base na data atual
                    string nomeDoBackup = $"BancoVelvoDor_{DateTime.Now:dd_MM_yyyy}.db";

                    // Exibir uma janela de carregamento
                    using (Form progressForm = new Form())
                    {
                        // Marquee style is used because the copy reports no progress.
                        ProgressBar progressBar = new ProgressBar
                        {
                            Style = ProgressBarStyle.Marquee,
                            Dock = DockStyle.Fill
                        };
                        progressForm.Controls.Add(progressBar);
                        progressForm.Size = new Size(300, 50);
                        progressForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                        progressForm.StartPosition = FormStartPosition.CenterScreen;

                        // Executar a cópia do arquivo em segundo plano
                        BackgroundWorker worker = new BackgroundWorker();
                        // DoWork runs on a thread-pool thread, so the UI keeps pumping messages
                        // during the copy. An exception thrown by File.Copy is caught by
                        // BackgroundWorker and handed to RunWorkerCompleted as e.Error, which
                        // reports it; it is not caught by the catch below.
                        worker.DoWork += (sender, e) =>
                        {
                            // Copiar o banco de dados para a pasta de backup
                            File.Copy(caminhoDoBancoDeDados, Path.Combine(pastaBackup, nomeDoBackup));
                        };
                        // The worker was started on the UI thread, so this handler runs there and
                        // can close the form directly. It reports a failed copy, then closes the
                        // dialog either way.
                        worker.RunWorkerCompleted += (sender, e) =>
                        {
                            if (e.Error != null)
                                MessageBox.Show("Ocorreu um erro ao fazer o backup do banco de dados: " + e.Error.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Fechar a janela de carregamento quando o backup estiver concluído
                            progressForm.Close();
                        };
                        // The worker starts before ShowDialog. ShowDialog then blocks this method
                        // until the completion handler closes the dialog, so the caller's restart
                        // waits for the copy.
                        worker.RunWorkerAsync();

                        // Exibir a janela de carregamento
                        progressForm.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show("O arquivo de banco de dados não foi encontrado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Only exceptions raised on the UI thread reach this block, such as errors
                // creating the folder, and the method still returns normally.
                MessageBox.Show("Ocorreu um erro ao fazer o backup do banco de dados: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void F_MenuPrincipal_Load_1(object sender, EventArgs e)
        {
            // The logo is placed first, so the panel is filled even if the checks below close the
            // program.
            InicializarPainelComImagem();


            // Verificação se a empresa está cadastrado no banco local
            try
            {
                string script = $"SELECT N_REGISTRO FROM tb_empresa";
                DataTable tabela = new DataTable();
                // Only the first row of tb_empresa is read.
                tabela = Banco.RodaScript(script);

                if (tabela.Rows.Count >= 0)
                {
                    // N_REGISTRO is converted through its text form, so a NULL or non-numeric
                    // value throws and is handled by the catch below.
                    int diasRestantes = Convert.ToInt32(tabela.Rows[0]["N_REGISTRO"].ToString());

                    string diasRestatantes;
                    // A count of exactly 1 uses the singular "dia". Any other number, including 0,
                    // gets "dias".
                    if (diasRestantes == 1)
                    {
                        diasRestatantes = $"Licença válida por {diasRestantes} dia!";
                    }
                    else
                    {
                        diasRestatantes = $"Licença válida por {diasRestantes} dias!";
                    }

                    label_Registro.Text = diasRestatantes;

                    // The monitor is shown modeless and top-most, so it stays above the menu while
                    // Load carries on.
                    F_MonitorConexao monitorConexao = new F_MonitorConexao();
                    monitorConexao.TopLevel = true;
                    monitorConexao.TopMost = true;  // Define o formulário para ser sempre o mais alto

                    monitorConexao.BringToFront(); // Traz o formulário para frente, acima dos outros
                    monitorConexao.Show();         // Exibe o formulário
                    monitorConexao.Activate();     // Traz o foco para o formulário
                }
                else
                {
                    label_Registro.Text = "EMPRESA NÃO REGISTRADA!";

                    btn_aluno.Visible = false; /* Button cadastro Aluno */
                    btn_liberarAcesso.Visible = false; /* Button Liberar Acesso */
                    btn_relatorio.Visible = false; /* Button Relatório  */
                    btn_acessos.Visible = false;
                    btn_relatorioPessoal.Visible = false;

                    empresaToolStripMenuItem.Visible = false;
                    alunoToolStripMenuItem.Visible = false;
                    liberarAcessoToolStripMenuItem.Visible = false;
                    usuáriosDoSistemaToolStripMenuItem.Visible = false;
                    horariosToolStripMenuItem.Visible = false;
                    equipamentosToolStripMenuItem.Visible = false;
                    configuraçõesGeraisToolStripMenuItem.Visible = false;

                    F_Empresa empresa = new F_Empresa();
                    empresa.BringToFront(); // Primeira tela que aparece (cadastrar empresa)
                    empresa.ShowDialog();


                }
            }
            catch
            {

                // Any exception in the block above ends up here, including a query failure, no
                // rows, or a bad N_REGISTRO. It hides the five module buttons and seven menu
                // items.
                btn_aluno.Visible = false; /* Button cadastro Aluno */
                btn_liberarAcesso.Visible = false; /* Button Liberar Acesso */
                btn_relatorio.Visible = false; /* Button Relatório  */
                btn_acessos.Visible = false;
                btn_relatorioPessoal.Visible = false;

                empresaToolStripMenuItem.Visible = false;
                alunoToolStripMenuItem.Visible = false;
                liberarAcessoToolStripMenuItem.Visible = false;
                usuáriosDoSistemaToolStripMenuItem.Visible = false;
                horariosToolStripMenuItem.Visible = false;
                equipamentosToolStripMenuItem.Visible = false;
                configuraçõesGeraisToolStripMenuItem.Visible = false;

                System.Windows.Forms.MessageBox.Show("Endereço MAC localizado no registro, mas não existe empresa cadastrada no banco local!");
                // The flag is set before the modal F_Empresa opens.
                Globais.primeiroRegistro = true;
                F_Empresa empresa = new F_Empresa();
                empresa.BringToFront(); // Primeira tela que aparece (cadastrar empresa)
                // ShowDialog blocks Load until the company form closes, and then the active check
                // below still runs.
                empresa.ShowDialog();
            }


            // ***Area que verifica se a empresa está ativa***

            // Roda o script no banco online
            string scriptVerificaSeEmpresaAtiva = $@"SELECT N_ATIVO FROM tb_empresasLiberadas WHERE N_IDEMPRESA = '{Globais.guardaIDempresa}'";
            DataTable TabVerificaSeEmpresaAtiva = new DataTable();
            // This query goes to BancoRegistro, not to the local Banco, and looks up the id stored
            // in Globais.guardaIDempresa.
            TabVerificaSeEmpresaAtiva = BancoRegistro.RodaScript(scriptVerificaSeEmpresaAtiva);
            if (TabVerificaSeEmpresaAtiva.Rows.Count > 0)
            {
                // The value is compared as text, so only exactly "1" lets the program continue.
                // "0", an empty value or NULL all lead to exit.
                if (TabVerificaSeEmpresaAtiva.Rows[0]["N_ATIVO"].ToString() != "1")
                {
                    MessageBox.Show("Empresa DESATIVADA, entre em contato com o seu revendedor!");
                    Application.Exit();
                    // The return ends Load here, and Exit closes the forms once the handler has
                    // returned.
                    return;
                }
            }
            else
            {
                // A company with no row in tb_empresasLiberadas is treated the same as a
                // deactivated one.
                MessageBox.Show("Não foi possível verificar se a empresa está ativa!");
                Application.Exit();
                return;
            }
            // ***Fim área que verifica se a empresa está ativa***
        }

        private void empresaToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            F_Empresa empresa = new F_Empresa();
            empresa.BringToFront();
            // Opened modeless with Show, so the menu stays usable while F_Empresa is open.
            empresa.Show();
        }

        private void equipamentosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            F_CadastroEquipamento equipamentos = new F_CadastroEquipamento();
            equipamentos.BringToFront();
            // Also modeless, so repeated clicks open more than one equipment window.
            equipamentos.Show();
            
        }

        private void btn_acessos_Click(object sender, EventArgs e)
        {
            relatorioAcessos relatorioAcessos = new relatorioAcessos();
            // It replaces the open screen like the other report buttons.
            addUserControl(relatorioAcessos);
        }

        private void usuáriosDoSistemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            F_UsuariosSistema usuariosSistema = new F_UsuariosSistema();
            // Opened modally, so the menu is blocked until the user window closes.
            usuariosSistema.ShowDialog();
        }

        private void F_MenuPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Encerrar o Timer antes de fechar o formulário
            Relogio.Stop();
            // Stopping and disposing the timer on close keeps ticks from touching controls that
            // are being torn down.
            Relogio.Dispose();
        }

        private void alunoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CadastroAluno cadastroAluno = new CadastroAluno();
            // Same screen as btn_aluno, opened from the menu.
            addUserControl(cadastroAluno);
        }

        private void liberarAcessoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            liberarAcesso liberarAcesso = new liberarAcesso();
            // Same screen as btn_liberarAcesso, opened from the menu.
            addUserControl(liberarAcesso);
        }

        private void configuraçõesGeraisToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            F_ConfiguracoesGerais configGerais = new F_ConfiguracoesGerais();
            // Opened modally, like the user window.
            configGerais.ShowDialog();
        }

        private void label1_Click(object sender, EventArgs e)
        {
            F_sobre sobre = new F_sobre();
            // The "Sobre" label in the status bar opens the about form modally.
            sobre.ShowDialog();
        }

        private void btn_visitante_Click(object sender, EventArgs e)
        {
            visitante visitante = new visitante();
            addUserControl(visitante);
        }

        private void btn_relatorioPessoal_Click(object sender, EventArgs e)
        {
            relatorioPessoalAcessos relatorioPessoalAcessos = new relatorioPessoalAcessos();
            // The frequency report replaces the open screen.
            addUserControl(relatorioPessoalAcessos);
        }

        private void horariosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            horarios horariosUserControl = new horarios();
            // Horários opens as a screen inside the panel rather than as a separate form.
            addUserControl(horariosUserControl);
        }

        private void cadastrarDiáriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cadastrarDiaria cadDiaria = new cadastrarDiaria();    
            // Each click creates a new cadastrarDiaria, replacing the open screen.
            addUserControl(cadDiaria);
        }
    }
}
