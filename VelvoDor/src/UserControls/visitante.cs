/*
 * Registers visitors. A visitor is a tb_aluno row with N_TIPO = 2, whose id comes from the same
 * counter as the students (tb_saveUltimoIDAluno), plus a tb_visitante row with N_TIPOACESSO = 1; the
 * access server lets such a person through twice and then refuses (F_MonitorConexao.TrataRequisicao.cs). The
 * visitor is also created on the devices ticked in dataGridView2 with the requests the student screen
 * sends: login, user_hash_password and create_objects for the JSON devices, salvaUsuario for models
 * 4 and 5. Deleting a visitor removes it from the same devices and from both tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using VelvoDor;
using VelvoDor.UserControls;

namespace Acesso_Jallevo.UserControls
{
    public partial class visitante : UserControl
    {
        /// <summary>
        /// Holds the session token from the most recent RealizarLogin reply that contained
        /// "session". Every JSON device request afterwards uses it. If a later login reply has no
        /// session, the previous device's token stays in place.
        /// </summary>
        private string session;

        public visitante()
        {
            InitializeComponent();
        }

        private void visitante_Load(object sender, EventArgs e)
        {
            dataGridView2.ClearSelection();
            string buscaEquip = "SELECT N_IDEQUIP as 'ID', T_NOMEEQUIPAMENTO as 'EQUIPAMENTO', N_IPEQUIPAMENTO as 'IP' FROM tb_equipamento";
            dataGridView2.DataSource = Banco.RodaScript(buscaEquip);
            // Column 0 of dataGridView2 is the designer's "Enviar" checkbox column, so the bound
            // columns land at ID = 1, EQUIPAMENTO = 2 and IP = 3. This format shows the stored IP
            // digits as four dotted groups of three.
            dataGridView2.Columns[3].DefaultCellStyle.Format = @"000\.000\.000\.000";

            tb_logEnvio.ReadOnly = true;
            // Moves the caret to the end after each append so the log stays scrolled to the newest
            // line.
            tb_logEnvio.TextChanged += (s, ev) =>
            {
                tb_logEnvio.SelectionStart = tb_logEnvio.Text.Length;
                tb_logEnvio.ScrollToCaret();
            };

            // Stays disabled until dataGridView1_CellClick reports a click on a data row.
            btn_excluir.Enabled = false;
            atualizaVisitantes();
        }

        private void atualizaVisitantes()
        {
            // Only tb_aluno rows with N_TIPO = 2 that also have a tb_visitante row are listed.
            dataGridView1.DataSource = Banco.RodaScript("SELECT tb_aluno.N_IDALUNO as 'ID', tb_aluno.T_NOMECOMPLETO as 'Visitante', tb_aluno.N_CPF as 'CPF' FROM tb_aluno JOIN tb_visitante ON tb_visitante.N_IDVISITANTE = tb_aluno.N_IDALUNO WHERE tb_aluno.N_TIPO = 2 ORDER BY tb_aluno.N_IDALUNO");
            // Clears the selection so no row looks chosen while the delete button is disabled.
            dataGridView1.ClearSelection();
        }

        private async void btn_salvar_Click(object sender, EventArgs e)
        {
            string nome = tb_nome.Text.Trim();
            if (nome == "")
            {
                MessageBox.Show("Nome do visitante está vazio!");
                return;
            }

            // O visitante recebe o próximo número do mesmo contador dos alunos.
            string idVisitante;
            try
            {
                DataTable dt = Banco.RodaScript("SELECT N_ULTIMOIDALUNO FROM tb_saveUltimoIDAluno");
                // Reads the last row of the counter table, and an empty table counts as 0. A
                // stored 41 therefore gives visitor id 42, and an empty table gives 1.
                int lastId = dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[dt.Rows.Count - 1]["N_ULTIMOIDALUNO"]) : 0;
                int novoId = lastId + 1;
                idVisitante = novoId.ToString();

                using (SQLiteConnection conexao = Banco.ConexaoBanco())
                using (SQLiteTransaction transacao = conexao.BeginTransaction())
                {
                    // The counter update and both inserts share one transaction. If any of them
                    // throws, the transaction is disposed without Commit, so the counter and the
                    // new rows are rolled back together.
                    SQLiteCommand comando = new SQLiteCommand("UPDATE tb_saveUltimoIDAluno SET N_ULTIMOIDALUNO = @novo WHERE N_ULTIMOIDALUNO = @antigo", conexao, transacao);
                    comando.Parameters.AddWithValue("@novo", novoId);
                    comando.Parameters.AddWithValue("@antigo", lastId);
                    comando.ExecuteNonQuery();

                    comando = new SQLiteCommand("INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_CPF, N_TIPO) VALUES (@id, @nome, @cpf, 2)", conexao, transacao);
                    comando.Parameters.AddWithValue("@id", novoId);
                    comando.Parameters.AddWithValue("@nome", nome);
                    // Because the mask's TextMaskFormat is ExcludePromptAndLiterals, Text holds
                    // only the typed digits, without the dots and dash.
                    comando.Parameters.AddWithValue("@cpf", CPF.Text);
                    comando.ExecuteNonQuery();

                    comando = new SQLiteCommand("INSERT INTO tb_visitante (N_IDVISITANTE, N_TIPOACESSO) VALUES (@id, 1)", conexao, transacao);
                    comando.Parameters.AddWithValue("@id", novoId);
                    comando.ExecuteNonQuery();

                    transacao.Commit();
                }
            }
            catch (Exception erro)
            {
                // Returns before any device is contacted, so devices only receive ids that were
                // committed locally.
                MessageBox.Show("Não foi possivel salvar esse visitante no banco de dados local! \r\nErro:" + erro);
                return;
            }

            // ENVIAR VISITANTE PARA OS EQUIPAMENTOS MARCADOS
            foreach (var item in ObterListaEquipamentos())
            {
                // Each item has the form "ip/|nome|id", as built by ObterListaEquipamentos.
                string[] partes = item.Split('|');
                string urlDevice = partes[0];
                string nomeEquipErro = partes[1];
                try
                {
                    // Models 4 and 5 use the query-string HTTP API, and every other model uses the
                    // JSON API. A missing model or any send error is logged for that device only,
                    // and the loop moves on to the next one.
                    int idModelo = ObterNSidModelo(partes[2]);
                    if (idModelo == 4 || idModelo == 5)
                    {
                        await EnviarParaJallevo(urlDevice, nomeEquipErro, idVisitante, nome);
                    }
                    else
                    {
                        // This call is synchronous and runs on the UI thread, so the screen waits
                        // for each JSON device in turn.
                        EnviarParaControlID(urlDevice, nomeEquipErro, idVisitante, nome);
                    }
                }
                catch (Exception)
                {
                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Erro ao enviar visitante - Equipamento: {nomeEquipErro}";
                }
            }

            // The form is cleared and success is shown even if some devices failed; those failures
            // appear only in tb_logEnvio.
            tb_nome.Text = string.Empty;
            CPF.Text = string.Empty;
            atualizaVisitantes();
            MessageBox.Show("Visitante " + idVisitante + " cadastrado com sucesso!");
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a header gives RowIndex -1, which disables the button.
            btn_excluir.Enabled = e.RowIndex >= 0;
        }

        private async void btn_excluir_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("Selecione um visitante!");
                return;
            }
            // Cell 0 is the 'ID' column from atualizaVisitantes.
            string idVisitante = dataGridView1.CurrentRow.Cells[0].Value.ToString();

            // Devices are handled before the local delete. A failure on a device only adds a log
            // line and does not stop the local removal.
            foreach (var item in ObterListaEquipamentos())
            {
                string[] partes = item.Split('|');
                string urlDevice = partes[0];
                string nomeEquipErro = partes[1];
                try
                {
                    int idModelo = ObterNSidModelo(partes[2]);
                    if (idModelo == 4 || idModelo == 5)
                    {
                        using (HttpClient client = new HttpClient())
                        {
                            // Removing "/" turns "ip/" into a bare host, so ":80" can be appended.
                            HttpResponseMessage postResponse = await client.PostAsync($"http://{urlDevice.Replace("/", "")}:80/excluirUsuario?id={idVisitante}", new StringContent(""));
                            if (postResponse.IsSuccessStatusCode)
                            {
                                tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Visitante excluído com sucesso no equipamento: {nomeEquipErro}\r\n";
                            }
                            else
                            {
                                tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Erro ao excluír visitante no equipamento: {nomeEquipErro}\r\n";
                            }
                        }
                    }
                    else
                    {
                        RealizarLogin(urlDevice, nomeEquipErro);
                        // Doubled braces in the interpolated string become literal braces, so for
                        // id 42 the body is {"object":"users","where":{"users":{"id":42}}}.
                        string deletaObjeto = $"{{\"object\":\"users\",\"where\":{{\"users\":{{\"id\":{idVisitante}}}}}}}";
                        ApiControlId.WebJson.Send($"http://{urlDevice}destroy_objects", deletaObjeto, session);
                        // Success is logged as soon as Send returns without throwing; the reply
                        // content is not checked.
                        tb_logEnvio.Text += "\r\n[" + DateTime.Now.ToString() + "]  Excluido com sucesso equipamento: " + nomeEquipErro + "\r\n";
                    }
                }
                catch (Exception)
                {
                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Erro ao excluir visitante - Equipamento: {nomeEquipErro}";
                }
            }

            try
            {
                using (SQLiteConnection conexao = Banco.ConexaoBanco())
                {
                    // The tb_visitante row is deleted first. The N_TIPO = 2 condition on tb_aluno
                    // keeps a student row with the same id from being deleted.
                    SQLiteCommand comando = new SQLiteCommand("DELETE FROM tb_visitante WHERE N_IDVISITANTE = @id", conexao);
                    comando.Parameters.AddWithValue("@id", Convert.ToInt64(idVisitante));
                    comando.ExecuteNonQuery();
                    comando = new SQLiteCommand("DELETE FROM tb_aluno WHERE N_IDALUNO = @id AND N_TIPO = 2", conexao);
                    comando.Parameters.AddWithValue("@id", Convert.ToInt64(idVisitante));
                    comando.ExecuteNonQuery();
                }
            }
            catch (Exception erro)
            {
                MessageBox.Show("Não foi possivel excluir esse visitante do banco de dados local! \r\nErro:" + erro);
                return;
            }

            btn_excluir.Enabled = false;
            atualizaVisitantes();
            MessageBox.Show("Excluido com sucesso!");
        }

        /// <summary>
        /// Devices ticked in dataGridView2 as "ip/|nome|id" (column 0 is the checkbox, then ID,
        /// EQUIPAMENTO and IP as 12 zero-padded digits).
        /// </summary>
        private List<string> ObterListaEquipamentos()
        {
            var equipamentos = new List<string>();
            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                // The checkbox cell's FormattedValue is converted to bool, so only ticked rows are
                // added.
                if (!row.IsNewRow && Convert.ToBoolean(row.Cells[0].FormattedValue))
                {
                    // Columns 3, 2 and 1 (IP, name, ID) become the three "|"-separated parts that
                    // the callers split.
                    string ip = CadastroAluno.FormatarIp(row.Cells[3].Value.ToString());
                    equipamentos.Add(ip + "|" + row.Cells[2].Value.ToString() + "|" + row.Cells[1].Value.ToString());
                }
            }
            return equipamentos;
        }

        private int ObterNSidModelo(string idEquip)
        {
            // Looks up the device's model through tb_savemodelo. Throwing when no row exists makes
            // the caller log that device as failed.
            DataTable tabelaSaveModelo = Banco.RodaScript("SELECT N_SIDMODELO FROM tb_savemodelo WHERE N_IDEQUIPAMENTO = @id", new SQLiteParameter("@id", Convert.ToInt64(idEquip)));
            if (tabelaSaveModelo.Rows.Count == 0)
            {
                throw new Exception("Modelo de equipamento não encontrado para N_IDEQUIP: " + idEquip);
            }
            return Convert.ToInt32(tabelaSaveModelo.Rows[0]["N_SIDMODELO"]);
        }

        private void RealizarLogin(string urlDevice, string nomeEquipErro)
        {
            var loginResponse = ApiControlId.WebJson.Send($"http://{urlDevice}login", Globais.LoginEquipamento(urlDevice), null);
            if (loginResponse.Contains("session"))
            {
                // Splitting on quotes makes the token the fourth piece. For example,
                // {"session":"abc"} splits into {, session, :, abc, }, so index 3 is abc.
                session = loginResponse.Split('"')[3];
                tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Login realizado com sucesso - Equipamento: {nomeEquipErro}";
            }
        }

        /// <summary>
        /// Same requests as a new student without password: login, user_hash_password and
        /// create_objects with the visitor's id as id and registration.
        /// </summary>
        private void EnviarParaControlID(string urlDevice, string nomeEquipErro, string idVisitante, string nome)
        {
            RealizarLogin(urlDevice, nomeEquipErro);

            tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Enviando visitante para equipamento: {nomeEquipErro}";

            // Asks the device to hash an empty password. The reply is cut by text search: the
            // password runs up to the next "," and the salt up to "}", so this expects password to
            // come before salt.
            var respostaHash = ApiControlId.WebJson.Send($"http://{urlDevice}user_hash_password", "{\"password\":\"\"}", session);
            int startPassword = respostaHash.IndexOf("\"password\":\"") + "\"password\":\"".Length;
            int endPassword = respostaHash.IndexOf("\",\"", startPassword);
            string hashPassword = respostaHash.Substring(startPassword, endPassword - startPassword);
            int startSalt = respostaHash.IndexOf("\"salt\":\"") + "\"salt\":\"".Length;
            int endSalt = respostaHash.IndexOf("\"}", startSalt);
            string salt = respostaHash.Substring(startSalt, endSalt - startSalt);

            // The visitor id is sent as the numeric id and again as the registration string.
            string apenasVisitante = "{\"object\":\"users\",\"values\":[{\"id\":" + idVisitante + ",\"registration\":\"" + idVisitante + "\",\"name\":\"" + nome + "\",\"password\":\"" + hashPassword + "\",\"salt\":\"" + salt + "\"}]}";
            ApiControlId.WebJson.Send($"http://{urlDevice}create_objects", apenasVisitante, session);

            tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Cadastrado com sucesso no equipamento: {nomeEquipErro}\r\n";
        }

        private async Task EnviarParaJallevo(string urlDevice, string nomeEquipErro, string idVisitante, string nome)
        {
            // Id and name are escaped with Uri.EscapeDataString, so "Ana Maria" becomes
            // Ana%20Maria. The card and password parameters are sent empty.
            var url = $"http://{urlDevice.Replace("/", "")}:80/salvaUsuario?" +
                      $"id={Uri.EscapeDataString(idVisitante)}&" +
                      $"nome={Uri.EscapeDataString(nome)}&" +
                      $"cartao=&" +
                      $"senha=";

            using (HttpClient client = new HttpClient())
            {
                // The body is empty; all data travels in the query string, and only the status
                // code decides which log line is written.
                HttpResponseMessage postResponse = await client.PostAsync(url, new StringContent(""));
                if (postResponse.IsSuccessStatusCode)
                {
                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Visitante cadastrado com sucesso no equipamento: {nomeEquipErro}\r\n";
                }
                else
                {
                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Erro ao cadastrar visitante no equipamento: {nomeEquipErro}\r\n";
                }
            }
        }
    }
}
