/*
 * Registers this computer as the event server on every access device listed in the grid, then
 * starts receiving events and keeps a running log. The Load handler fills the grid from
 * tb_equipamento and finds the local IPv4 address. Clicking the button can launch a separate
 * identification program, then registers each device one at a time through the shared urlDevice
 * and Globais fields, and finally calls bc. A UI timer copies text that other code leaves in
 * Globais.textoLog into the log. ExibirFoto shows a person's name and photo, and a one-shot timer
 * resets both after 8 seconds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VelvoDor
{
    public partial class F_MonitorConexao : Form
    {
        /// <summary>
        /// Device address for the registration in progress: the click handler sets it to the dotted
        /// IP plus a trailing "/", and the registration method strips the slash before building its
        /// URL.
        /// </summary>
        public string urlDevice;

        /// <summary>
        /// One-shot timer that puts back the default photo; each identification replaces it with a
        /// new one.
        /// </summary>
        private System.Threading.Timer fotoTimer;
        private static HttpListener server;

        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Button btn_conectar;
        private DataGridView dataGridView1;
        public RichTextBox tb_log;
        private Guna.UI2.WinForms.Guna2PictureBox guna2PictureBox1;
        private Guna.UI2.WinForms.Guna2Panel guna2Panel2;
        private Guna.UI2.WinForms.Guna2Panel guna2Panel3;
        private Label lb_relogio;
        private System.Windows.Forms.Timer relogio;
        private System.Windows.Forms.Timer timer1;
        private PictureBox pb_Foto;
        private Label lb_nome;

        /// <summary>
        /// Placeholder picture shown when no person or photo is available, and again when the photo
        /// timer fires.
        /// </summary>
        private string defaultImagePath = Path.Combine(Application.StartupPath, "DADOS", "IMG", "aluno300x300.png");
        private object lockObject = new object();

        public F_MonitorConexao()
        {
            InitializeComponent();
            this.Text = "Monitor - Jallevo Block Date " + Globais.versao;



            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    Globais.ipServer = ip.ToString();
                }
            }
            

        }
        private void F_MonitorConexao_Load_1(object sender, EventArgs e)
        {

            string logoPequeno = "DADOS/IMG/logojallevo300x80.png";
            string logoRevenda = "DADOS/IMG/LOGOREVENDA/logoRevendaPequena.png";
            try
            {
               
                // The reseller logo takes precedence; the default logo is loaded only when that
                // file is absent or fails to load.
                if (File.Exists(logoRevenda))
                {
                    guna2PictureBox1.Image = Image.FromFile(logoRevenda);
                }
                else
                {
                    guna2PictureBox1.Image = Image.FromFile(logoPequeno);
                }

                guna2PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            catch (Exception ex)
            {
                guna2PictureBox1.Image = Image.FromFile(logoPequeno);
                Console.WriteLine("Erro ao carregar imagem: " + ex.Message);
            }



            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    Globais.ipServer = ip.ToString();
                   
                    

                }
            }

            dataGridView1.ClearSelection();
            string consultaEquip = $"SELECT N_IDEQUIP as 'ID', T_NOMEEQUIPAMENTO as 'EQUIPAMENTO', N_IPEQUIPAMENTO as 'IP', N_PORTA as 'Porta', T_USUARIO as 'Usuário', T_SENHA as 'Senha' FROM tb_equipamento";
            // Column indices below follow the SELECT order: ID, EQUIPAMENTO, IP, Porta, Usuário,
            // Senha.
            dataGridView1.DataSource = Banco.RodaScript(consultaEquip);
           
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 150;
            dataGridView1.Columns[2].Width = 100;
            // For numeric values, shows the stored 12-digit IP as four zero-padded groups, so
            // 192168001010 displays as 192.168.001.010.
            dataGridView1.Columns[2].DefaultCellStyle.Format = @"000\.000\.000\.000";
            dataGridView1.Columns[3].Width = 50;
            dataGridView1.Columns[4].Width = 60;
            dataGridView1.Columns[5].Width = 60;

            // The hidden columns remain in the data source, and the click handler still reads
            // Porta by name.
            dataGridView1.Columns[3].Visible = false; //portas
            dataGridView1.Columns[4].Visible = false; //user
            dataGridView1.Columns[5].Visible = false; //senha

            tb_log.ReadOnly = true;

            // Assigning tb_log.Text moves the caret to the start, so after each change the caret
            // is sent to the end to keep the newest entries visible.
            tb_log.TextChanged += (s, e) =>
            {
                tb_log.SelectionStart = tb_log.Text.Length;
                tb_log.ScrollToCaret();
            };
        }
        private static string FormatNumber(string numero)
        {
            // The INTEGER column drops leading zeros: 10.0.0.5 is read back as 10000000005
            numero = numero.PadLeft(12, '0');
            if (numero.Length != 12)
            {
                throw new ArgumentException("O número não está no formato correto.");
            }

            var partes = new string[4];
            partes[0] = numero.Substring(0, 3);
            partes[1] = numero.Substring(3, 3);
            partes[2] = numero.Substring(6, 3);
            partes[3] = numero.Substring(9, 3);

            for (int i = 0; i < partes.Length; i++)
            {
                partes[i] = int.Parse(partes[i]).ToString();
            }

            return string.Join(".", partes);
        }

        #region enviaServidor

        public async void enviaServidorJallevo()
        {
            // The flag is sent as online=1 in the query string.
            string online = "1";
            // Kept before the await: the caller's loop moves Globais.nomeEquip on to the next device
            string nomeEquip = Globais.nomeEquip;


            tb_log.Text += $"\r\n[{DateTime.Now}] Cadastrando servidor no equipamento: {Globais.nomeEquip}\r\n";

            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    Globais.ipServer = ip.ToString();



                }
            }

            // Runs synchronously up to the first await, so urlDevice and the Globais values the
            // caller set just before the call are read before the caller's loop moves to the next
            // device.
            urlDevice = urlDevice.Replace("/", "");
            string cadastraServidor = $"http://{urlDevice}:{Globais.portaEquip}/salvaOperacao?online={online}&servidor={"http://" + Globais.ipServer + ":" + Globais.serverPort1 + "/API"}";




            using (var client = new HttpClient())
            {
                try
                {
                    // The POST body is empty because every parameter travels in the query string.
                    HttpContent content = new StringContent("");

                    HttpResponseMessage response = await client.PostAsync(cadastraServidor, content);

                    if (response.IsSuccessStatusCode)
                    {

                        tb_log.Text += $"\r\n[{DateTime.Now}] Servidor cadastrado com sucesso no equipamento: {nomeEquip}\r\n";
                    }
                    else
                    {

                        tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao cadastrar servidor no equipamento: {nomeEquip}\r\n";
                    }

                }
                catch (Exception ex)
                {
                    // Writes the whole exception text, including the stack trace, into the log.
                    tb_log.Text += ex;
                }


            }
        



        }


        #endregion

        public async void btn_conectar_Click(object sender, EventArgs e)
        {
            // Only the first row of tb_configuracoesGerais is read. When N_IDBIO is "1", the
            // external identification program in the app's base directory is started before any
            // device is registered.
            string consultaBio = "SELECT N_IDBIO FROM tb_configuracoesGerais";
            DataTable configBio = Banco.RodaScript(consultaBio);

            if (configBio.Rows.Count > 0 && configBio.Rows[0]["N_IDBIO"].ToString() == "1")
            {
                string caminhoIntegra = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "integra_IDBIO", "Identifica_IDBIO.exe");
                if (File.Exists(caminhoIntegra))
                {
                    Process.Start(caminhoIntegra);
                }
                else
                {
                    MessageBox.Show("O segundo sistema não foi encontrado.");
                }
            }

            List<string> ips = new List<string>();
            List<string> nomes = new List<string>();
            List<string> portas = new List<string>();

            // Rows with a null IP, name or port are skipped, so the three lists always stay
            // aligned index by index.
            foreach (DataGridViewRow linha in dataGridView1.Rows)
            {
                if (linha.Cells["IP"].Value != null && linha.Cells["EQUIPAMENTO"].Value != null && linha.Cells["Porta"].Value != null)
                {
                    ips.Add(linha.Cells["IP"].Value.ToString());
                    nomes.Add(linha.Cells["EQUIPAMENTO"].Value.ToString());
                    portas.Add(linha.Cells["Porta"].Value.ToString());
                }
            }

            for (int i = 0; i < ips.Count; i++)
            {
                // FormatNumber throws on an IP of more than 12 digits, which stops the loop and
                // skips the remaining devices and the calls after it.
                string ipFormatado = FormatNumber(ips[i]);
                urlDevice = ipFormatado + "/";
                Globais.nomeEquip = nomes[i];
                Globais.portaEquip = portas[i];

                int idEquipamento = Convert.ToInt32(dataGridView1.Rows[i].Cells[0].Value);
                DataTable modeloDT = Banco.RodaScript($"SELECT N_SIDMODELO FROM tb_saveModelo WHERE N_IDEQUIPAMENTO = {idEquipamento}");
                // With no saved model row the model stays 0 and takes the default branch.
                int modelo = 0;
                if (modeloDT.Rows.Count > 0)
                {
                    modelo = Convert.ToInt32(modeloDT.Rows[0]["N_SIDMODELO"]);
                }

                // Models 4 and 5 use the registration method in this file; every other value,
                // including 0, uses the other registration call.
                switch (modelo)
                {
                    case 4:
                    case 5:
                        enviaServidorJallevo();
                        break;
                    default:
                        RegisterServerOnDevice();
                        break;
                }
            }

            StartAccessServer(Globais.serverPort1);
            tb_log.Text += "Servidores iniciados!!\r\n";
            tb_log.Text += $"\r\nIP do Servidor 1: {Globais.ipServer}:{Globais.serverPort1}\r\n";
            // Disabling the button prevents a second click from registering the devices again and
            // calling bc again.
            btn_conectar.Enabled = false;
        }

        /// <summary>
        /// Can run off the UI thread, so every control change is marshalled through Invoke.
        /// </summary>
        public void ExibirFoto(long idRecebido)
        {
            DataTable dadosAluno = Banco.RodaScript($"SELECT N_CPF, T_NOMECOMPLETO FROM tb_aluno WHERE N_IDALUNO = '{idRecebido}'");
            if (dadosAluno.Rows.Count > 0)
            {
                string cpf = dadosAluno.Rows[0]["N_CPF"].ToString();
                string nomeAluno = dadosAluno.Rows[0]["T_NOMECOMPLETO"].ToString();
                // The photo file name combines the id and the CPF, so id 42 with CPF 12345678900
                // looks for DADOS\WEBCAM\42_12345678900.jpg under the current directory.
                string caminhoFoto = Path.Combine(Environment.CurrentDirectory, "DADOS", "WEBCAM", idRecebido.ToString() + "_" + cpf + ".jpg");

                lb_nome.Invoke(new MethodInvoker(() =>
                {
                    lb_nome.Text = "Nome: " + nomeAluno;
                }));

                if (File.Exists(caminhoFoto))
                {
                    try
                    {
                        // Stops the pending reset, so a timer from the previous person cannot
                        // clear this photo early; every path replaces the timer the same way.
                        fotoTimer?.Change(Timeout.Infinite, Timeout.Infinite);
                        using (Image imagemOriginal = Image.FromFile(caminhoFoto))
                        {
                            // The resized bitmap is a separate copy, so it stays valid after the
                            // using block disposes the original and releases the file.
                            Image imagemRedimensionada = RedimensionarImagem(imagemOriginal, pb_Foto.Width, pb_Foto.Height);
                            pb_Foto.Invoke(new MethodInvoker(() =>
                            {
                                pb_Foto.Image = imagemRedimensionada;
                            }));
                        }
                        // Due time 8000 ms with an infinite period makes the timer fire
                        // RemoverFoto once, 8 seconds later.
                        fotoTimer?.Dispose();
                        fotoTimer = new System.Threading.Timer(RemoverFoto, null, 8000, Timeout.Infinite);
                    }
                    catch (Exception)
                    {
                        pb_Foto.Invoke(new MethodInvoker(() =>
                        {
                            pb_Foto.Image = Image.FromFile(defaultImagePath);
                        }));
                        fotoTimer?.Dispose();
                        fotoTimer = new System.Threading.Timer(RemoverFoto, null, 8000, Timeout.Infinite);
                    }
                }
                else
                {
                    pb_Foto.Invoke(new MethodInvoker(() =>
                    {
                        pb_Foto.Image = Image.FromFile(defaultImagePath);
                    }));
                    fotoTimer?.Dispose();
                    fotoTimer = new System.Threading.Timer(RemoverFoto, null, 8000, Timeout.Infinite);
                }
            }
            else
            {
                // Unknown id: shows the placeholder with an empty name and still starts the reset
                // timer.
                pb_Foto.Invoke(new MethodInvoker(() =>
                {
                    pb_Foto.Image = Image.FromFile(defaultImagePath);
                    lb_nome.Text = "Nome:";
                }));
                fotoTimer?.Dispose();
                fotoTimer = new System.Threading.Timer(RemoverFoto, null, 8000, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Timer callback that runs on a thread-pool thread, so it usually takes the Invoke path to
        /// reach the controls.
        /// </summary>
        private void RemoverFoto(object state)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    pb_Foto.Image = Image.FromFile(defaultImagePath);
                    lb_nome.Text = "Nome:";
                }));
                return;
            }

            pb_Foto.Image = Image.FromFile(defaultImagePath);
            lb_nome.Text = "Nome:";
        }

        /// <summary>
        /// Stretches the image to exactly the given size without keeping its aspect ratio; the
        /// caller owns the new bitmap.
        /// </summary>
        private Image RedimensionarImagem(Image imagemOriginal, int largura, int altura)
        {
            Bitmap imagemNova = new Bitmap(largura, altura);
            using (Graphics graficos = Graphics.FromImage(imagemNova))
            {
                graficos.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graficos.DrawImage(imagemOriginal, 0, 0, largura, altura);
            }
            return imagemNova;
        }

        /// <summary>
        /// Runs on the UI thread at the Windows Forms timer's default 100 ms interval, since timer1
        /// sets no Interval.
        /// </summary>
        private void timer1_Tick_1(object sender, EventArgs e)
        {
            lb_relogio.Text = DateTime.Now.ToString();
            if (Globais.textoLog != "")
            {
                // Writes the device IP text before the pending message, then clears both so each
                // message is logged once.
                tb_log.Text += Globais.guardaIPequipamentoMonitor;
                tb_log.Text += Globais.textoLog;
                Globais.textoLog = "";
                Globais.guardaIPequipamentoMonitor = "";
            }
        }

        private void F_MonitorConexao_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing this window ends the whole application, not just this form. Under Mono, Exit
            // closes this form again, so a close that Exit itself started doesn't call it again.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Layout of the controls; timer1 is enabled here, so the log polling starts as soon as the
        /// form exists.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle estiloCabecalhoColunas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCabecalhoLinhas = new DataGridViewCellStyle();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges1 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges2 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges3 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges4 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges5 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges6 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            label1 = new Label();
            label2 = new Label();
            btn_conectar = new Button();
            dataGridView1 = new DataGridView();
            tb_log = new RichTextBox();
            guna2PictureBox1 = new Guna.UI2.WinForms.Guna2PictureBox();
            guna2Panel2 = new Guna.UI2.WinForms.Guna2Panel();
            lb_relogio = new Label();
            guna2Panel3 = new Guna.UI2.WinForms.Guna2Panel();
            relogio = new System.Windows.Forms.Timer(components);
            timer1 = new System.Windows.Forms.Timer(components);
            pb_Foto = new PictureBox();
            lb_nome = new Label();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)guna2PictureBox1).BeginInit();
            guna2Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pb_Foto).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = SystemColors.Control;
            label1.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(88, 15);
            label1.TabIndex = 1;
            label1.Text = "Equipamentos:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = SystemColors.Control;
            label2.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(12, 379);
            label2.Name = "label2";
            label2.Size = new Size(38, 20);
            label2.TabIndex = 3;
            label2.Text = "Log:";
            // 
            // btn_conectar
            // 
            btn_conectar.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btn_conectar.Location = new Point(12, 539);
            btn_conectar.Name = "btn_conectar";
            btn_conectar.Size = new Size(300, 66);
            btn_conectar.TabIndex = 4;
            btn_conectar.Text = "CONECTAR";
            btn_conectar.UseVisualStyleBackColor = true;
            btn_conectar.Click += btn_conectar_Click;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            estiloCabecalhoColunas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoColunas.BackColor = SystemColors.Control;
            estiloCabecalhoColunas.Font = new Font("Segoe UI", 9F);
            estiloCabecalhoColunas.ForeColor = SystemColors.WindowText;
            estiloCabecalhoColunas.SelectionBackColor = SystemColors.Control;
            estiloCabecalhoColunas.SelectionForeColor = SystemColors.WindowText;
            estiloCabecalhoColunas.WrapMode = DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = estiloCabecalhoColunas;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.Location = new Point(12, 27);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            estiloCabecalhoLinhas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoLinhas.BackColor = SystemColors.Control;
            estiloCabecalhoLinhas.Font = new Font("Segoe UI", 9F);
            estiloCabecalhoLinhas.ForeColor = SystemColors.WindowText;
            estiloCabecalhoLinhas.SelectionBackColor = SystemColors.Control;
            estiloCabecalhoLinhas.SelectionForeColor = SystemColors.WindowText;
            estiloCabecalhoLinhas.WrapMode = DataGridViewTriState.True;
            dataGridView1.RowHeadersDefaultCellStyle = estiloCabecalhoLinhas;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(300, 349);
            dataGridView1.TabIndex = 42;
            // 
            // tb_log
            // 
            tb_log.BackColor = Color.FromArgb(29, 33, 37);
            tb_log.BorderStyle = BorderStyle.None;
            tb_log.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold);
            tb_log.ForeColor = SystemColors.Window;
            tb_log.Location = new Point(12, 402);
            tb_log.Name = "tb_log";
            tb_log.ReadOnly = true;
            tb_log.Size = new Size(610, 116);
            tb_log.TabIndex = 46;
            tb_log.Text = "";
            // 
            // guna2PictureBox1
            // 
            guna2PictureBox1.BackgroundImageLayout = ImageLayout.Center;
            guna2PictureBox1.CustomizableEdges = customizableEdges1;
            guna2PictureBox1.FillColor = Color.Transparent;
            guna2PictureBox1.ImageRotate = 0F;
            guna2PictureBox1.Location = new Point(320, 539);
            guna2PictureBox1.Name = "guna2PictureBox1";
            guna2PictureBox1.ShadowDecoration.CustomizableEdges = customizableEdges2;
            guna2PictureBox1.Size = new Size(302, 66);
            guna2PictureBox1.TabIndex = 48;
            guna2PictureBox1.TabStop = false;
            // 
            // guna2Panel2
            // 
            guna2Panel2.BackColor = Color.FromArgb(25, 38, 92);
            guna2Panel2.Controls.Add(lb_relogio);
            guna2Panel2.CustomizableEdges = customizableEdges3;
            guna2Panel2.Dock = DockStyle.Bottom;
            guna2Panel2.Location = new Point(0, 618);
            guna2Panel2.Name = "guna2Panel2";
            guna2Panel2.ShadowDecoration.CustomizableEdges = customizableEdges4;
            guna2Panel2.Size = new Size(632, 30);
            guna2Panel2.TabIndex = 50;
            // 
            // lb_relogio
            // 
            lb_relogio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lb_relogio.AutoSize = true;
            lb_relogio.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            lb_relogio.ForeColor = Color.White;
            lb_relogio.Location = new Point(12, 6);
            lb_relogio.Name = "lb_relogio";
            lb_relogio.Size = new Size(50, 17);
            lb_relogio.TabIndex = 0;
            lb_relogio.Text = "relogio";
            // 
            // guna2Panel3
            // 
            guna2Panel3.BackColor = Color.FromArgb(227, 0, 22);
            guna2Panel3.CustomizableEdges = customizableEdges5;
            guna2Panel3.Dock = DockStyle.Bottom;
            guna2Panel3.Location = new Point(0, 611);
            guna2Panel3.Name = "guna2Panel3";
            guna2Panel3.ShadowDecoration.CustomizableEdges = customizableEdges6;
            guna2Panel3.Size = new Size(632, 7);
            guna2Panel3.TabIndex = 51;
            // 
            // relogio
            // 
            relogio.Enabled = true;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Tick += timer1_Tick_1;
            // 
            // pb_Foto
            // 
            pb_Foto.BackColor = SystemColors.ControlDark;
            pb_Foto.BackgroundImageLayout = ImageLayout.None;
            pb_Foto.Image = Acesso_Jallevo.Properties.Resources.aluno300x300;
            pb_Foto.Location = new Point(320, 27);
            pb_Foto.Name = "pb_Foto";
            pb_Foto.Size = new Size(302, 349);
            pb_Foto.TabIndex = 52;
            pb_Foto.TabStop = false;
            // 
            // lb_nome
            // 
            lb_nome.AutoSize = true;
            lb_nome.BackColor = SystemColors.Control;
            lb_nome.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold);
            lb_nome.ForeColor = Color.Black;
            lb_nome.Location = new Point(320, 379);
            lb_nome.Name = "lb_nome";
            lb_nome.Size = new Size(55, 20);
            lb_nome.TabIndex = 53;
            lb_nome.Text = "Nome:";
            // 
            // F_MonitorConexao
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(632, 648);
            Controls.Add(lb_nome);
            Controls.Add(pb_Foto);
            Controls.Add(guna2Panel3);
            Controls.Add(guna2Panel2);
            Controls.Add(guna2PictureBox1);
            Controls.Add(tb_log);
            Controls.Add(dataGridView1);
            Controls.Add(btn_conectar);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "F_MonitorConexao";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Monitor";
            FormClosing += F_MonitorConexao_FormClosing;
            Load += F_MonitorConexao_Load_1;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)guna2PictureBox1).EndInit();
            guna2Panel2.ResumeLayout(false);
            guna2Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pb_Foto).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        public static string access_answer = "";
        public static string access_card = "";


        static CancellationTokenSource cts = new CancellationTokenSource();

        public static string session = "";

        /// <summary>
        /// Wraps the socket's Begin/EndAccept pair in a Task that completes with the accepted
        /// client socket.
        /// </summary>
        internal static Task<Socket> AcceptAsync(Socket serverListener) =>
        Task.Factory.FromAsync(serverListener.BeginAccept, serverListener.EndAccept, null!);
    }


    
}
