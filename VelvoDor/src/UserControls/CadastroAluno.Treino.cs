/*
 * Partial class of the student registration control that covers the student grid, photo capture,
 * input filtering for names and passwords, sending students to turnstile devices, starting the
 * biometric helper programs, and the training-portal tasks: removing students, registering and
 * removing teachers, and e-mailing portal links. Student data goes from the main database query in
 * updateDGV into the grid, then from grid cells into the shared recebe* fields, and from those
 * into one request per device for each student. The training-portal handlers read the company id
 * from the first tb_empresa row of Banco and use it to scope their queries on BancoTreino. Other
 * shared state lives in Globais: the local server address, the id and CPF used for equipment and
 * photo files, the selected teacher id, and the mail settings.
 */
using ApiControlId;
using Guna.UI2.WinForms;
using Guna.UI2.WinForms.Suite;
using Newtonsoft.Json;
using VelvoDor.Forms;
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Mail;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VelvoDor.UserControls
{
    public partial class CadastroAluno : UserControl
    {
        /// <summary>
        /// Doubles every backslash and every single quote so the value can sit inside a quoted SQL
        /// literal. For example, O'Neil becomes O''Neil. A null input returns null because of the
        /// ?. operator.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor?.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Reloads the student grid from tb_aluno, using only rows with N_TIPO = 1. The column
        /// order of this SELECT is a contract: btn_enviarTodos_Click reads cells 0 (ID), 1 (Aluno),
        /// 2 (CPF) and 13 (Senha) by index. Adding or moving a column before Senha would send the
        /// wrong value as the password.
        /// </summary>
        private void updateDGV()
        {
            dataGridView1.ClearSelection();

            // strftime turns the stored inscription and due dates into dd/mm/yyyy text for
            // display, so those two grid columns hold strings, not dates.
            string pesquisa = "SELECT N_IDALUNO as 'ID', T_NOMECOMPLETO as 'Aluno', N_CPF as 'CPF', D_NASCIMENTO as 'Nascimento', N_CELULAR as 'Celular', N_TELEFONE as 'Telefone', T_ENDEREÇO as 'Endereço', T_COMPLEMENTO as 'Complemento', N_CEP as 'CEP', T_CIDADE as 'Cidade', N_MENSALIDADE as 'Mensalidade', strftime('%d/%m/%Y',D_INSCRIÇAO) as 'Inscrição', strftime('%d/%m/%Y',D_VENCIMENTO) as 'Vencimento', N_SENHA as 'Senha', N_IDHORARIO as 'Horario', T_OBSERVACAO as 'Observação', T_EMAIL as 'E-mail' FROM tb_aluno WHERE N_TIPO = 1";
            this.dataGridView1.DataSource = Banco.RodaScript(pesquisa);
        }
        private void btn_gerarQrCode_Click(object sender, EventArgs e)
        {
            var formQrCode = new F_QRcode();
            formQrCode.ShowDialog();
        }
        /// <summary>
        /// The Bitmap constructor draws the loaded image into a new bitmap sized to the picture
        /// box. The image shown is therefore a separate copy, and the file stream can close at the
        /// end of the using block without affecting it.
        /// </summary>
        public void AtualizarFoto(string caminhoDaFoto)
        {
            using (FileStream stream = new FileStream(caminhoDaFoto, FileMode.Open, FileAccess.Read))
            {
                var fotoRedimensionada = new Bitmap(Image.FromStream(stream), pb_Foto.Width, pb_Foto.Height);
                pb_Foto.Image = fotoRedimensionada;
            }
        }

        /// <summary>
        /// ShowDialog blocks until the equipment selection form closes. Only after that is the CPF
        /// box text stored in Globais.cpfAlunoCadastroEquip, and it is stored with its punctuation.
        /// </summary>
        private void AbrirFormularioSelecionarEquipamento()
        {
            var formSelecionarEquipamento = new F_selecionarEquipamento(this);
            formSelecionarEquipamento.ShowDialog();
            Globais.cpfAlunoCadastroEquip = CPF.Text;
        }

        private void btn_cadastroEquip_Click(object sender, EventArgs e)
        {
            AbrirFormularioSelecionarEquipamento();
        }

        /// <summary>
        /// Backspace and other control characters still get through, so the user can edit. Every
        /// other non-digit keystroke is swallowed.
        /// </summary>
        private void tb_senha_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Permitir apenas números e teclas de controle
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts only ASCII letters. Accented letters such as 'ç' or 'ã' count as not letters
        /// here, so names that contain them are rejected.
        /// </summary>
        private bool IsLetterEnglish(char c)
        {
            return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
        }

        /// <summary>
        /// Returns true as soon as any character is neither an ASCII letter nor a space. An empty
        /// string returns false. For example, "Ana Maria" gives false and "João" gives true.
        /// </summary>
        private bool ContemCaracteresNaoPermitidos(string text)
        {
            foreach (char c in text)
            {
                if (!IsLetterEnglish(c) && c != ' ')
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Shared KeyPress filter: blocks any key that is not an ASCII letter, a space or a control
        /// key such as Backspace.
        /// </summary>
        private void PermitirApenasLetrasEespaco(object sender, KeyPressEventArgs e)
        {
            if (!IsLetterEnglish(e.KeyChar) && e.KeyChar != ' ' && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void nomeCompleto_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitirApenasLetrasEespaco(sender, e);
        }

        /// <summary>
        /// TextChanged also catches text that never went through KeyPress, such as pasted text. The
        /// whole field is cleared, not just the bad characters. Setting Text to "" fires this
        /// handler again, but an empty string passes the check, so no loop follows.
        /// </summary>
        private void nomeCompleto_TextChanged(object sender, EventArgs e)
        {
            if (ContemCaracteresNaoPermitidos(nomeCompleto.Text))
            {
                nomeCompleto.Text = "";
                MessageBox.Show("Não é permitido o uso de caracteres especiais.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sends a Right arrow keystroke to the focused picker after each value change, so editing
        /// moves on to the next part of the date. The two handlers below do the same for their
        /// pickers.
        /// </summary>
        private void dateTimePicker3_ValueChanged(object sender, EventArgs e)
        {
            SendKeys.Send("{Right}");
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            SendKeys.Send("{Right}");
        }

        private void dateTimePicker2_ValueChanged_1(object sender, EventArgs e)
        {
            SendKeys.Send("{Right}");
        }

        #region Cadastrar aluno na catraca

        /// <summary>
        /// Sends the student currently held in recebeID, recebeNome, recebeCPF and the hash fields
        /// to every device in the list. The device model picks which protocol is used.
        /// </summary>
        private void EnviarTodosAlunosParaCatraca()
        {
            var listaIPs = ObterListaIPs();

            foreach (var ipInfo in listaIPs)
            {
                // Each list entry is expected as "address|equipment name". The name is used only
                // for log and error messages.
                var splitInfo = ipInfo.Split('|');
                string ip = splitInfo[0];
                string nomeEquipErro = splitInfo[1];

                // A device with no equipment or model row is logged as an error and skipped
                if (!ObterModelo(ip, nomeEquipErro, out int nsidModelo))
                    continue;

                // Models 4 and 5 use the JSON-over-port-8056 route. Every other value, including
                // 1, 2, 3, 6, 7 and any unknown number, falls into the shared default section and
                // uses the create_objects route.
                switch (nsidModelo)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 6:
                    case 7:
                    default:
                        EnviarTodosParaControlID(ip, nomeEquipErro);
                        break;
                    case 4:
                    case 5:
                        EnviarTodosParaJallevo(ip, nomeEquipErro);
                        break;
                }
            }
        }

        #region ControlId

        /// <summary>
        /// Logs in first, then posts the user object with the session field, and writes progress
        /// lines to tb_logEnvio. Any exception, whether from login or from sending, is passed to
        /// RegistrarErro with the equipment name, and the loop in the caller moves on to the next
        /// device.
        /// </summary>
        private void EnviarTodosParaControlID(string urlDevice, string nomeEquipErro)
        {
            try
            {
                RealizarLogin(urlDevice, nomeEquipErro);
                tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Enviando aluno para equipamento: {nomeEquipErro}";
                // The JSON is built by concatenation: id is written as a bare number, while
                // registration, name, password and salt are quoted strings. The password field
                // carries recebeHash, not the plain password.
                var objectUser = "{\"object\":\"users\",\"values\":[{\"id\":" + recebeID + ",\"registration\":\"" + recebeID + "\",\"name\":\"" + recebeNome + "\",\"password\":\"" + recebeHash + "\",\"salt\":\"" + recebeSalt + "\"}]}";
                ApiControlId.WebJson.Send(("http://" + urlDevice) + "create_objects", objectUser, session);
                tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Cadastrado com sucesso no equipamento: {nomeEquipErro}\r\n";
            }
            catch (Exception ex)
            {
                RegistrarErro(ex, nomeEquipErro);
            }
        }

        #endregion

        #region Jallevo

        /// <summary>
        /// async void: the caller does not wait, so the send loop keeps going while this request is
        /// in flight. Success shows a message box for each device and student. Failures go only to
        /// the console, not to tb_logEnvio.
        /// </summary>
        private async void EnviarTodosParaJallevo(string urlDevice, string nomeEquipErro)
        {
                using (HttpClient client = new HttpClient())
                {
                    client.BaseAddress = new Uri($"http://{urlDevice.Replace("/", "")}:8056/");
                    client.DefaultRequestHeaders.Add("Accept", "application/json");

                    // The anonymous object is built before the first await, so it captures the
                    // student's values before btn_enviarTodos_Click clears or overwrites the
                    // shared fields. Its property names become the JSON keys sent to the device.
                    var alunoData = new
                    {
                        IDALUNO = recebeID,
                        T_NOMECOMPLETO = recebeNome,
                        N_CPF = recebeCPF,
                    };

                    string json = JsonConvert.SerializeObject(alunoData);
                    HttpContent content = new StringContent(json, Encoding.UTF8, "application/json");

                    try
                    {
                        HttpResponseMessage response = await client.PostAsync("adicionar_usuario", content);

                        if (response.IsSuccessStatusCode)
                        {
                            MessageBox.Show("Dados do aluno enviados com sucesso!");
                        }
                        else
                        {
                            Console.WriteLine($"Erro ao enviar dados: {response.StatusCode}");
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"Erro: {ex.Message}");
                    }
                }
        }

        #endregion

        /// <summary>
        /// Processes the grid one row at a time. Each row's values are loaded into the shared
        /// recebe* fields, sent to all devices, and then cleared before the next row. The order
        /// matters because the senders read those fields rather than taking parameters.
        /// </summary>
        private void btn_enviarTodos_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++) // Itera sobre todas as linhas
            {
                // Preenche as variáveis do aluno atual
                recebeID = dataGridView1.Rows[i].Cells[0].Value?.ToString();
                recebeNome = dataGridView1.Rows[i].Cells[1].Value?.ToString();
                recebeCPF = dataGridView1.Rows[i].Cells[2].Value?.ToString();
                // Cell 13 is the Senha column in updateDGV's SELECT, and criaHashSenha must run
                // after it is filled because the device request uses recebeHash and recebeSalt.
                recebeSenha = dataGridView1.Rows[i].Cells[13].Value?.ToString();
                criaHashSenha();

                // Faz o envio para o aluno atual
                EnviarTodosAlunosParaCatraca();

                // Limpa as variáveis
                recebeID = "";
                recebeNome = "";
                recebeCPF = "";
                recebeSenha = "";
            }
        }
        #endregion

        // No Linux a conexão a uma porta ainda fechada é recusada na hora: espera o programa auxiliar abrir a sua porta (até 10 s)
        private static async Task AguardarPorta(int porta)
        {
            // At most 100 attempts with a 100 ms pause after each refused connection, so about 10
            // seconds plus connect time. If every attempt fails, the method returns without an
            // error and the caller goes on anyway.
            for (int tentativa = 0; tentativa < 100; tentativa++)
            {
                try
                {
                    using (TcpClient cliente = new TcpClient())
                    {
                        // A successful connect is only a probe: the client is disposed right away
                        // and the method returns.
                        await cliente.ConnectAsync(Globais.ipServer, porta);
                        return;
                    }
                }
                catch (SocketException)
                {
                    await Task.Delay(100);
                }
            }
        }

        /// <summary>
        /// Runs the biometric enrolment sequence: find the local IPv4 address, ask the service on
        /// port 8056 to cancel identification, start the enrolment helper and wait for its port
        /// 8057, post the user id to it, then start the identification helper.
        /// </summary>
        private async void btn_iniciaLeitorMesa_Click(object sender, EventArgs e)
        {
            // The loop keeps overwriting Globais.ipServer, so when the host has several IPv4
            // addresses the last one listed wins. That address is used for every URL below.
            foreach (var ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                    Globais.ipServer = ip.ToString();
            }
            var cancelaEnvioUrl = $"http://{Globais.ipServer}:8056/cancelaIdentificacao";

            try
            {
                using (HttpClient clientCancelar = new HttpClient())
                {
                    // Errors here are ignored, so the sequence continues even when nothing is
                    // listening on 8056.
                    await clientCancelar.PostAsync(cancelaEnvioUrl, null);
                }
            }
            catch (Exception ex)
            {

            }

            // Caminho completo para o programa .exe
            string caminhoExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "integra_IDBIO", "Cadastra_IDBIO.exe");

            // Verifica se o arquivo existe
            if (File.Exists(caminhoExe))
            {
                // Inicia o programa .exe
                Process.Start(caminhoExe);
                // Waits only when the helper was started. If the file is missing, the message
                // below appears and the id is still posted to 8057.
                await AguardarPorta(8057);
            }
            else
            {
                MessageBox.Show("O segundo sistema não foi encontrado.");
            }
            // An id that does not parse as a long ends the handler here, before the identification
            // helper is started.
            if (!long.TryParse(tb_id.Text, out long userId))
            {
                MessageBox.Show("ID Inválido");
                return;
            }

            // The body is built by hand as {"userId": N}. For example, id 42 gives { "userId": 42
            // }.
            var content = new StringContent($"{{ \"userId\": {userId} }}", Encoding.UTF8, "application/json");
            var url = $"http://{Globais.ipServer}:8057/cadastraBio";

            try
            {
                using (HttpClient clientEnviaId = new HttpClient())
                {
                    var resposta = await clientEnviaId.PostAsync(url, content);
                    // A non-success status shows nothing, and network errors are ignored by the
                    // catch below. Either way, the identification helper is still started.
                    if (resposta.IsSuccessStatusCode)
                    {
                        MessageBox.Show("ID cadastrado com sucesso!");
                    }
                }
            }
            catch (Exception ex)
            {

            }

            // Caminho completo para o programa .exe
            string caminhoExeIdentifica = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "integra_IDBIO", "Identifica_IDBIO.exe");

            // Verifica se o arquivo existe
            if (File.Exists(caminhoExeIdentifica))
            {
                // Inicia o programa .exe
                Process.Start(caminhoExeIdentifica);
            }
            else
            {
                MessageBox.Show("O segundo sistema não foi encontrado.");
            }
        }

        /// <summary>
        /// Lets the user pick a JPEG, copies it into the salvaFoto folder under a name built from
        /// the student id and CPF, and shows it in pb_Foto.
        /// </summary>
        private void btn_buscarNoPC_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Image Files|*.jpg;*.jpeg";
            ofd.Title = "Select an Image";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The globals are set before the copy and stay set even if the copy fails.
                    Globais.idAlunoCadastroEquip = tb_id.Text;
                    // Dots and dashes are removed from the CPF, so "123.456.789-01" becomes
                    // "12345678901". The file name is then id_digits.jpg.
                    Globais.cpfAlunoCadastroEquip = CPF.Text.Replace(".", "").Replace("-", "");
                    string selectedPath = ofd.FileName;

                    // Salvar a imagem selecionada na pasta específica
                    string destinationPath = Path.Combine(salvaFoto, Globais.idAlunoCadastroEquip + "_" + Globais.cpfAlunoCadastroEquip + ".jpg");
                    // overwrite is true, so choosing a new photo replaces the earlier file for the
                    // same id and CPF.
                    File.Copy(selectedPath, destinationPath, true);

                    // Exibir a imagem no PictureBox
                    using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(destinationPath)))
                    {
                        // The file is read fully into memory first, so the copied JPEG is not kept
                        // open while it is displayed.
                        pb_Foto.SizeMode = PictureBoxSizeMode.StretchImage;
                        // A copy, so the picture does not need the stream after the block
                        using (Image lida = Image.FromStream(stream))
                            pb_Foto.Image = new Bitmap(lida);
                    }

                    MessageBox.Show("Imagem salva com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Ocorreu um erro ao salvar a imagem: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #region Sistema de treino

        /// <summary>
        /// Removes one student from the training database, scoped to the company id read from
        /// Banco.
        /// </summary>
        private void btn_excluirAlunoTreino_Click(object sender, EventArgs e)
        {
            DataTable idEmpresaTable = Banco.RodaScript("SELECT N_IDEMPRESA FROM tb_empresa LIMIT 1");
            if (idEmpresaTable.Rows.Count > 0)
            {
                var idEmpresa = idEmpresaTable.Rows[0]["N_IDEMPRESA"].ToString();

                // The id check runs only after the company lookup has succeeded. With no company
                // row, the message below is shown instead.
                if (string.IsNullOrWhiteSpace(tb_idExcluirAlunoTreino.Text))
                {
                    MessageBox.Show("Por favor, digite um ID válido!");
                    return;
                }

                DialogResult resultado = MessageBox.Show("Tem certeza que deseja excluir o aluno com ID " + tb_idExcluirAlunoTreino.Text + "?",
                                                         "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (resultado == DialogResult.Yes)
                {
                    try
                    {
                        // The same id and company filter is applied to four tables in turn. Each
                        // statement runs separately, so if one throws, the deletes before it
                        // remain and the catch shows the error.
                        string id = tb_idExcluirAlunoTreino.Text;

                        // Deletar na tabela tb_aluno
                        BancoTreino.RodaScript($"DELETE FROM tb_aluno WHERE N_IDALUNO = '{EscaparSql(id)}' AND N_IDEMPRESA = '{idEmpresa}'");

                        // Deletar na tabela tb_loginAluno
                        BancoTreino.RodaScript($"DELETE FROM tb_loginAluno WHERE N_IDUSUARIO = '{EscaparSql(id)}' AND N_IDEMPRESA = '{idEmpresa}'");

                        // Deletar na tabela tb_treinoAluno
                        BancoTreino.RodaScript($"DELETE FROM tb_treinoAluno WHERE N_IDALUNO = '{EscaparSql(id)}' AND N_IDEMPRESA = '{idEmpresa}'");

                        // Deletar na tabela tb_observacaoTreino
                        BancoTreino.RodaScript($"DELETE FROM tb_observacaoTreino WHERE N_IDALUNO = '{EscaparSql(id)}' AND N_IDEMPRESA = '{idEmpresa}'");

                        MessageBox.Show("Aluno com ID " + id + " excluído com sucesso!");
                        tb_idExcluirAlunoTreino.Text = "";

                        // Refreshes the training grid and the student count after the deletes.
                        atualizaTreino();
                        contaAluno();
                    }
                    catch
                    {
                        MessageBox.Show("Erro ao deletar aluno!");
                    }
                }
            }
            else
            {
                MessageBox.Show("Nenhuma empresa encontrada.");
            }
        }

        /// <summary>
        /// Looks up the student's e-mail in the main database using the id in
        /// tb_idExcluirAlunoTreino. That id is filled by double-clicking the training grid, or
        /// typed by hand.
        /// </summary>
        private void btn_enviarLink_Click(object sender, EventArgs e)
        {
            // Buscar e-mail do aluno no banco de dados
            var query = $"SELECT T_EMAIL FROM tb_aluno WHERE N_IDALUNO = '{EscaparSql(tb_idExcluirAlunoTreino.Text)}'";
            DataTable result = Banco.RodaScript(query);

            // Verificar se e-mail foi encontrado
            if (result.Rows.Count == 0)
            {
                MessageBox.Show("E-mail não encontrado para o aluno informado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A NULL e-mail column becomes an empty string through ToString, so the IsNullOrEmpty
            // check below also covers missing values.
            string emailAluno = result.Rows[0]["T_EMAIL"].ToString();

            if (string.IsNullOrEmpty(emailAluno))
            {
                MessageBox.Show("O aluno não possui um e-mail cadastrado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Confirmar o envio do e-mail
            var resultado = MessageBox.Show($"O e-mail do aluno é: {emailAluno}\n\nDeseja enviar o e-mail?", "Confirmar E-mail", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (resultado != DialogResult.Yes)
            {
                return;
            }

            // Port 587 with EnableSsl means STARTTLS. The using declarations dispose the client
            // and the message when the try block ends, including after an exception.
            try
            {
                // Configuração do SMTP para enviar e-mail
                using SmtpClient smtpClient = new SmtpClient(Globais.servidorEmail)
                {
                    Port = 587,
                    Credentials = new NetworkCredential(Globais.emailAluno, Globais.senhaEmail),
                    EnableSsl = true,
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    UseDefaultCredentials = false
                };

                // Corpo do e-mail HTML com a imagem embutida
                using MailMessage mailMessage = new MailMessage
                {
                    From = new MailAddress(Globais.emailAluno),
                    Subject = "Link de acesso ao portal de treinos do aluno - JALLEVO",
                    IsBodyHtml = true, // Habilitar formatação HTML
                    Body = $@"
                            <html>
                                <head>
                                    <style>
                                        body {{ 
                                            font-family: 'Arial', sans-serif; 
                                            font-size: 18px; 
                                            color: #333;
                                            background-color: #f4f4f4; 
                                            text-align: center;
                                            padding: 40px;
                                        }}
                                        .container {{
                                            background: white;
                                            padding: 20px;
                                            border-radius: 10px;
                                            box-shadow: 0px 4px 10px rgba(0, 0, 0, 0.1);
                                            max-width: 600px;
                                            margin: auto;
                                        }}
                                        .header img {{
                                            max-width: 100%;
                                            height: auto;
                                        }}
                                        h1 {{
                                            font-size: 24px;
                                            color: #001f4d;
                                            margin-bottom: 10px;
                                            margin-top:10px;
                                        }}
                                        p {{
                                            font-size: 18px;
                                            margin-bottom: 20px;
                                        }}
                                        .button {{
                                            display: inline-block;
                                            background: #007bff;
                                            color: white;
                                            padding: 10px 20px;
                                            font-size: 20px;
                                            text-decoration: none;
                                            border-radius: 5px;
                                            margin-bottom: 10px;
                                        }}
                                        .button:hover {{
                                            background: #0056b3;
                                        }}
                                    </style>
                                </head>
                                <body>
                                    <div class='container'>
                                        <!-- Imagem de Cabeçalho -->
                                        <div class='header'>
                                            <img src='cid:logoHeader' alt='Logo'>
                                        </div>

                                        <h1>Link de Acesso</h1>
                                        <p>Este é o link de acesso para o nosso portal de treinos dos alunos - JALLEVO:</p>

                                        <a href='https://students.example' class='button'>Acessar Portal do Aluno</a>

                                        <p>Caso não consiga acesso pelo botão acima basta acessar o link: https://students.example</p>
                                    </div>
                                </body>
                            </html>"
                };

                // Adiciona o e-mail do aluno na lista de destinatários
                mailMessage.To.Add(emailAluno);

                // Adicionando imagem embutida no corpo do e-mail usando "cid:logoHeader"
                Attachment inline = new Attachment(AppDomain.CurrentDomain.BaseDirectory + @"DADOS\IMG\logojallevo300x80.png");
                // Must match the cid:logoHeader reference in the HTML body, or the logo appears as
                // a plain attachment instead of inside the message.
                inline.ContentId = "logoHeader";  // ID que será referenciado no HTML
                inline.ContentDisposition.Inline = true;  // Define que a imagem será embutida no corpo do e-mail
                inline.ContentDisposition.DispositionType = "inline";
                mailMessage.Attachments.Add(inline);  // Anexar a imagem embutida no e-mail

                // Enviar e-mail
                smtpClient.Send(mailMessage);
                MessageBox.Show("E-mail enviado com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao enviar e-mail: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs a query on every keystroke and lists training students whose name contains the
        /// typed text. An empty box matches all students of the company. The selected id is
        /// cleared, so a stale id is not used for delete or e-mail.
        /// </summary>
        private void tb_buscaAlunoTreino_TextChanged(object sender, EventArgs e)
        {
            DataTable idEmpresaTable = Banco.RodaScript("SELECT N_IDEMPRESA FROM tb_empresa LIMIT 1");
            if (idEmpresaTable.Rows.Count > 0)
            {
                var idEmpresa = idEmpresaTable.Rows[0]["N_IDEMPRESA"].ToString();
                tb_idExcluirAlunoTreino.Text = string.Empty;
                string nomeAluno = tb_buscaAlunoTreino.Text;

                // Atualiza a consulta para incluir o filtro por N_IDEMPRESA
                string checar = $"SELECT N_IDALUNO as 'ID', T_NOMEALUNO as 'Aluno' FROM tb_aluno WHERE T_NOMEALUNO LIKE '%{EscaparSql(nomeAluno)}%' AND N_IDEMPRESA = '{idEmpresa}'";
                dgv_treino.DataSource = BancoTreino.RodaScript(checar);
            }
            else
            {
                MessageBox.Show("Nenhuma empresa encontrada.");
            }
        }

        /// <summary>
        /// Clearing tb_buscaAlunoTreino fires its TextChanged handler, which already runs a search.
        /// The query below then reloads the full list and sets the column widths.
        /// </summary>
        private void btn_limparTreino_Click(object sender, EventArgs e)
        {
            tb_idExcluirAlunoTreino.Text = string.Empty;
            tb_buscaAlunoTreino.Text = string.Empty;

            // Busca o idEmpresa da tabela tb_empresa
            DataTable idEmpresaTable = Banco.RodaScript("SELECT N_IDEMPRESA FROM tb_empresa LIMIT 1");
            if (idEmpresaTable.Rows.Count > 0)
            {
                var idEmpresa = idEmpresaTable.Rows[0]["N_IDEMPRESA"].ToString();

                // Busca os alunos relacionados à empresa
                DataTable result = BancoTreino.RodaScript($"SELECT N_IDALUNO as 'ID', T_NOMEALUNO as 'Aluno' FROM tb_aluno WHERE N_IDEMPRESA = '{idEmpresa}'");

                // Column widths are set only when rows came back, because the columns exist only
                // after a non-empty table is bound.
                if (result.Rows.Count > 0)
                {
                    dgv_treino.DataSource = result;
                    dgv_treino.Columns[0].Width = 80;
                    dgv_treino.Columns[1].Width = 322;
                }
                else
                {
                    MessageBox.Show("Nenhum aluno encontrado para esta empresa.");
                    dgv_treino.DataSource = null; // Limpa o DataSource se não houver resultados
                }
            }
            else
            {
                MessageBox.Show("Nenhuma empresa encontrada.");
            }
        }

        /// <summary>
        /// Reads the first selected row rather than e.RowIndex, so it depends on a row being
        /// selected when the cell is double-clicked.
        /// </summary>
        private void dgv_treino_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            tb_idExcluirAlunoTreino.Text = dgv_treino.SelectedRows[0].Cells[0].Value.ToString();
        }

        /// <summary>
        /// Registers a teacher in the training database, using the CPF digits as both login name
        /// and CPF.
        /// </summary>
        private void btn_cadastrarProfessor_Click(object sender, EventArgs e)
        {
            // Recuperar valores dos campos
            string cpfProfessor = mtb_cpfProfessor.Text.Replace(".", "").Replace("-", "");
            string nomeProfessor = tb_nomeProfessor.Text.Trim();
            // cpf is always equal to cpfProfessor, so checking both of them for emptiness and
            // duplicates tests the same value twice.
            string cpf = cpfProfessor; // Inicialmente igual ao cpfProfessor
            string email = tb_emailProfessor.Text.Trim();

            // Validação de campos vazios
            if (string.IsNullOrEmpty(cpfProfessor) || string.IsNullOrEmpty(nomeProfessor) || string.IsNullOrEmpty(cpf) || string.IsNullOrEmpty(email))
            {
                MessageBox.Show("Todos os campos devem ser preenchidos.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Validar se T_USUARIO, T_CPF ou T_NOMEPROFESSOR já existem na tabela tb_login
            DataTable existeUsuario = BancoTreino.RodaScript($@"
            SELECT COUNT(*) AS Total FROM tb_login 
            WHERE T_USUARIO = '{EscaparSql(cpfProfessor)}' 
               OR T_CPF = '{EscaparSql(cpf)}' 
               OR T_NOMEPROFESSOR = '{EscaparSql(nomeProfessor)}'");

            // Any match on login, CPF or full name blocks the insert.
            if (existeUsuario.Rows.Count > 0 && Convert.ToInt32(existeUsuario.Rows[0]["Total"]) > 0)
            {
                MessageBox.Show("CPF ou Nome do Professor já cadastrado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Gerar ID sequencial
            DataTable consulta = BancoTreino.RodaScript("SELECT MAX(N_IDUSUARIO) AS UltimoID FROM tb_login");
            int id = 1; // Inicializa com 1 caso a tabela esteja vazia
            if (consulta.Rows.Count > 0 && consulta.Rows[0]["UltimoID"] != DBNull.Value)
            {
                id = Convert.ToInt32(consulta.Rows[0]["UltimoID"]) + 1;
            }

            // Busca o idEmpresa da tabela tb_empresa
            DataTable idEmpresaTable = Banco.RodaScript("SELECT N_IDEMPRESA FROM tb_empresa LIMIT 1");
            if (idEmpresaTable.Rows.Count > 0)
            {
                var idEmpresa = idEmpresaTable.Rows[0]["N_IDEMPRESA"].ToString();
                // The new teacher is inserted with N_NIVEL 1 and the company id from Banco.
                BancoTreino.RodaScript($@"
        INSERT INTO tb_login (N_IDUSUARIO, T_USUARIO, T_NOMEPROFESSOR, T_CPF, T_EMAIL, N_NIVEL, N_IDEMPRESA) 
        VALUES ({id}, 
                '{EscaparSql(cpfProfessor)}', 
                '{EscaparSql(nomeProfessor)}', 
                '{EscaparSql(cpf)}', 
                '{EscaparSql(email)}', 
                1, 
                '{idEmpresa}')");

                MessageBox.Show("Professor cadastrado com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Limpar campos do formulário e retornar o foco
                mtb_cpfProfessor.Clear();
                tb_nomeProfessor.Clear();
                tb_emailProfessor.Clear();
                mtb_cpfProfessor.Focus();

                atualizaProfessor();
            }
            else
            {
                MessageBox.Show("Nenhuma empresa encontrada.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Cells 0, 1, 2 and 4 fill the id, CPF, name and e-mail. Cell 3 is not read. The id goes
        /// into Globais.idProfessor, which btn_excluirProfessor_Click uses for the delete.
        /// </summary>
        private void dgv_professor_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Globais.idProfessor = dgv_professor.SelectedRows[0].Cells[0].Value.ToString();
            mtb_cpfProfessor.Text = dgv_professor.SelectedRows[0].Cells[1].Value.ToString();
            tb_nomeProfessor.Text = dgv_professor.SelectedRows[0].Cells[2].Value.ToString();
            tb_emailProfessor.Text = dgv_professor.SelectedRows[0].Cells[4].Value.ToString();
        }

        private void btn_excluirProfessor_Click(object sender, EventArgs e)
        {
            DataTable idEmpresaTable = Banco.RodaScript("SELECT N_IDEMPRESA FROM tb_empresa LIMIT 1");
            if (idEmpresaTable.Rows.Count > 0)
            {
                var idEmpresa = idEmpresaTable.Rows[0]["N_IDEMPRESA"].ToString();
                var confirmacao = MessageBox.Show("Tem certeza que deseja excluir este professor?", "Confirmação",
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (confirmacao == DialogResult.Yes)
                {
                    // Deletes the teacher whose id was last picked by double-clicking
                    // dgv_professor, limited to the current company.
                    BancoTreino.RodaScript($"DELETE FROM tb_login WHERE N_IDUSUARIO = '{Globais.idProfessor}' AND N_IDEMPRESA = '{idEmpresa}'");
                    MessageBox.Show("Professor deletado com sucesso!");
                    mtb_cpfProfessor.Clear();
                    tb_nomeProfessor.Clear();
                    tb_emailProfessor.Clear();

                    atualizaProfessor();
                }
            }
            else
            {
                MessageBox.Show("Nenhuma empresa encontrada.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Looks up the teacher's e-mail in tb_login using the CPF box text exactly as it appears,
        /// then sends the teachers' portal link. The sending account and mail server are the same
        /// ones used for student e-mails.
        /// </summary>
        private void btn_enviarLinkProfessor_Click(object sender, EventArgs e)
        {
            // Buscar e-mail do professor no banco de dados
            var query = $"SELECT T_EMAIL FROM tb_login WHERE T_CPF = '{EscaparSql(mtb_cpfProfessor.Text)}'";
            DataTable result = BancoTreino.RodaScript(query);

            // Verificar se e-mail foi encontrado
            if (result.Rows.Count == 0)
            {
                MessageBox.Show("E-mail não encontrado para o aluno informado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A NULL column becomes an empty string through ToString, so the check below also
            // covers a teacher saved without an e-mail.
            string emailProfessor = result.Rows[0]["T_EMAIL"].ToString();

            if (string.IsNullOrEmpty(emailProfessor))
            {
                MessageBox.Show("O aluno não possui um e-mail cadastrado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Confirmar o envio do e-mail
            var resultado = MessageBox.Show($"O e-mail do aluno é: {emailProfessor}\n\nDeseja enviar o e-mail?", "Confirmar E-mail", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (resultado != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // Configuração do SMTP para enviar e-mail
                using SmtpClient smtpClient = new SmtpClient(Globais.servidorEmail)
                {
                    Port = 587,
                    Credentials = new NetworkCredential(Globais.emailAluno, Globais.senhaEmail),
                    EnableSsl = true,
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    UseDefaultCredentials = false
                };

                // Corpo do e-mail HTML com a imagem embutida
                using MailMessage mailMessage = new MailMessage
                {
                    From = new MailAddress(Globais.emailAluno),
                    Subject = "Link de acesso ao portal de treinos do professor - JALLEVO",
                    IsBodyHtml = true, // Habilitar formatação HTML
                    Body = $@"
                            <html>
                                <head>
                                    <style>
                                        body {{ 
                                            font-family: 'Arial', sans-serif; 
                                            font-size: 18px; 
                                            color: #333;
                                            background-color: #f4f4f4; 
                                            text-align: center;
                                            padding: 40px;
                                        }}
                                        .container {{
                                            background: white;
                                            padding: 20px;
                                            border-radius: 10px;
                                            box-shadow: 0px 4px 10px rgba(0, 0, 0, 0.1);
                                            max-width: 600px;
                                            margin: auto;
                                        }}
                                        .header img {{
                                            max-width: 100%;
                                            height: auto;
                                        }}
                                        h1 {{
                                            font-size: 24px;
                                            color: #001f4d;
                                            margin-bottom: 10px;
                                            margin-top:10px;
                                        }}
                                        p {{
                                            font-size: 18px;
                                            margin-bottom: 20px;
                                        }}
                                        .button {{
                                            display: inline-block;
                                            background: #007bff;
                                            color: white;
                                            padding: 10px 20px;
                                            font-size: 20px;
                                            text-decoration: none;
                                            border-radius: 5px;
                                            margin-bottom: 10px;
                                        }}
                                        .button:hover {{
                                            background: #0056b3;
                                        }}
                                    </style>
                                </head>
                                <body>
                                    <div class='container'>
                                        <!-- Imagem de Cabeçalho -->
                                        <div class='header'>
                                            <img src='cid:logoHeader' alt='Logo'>
                                        </div>

                                        <h1>Link de Acesso</h1>
                                        <p>Este é o link de acesso para o nosso portal de treinos dos professores - JALLEVO:</p>

                                        <a href='https://teachers.example' class='button'>Acessar Portal do Professor</a>

                                        <p>Caso não consiga acesso pelo botão acima basta acessar o link: https://teachers.example</p>
                                    </div>
                                </body>
                            </html>"
                };

                // Adiciona o e-mail do professor na lista de destinatários
                mailMessage.To.Add(emailProfessor);

                // Adicionando imagem embutida no corpo do e-mail usando "cid:logoHeader"
                Attachment inline = new Attachment(AppDomain.CurrentDomain.BaseDirectory + @"DADOS\IMG\logojallevo300x80.png");
                // Must match the cid:logoHeader reference in the HTML body so the logo is shown
                // inside the message.
                inline.ContentId = "logoHeader";  // ID que será referenciado no HTML
                inline.ContentDisposition.Inline = true;  // Define que a imagem será embutida no corpo do e-mail
                inline.ContentDisposition.DispositionType = "inline";
                mailMessage.Attachments.Add(inline);  // Anexar a imagem embutida no e-mail

                // Enviar e-mail
                smtpClient.Send(mailMessage);
                MessageBox.Show("E-mail enviado com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao enviar e-mail: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
