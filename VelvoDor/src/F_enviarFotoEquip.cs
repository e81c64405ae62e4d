/*
 * Envia a foto do aluno selecionado no cadastro (DADOS\WEBCAM\{id}_{cpf}.jpg, com
 * Globais.idAlunoCadastroEquip e Globais.cpfAlunoCadastroEquip) para os equipamentos marcados na
 * grade, como a imagem desse usuário. Nos equipamentos de API JSON faz o login com o usuário e a
 * senha do equipamento e envia o JPEG pelo comando user_set_image; os modelos 4 e 5 (API por query
 * string) não têm comando de foto. O resultado de cada equipamento vai para o log da tela.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Windows.Forms;
using VelvoDor.UserControls;

namespace VelvoDor
{
    public partial class F_enviarFotoEquip : Form
    {
        public F_enviarFotoEquip()
        {
            InitializeComponent();

            Text = "Enviar Foto - Jallevo Block Date " + Globais.versao;
        }

        private void F_enviarFotoEquip_Load(object sender, EventArgs e)
        {
            tb_aluno.Text = Globais.idAlunoCadastroEquip + " - " + Globais.nomeAlunoCadastroEquip;

            string buscaEquip = "SELECT N_IDEQUIP as 'ID'," +
                                "T_NOMEEQUIPAMENTO as 'EQUIPAMENTO'," +
                                "N_IPEQUIPAMENTO as 'IP' " +
                                "FROM tb_equipamento";

            // The designer's checkbox column stays at index 0, so the query's ID, EQUIPAMENTO and
            // IP columns become 1, 2 and 3; btn_enviarFoto_Click reads cells by these indices.
            dataGridView1.DataSource = Banco.RodaScript(buscaEquip);
            // The IP column is formatted as four zero-padded groups of three digits split by
            // literal dots, which takes effect when the column holds numbers.
            dataGridView1.Columns[3].DefaultCellStyle.Format = @"000\.000\.000\.000";
            dataGridView1.Columns[0].Width = 45;
            dataGridView1.Columns[1].Width = 55;

            // Each append to the log moves the caret to the end and scrolls there, keeping the
            // newest line visible.
            tb_logEnvio.TextChanged += (s, ev) =>
            {
                tb_logEnvio.SelectionStart = tb_logEnvio.Text.Length;
                tb_logEnvio.ScrollToCaret();
            };
        }

        private void btn_enviarFoto_Click(object sender, EventArgs e)
        {
            // The photo file is named {id}_{cpf}.jpg inside the webcam folder, so both Globais
            // values must match the ones used when it was saved.
            string caminhoFoto = CadastroAluno.caminhoPastaWebCam + $"{Globais.idAlunoCadastroEquip}_{Globais.cpfAlunoCadastroEquip}.jpg";

            if (!File.Exists(caminhoFoto))
            {
                MessageBox.Show("O aluno não possui foto salva! Adicione uma foto antes de enviar.");
                return;
            }

            // Read once and reused as the request body for every checked device.
            byte[] foto = File.ReadAllBytes(caminhoFoto);
            int enviados = 0;

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.IsNewRow || !Convert.ToBoolean(row.Cells[0].FormattedValue))
                {
                    continue;
                }

                // Counted before any attempt, so a device that fails or lacks photo support still
                // counts as selected and suppresses the final warning.
                enviados++;
                long idEquip = Convert.ToInt64(row.Cells[1].Value);
                string nomeEquip = row.Cells[2].Value.ToString();

                try
                {
                    string urlDevice = CadastroAluno.FormatarIp(row.Cells[3].Value.ToString());

                    // A device without a row in tb_saveModelo yields no result; the exception
                    // below lands in the catch and is logged as a generic error for that device.
                    DataTable equipamento = Banco.RodaScript("SELECT tb_equipamento.T_USUARIO, tb_equipamento.T_SENHA, tb_saveModelo.N_SIDMODELO FROM tb_equipamento JOIN tb_saveModelo ON tb_equipamento.N_IDEQUIP = tb_saveModelo.N_IDEQUIPAMENTO WHERE tb_equipamento.N_IDEQUIP = @id", new SQLiteParameter("@id", idEquip));

                    if (equipamento.Rows.Count == 0)
                    {
                        throw new Exception("Modelo de equipamento não encontrado para N_IDEQUIP: " + idEquip);
                    }

                    string modelo = equipamento.Rows[0]["N_SIDMODELO"].ToString();

                    // Os modelos 4 e 5 usam a API por query string, que não tem comando de foto
                    if (modelo == "4" || modelo == "5")
                    {
                        tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Este modelo de equipamento não possui envio de foto - Equipamento: {nomeEquip}\r\n";
                        continue;
                    }

                    // Login e Sessão
                    string dadosLogin = JsonConvert.SerializeObject(new { login = equipamento.Rows[0]["T_USUARIO"].ToString(), password = equipamento.Rows[0]["T_SENHA"].ToString() });
                    // Credentials come from the equipment's own T_USUARIO and T_SENHA columns,
                    // sent as a JSON body with login and password fields.
                    string respostaLogin = ApiControlId.WebJson.Send($"http://{urlDevice}login", dadosLogin, null);
                    // The null-conditional yields null when the reply has no session key, which
                    // the check below treats like an empty session.
                    string session = JObject.Parse(respostaLogin)["session"]?.ToString();

                    if (string.IsNullOrEmpty(session))
                    {
                        throw new Exception("Login recusado pelo equipamento: " + nomeEquip);
                    }

                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Login realizado com sucesso - Equipamento: {nomeEquip}";
                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Enviando foto para equipamento: {nomeEquip}";

                    // A imagem vai crua (JPEG) no corpo, o usuário e a data na query string
                    long timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                    // The user_id is the student id from Globais; the session token is URL-escaped
                    // and timestamp is the current UTC Unix time in seconds.
                    HttpWebRequest requisicao = (HttpWebRequest)WebRequest.Create($"http://{urlDevice}user_set_image.fcgi?user_id={Globais.idAlunoCadastroEquip}&match=0&timestamp={timestamp}&session={Uri.EscapeDataString(session)}");
                    requisicao.Method = "POST";
                    requisicao.ContentType = "application/octet-stream";
                    // ContentLength must be set before GetRequestStream and matches the exact byte
                    // count written below.
                    requisicao.ContentLength = foto.Length;
                    // Disabling Expect: 100-continue sends the body at once instead of waiting for
                    // an interim 100 response first.
                    requisicao.ServicePoint.Expect100Continue = false;

                    using (Stream corpo = requisicao.GetRequestStream())
                    {
                        corpo.Write(foto, 0, foto.Length);
                    }

                    // GetResponse throws a WebException on an error status, which sends the device
                    // to the catch; the empty block only disposes the response.
                    using (HttpWebResponse resposta = (HttpWebResponse)requisicao.GetResponse())
                    {
                    }

                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Foto enviada com sucesso para o equipamento: {nomeEquip}\r\n";
                }
                catch (Exception)
                {
                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Erro ao enviar foto - Equipamento: {nomeEquip}";
                }
            }

            if (enviados == 0)
            {
                MessageBox.Show("Selecione pelo menos um equipamento!");
            }
        }

        private void btn_fechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
