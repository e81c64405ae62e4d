/*
 * Shared helpers of the student control: the webcam photo folder, the conversion of a stored
 * numeric address back to dotted form, a combo item type, and an async query-string send of the
 * current student that logs its outcome to tb_logEnvio.
 */
using System;
using System.Windows.Forms;
using Guna.UI2.WinForms;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;

namespace VelvoDor.UserControls
{
    public partial class CadastroAluno : UserControl
    {
        /// <summary>
        /// The working directory is read once, when the class is first used; a later directory
        /// change does not move the paths.
        /// </summary>
        public static string caminho = Environment.CurrentDirectory;
        /// <summary>
        /// The trailing backslash lets callers append a file name directly.
        /// </summary>
        public static string caminhoPastaWebCam = caminho + "\\DADOS\\WEBCAM\\";
        
        internal static string FormatarIp(string numero)
        {
            // The INTEGER column drops leading zeros: 10.0.0.5 is read back as 10000000005
            numero = numero.PadLeft(12, '0');
            // PadLeft never shortens a string, so inputs longer than 12 characters reach this
            // check and are rejected.
            if (numero.Length != 12)
                throw new ArgumentException("O número não está no formato correto.");

            string[] partes = new string[4];
            partes[0] = numero.Substring(0, 3);
            partes[1] = numero.Substring(3, 3);
            partes[2] = numero.Substring(6, 3);
            partes[3] = numero.Substring(9, 3);

            // int.Parse drops leading zeros, e.g. 010000000005 splits into 010, 000, 000 and 005
            // and becomes 10.0.0.5. A non-digit throws.
            for (int i = 0; i < partes.Length; i++)
                partes[i] = int.Parse(partes[i]).ToString();

            return string.Join(".", partes) + "/";
        }

        /// <summary>
        /// The combo box shows Text through ToString, and the search handler reads Value, where 1
        /// means search by name.
        /// </summary>
        public class ComboboxItem
        {
            public string Text { get; set; }
            public int Value { get; set; }

            public ComboboxItem(string text, int value)
            {
                Text = text;
                Value = value;
            }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// The slash left by FormatarIp is removed before :80 is added. ID, name and password come
        /// from the recebe fields and are URL-escaped.
        /// </summary>
        async Task EnviarParaEquipAsync(string urlDevice, string nomeEquipErro)
        {
            // Monta URL
            var url = $"http://{urlDevice.Replace("/", "")}:80/salvaUsuario?" +
                      $"id={Uri.EscapeDataString($"{recebeID}")}&" +
                      $"nome={Uri.EscapeDataString($"{recebeNome}")}&" +
                      $"cartao=&" +
                      $"senha={Uri.EscapeDataString($"{recebeSenha}")}";

            // A reply slower than 30 seconds throws and is logged by the catch below.
            using (var client = new HttpClient() { Timeout = TimeSpan.FromSeconds(30) })
            {
                try
                {
                    var content = new StringContent("");
                    var resposta = await client.PostAsync(url, content);

                    if (resposta.IsSuccessStatusCode)
                    {
                        // Invoke runs the append on the thread that owns tb_logEnvio, since the
                        // code after the await may not be on that thread.
                        tb_logEnvio.Invoke((MethodInvoker)(() =>
                        {
                            tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Aluno cadastrado com sucesso no equipamento: {nomeEquipErro}\r\n";
                        }));
                    }
                    else
                    {
                        tb_logEnvio.Invoke((MethodInvoker)(() =>
                        {
                            tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Erro ao cadastrar aluno no equipamento: {nomeEquipErro} (Status: {resposta.StatusCode})\r\n";
                        }));
                    }
                }
                catch (Exception ex)
                {
                    tb_logEnvio.Invoke((MethodInvoker)(() =>
                    {
                        tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Erro ao enviar solicitação: {ex.Message}\r\n";
                    }));
                }
            }
        }
    }
}
