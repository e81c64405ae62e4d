/*
 * Manages students at the facility's turnstiles and keeps the local database in step with them.
 * Each device action reads the ticked rows of dataGridView2 through ObterListaIPs as "ip|name"
 * strings, then loops over them. Per device it either logs in and posts JSON to the ApiControlId
 * endpoints, or posts a query-string request over HTTP, depending on the model number found in the
 * database. The fields session, recebeHash and recebeSalt are shared between calls, so
 * criaHashSenha must run before the send and update methods that put hash and salt into the
 * payload. Every outcome is appended to tb_logEnvio with a timestamp.
 */
using Guna.UI2.WinForms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;
using Image = System.Drawing.Image;

namespace VelvoDor.UserControls
{
    public partial class CadastroAluno : UserControl
    {
        /// <summary>
        /// Deletes the student from every ticked device through the login, session and
        /// destroy_objects path, then deletes its rows from four local tables and resets the form.
        /// Each device is handled in its own try, so one failing device does not stop the loop.
        /// Devices of models 4 and 5 are left to deletaJallevo.
        /// </summary>
        private void deletaControlID()
        {
            // The ID text is captured once before the loop because the first successful pass
            // clears tb_id; later devices still parse the same captured ID.
            List<string> ips = ObterListaIPs();
            string idAlunoTexto = tb_id.Text;

            // Itera sobre cada IP selecionado
            foreach (var ip in ips)
            {
                // Each entry has the form "ip|name" built by ObterListaIPs; index 0 is the device
                // address used in URLs and index 1 is the name used only in log lines.
                string[] partes = ip.Split('|');
                string urlDevice = partes[0];
                string nomeEquipErro = partes[1];

                /// ---------------------------login-----------------
                try
                {
                    if (ObterNSidModeloPorIp(urlDevice) is 4 or 5) continue;
                    // Sets the shared session field that the Send call below passes to the device.
                    RealizarLogin(urlDevice, nomeEquipErro);

                    // int.Parse throws on an empty or non-numeric ID; the catch below logs it as
                    // an error for this device.
                    int idAlunoDeletar = int.Parse(idAlunoTexto);
                    // Doubled braces in the interpolated string emit single braces, so ID 42 gives
                    // {"object":"users","where":{"users":{"id":42}}}.
                    string deletaAlunoObjeto = $"{{\"object\":\"users\",\"where\":{{\"users\":{{\"id\":{idAlunoDeletar}}}}}}}";
                    ApiControlId.WebJson.Send($"http://{urlDevice}destroy_objects", deletaAlunoObjeto, session);

                    // The local deletes run only if the device call above returned without
                    // throwing. On later devices they run again, and with the rows already gone
                    // they match nothing.
                    Banco.RodaScript($"DELETE FROM tb_aluno WHERE N_IDALUNO = " + idAlunoDeletar + " ");
                    Banco.RodaScript($"DELETE FROM tb_relatorioMensalidade WHERE N_IDALUNORELATORIO = " + idAlunoDeletar + " ");
                    Banco.RodaScript($"DELETE FROM tb_historicoPagamentos WHERE N_IDALUNO = " + idAlunoDeletar + " ");
                    Banco.RodaScript($"DELETE FROM tb_relatorioAcessos WHERE N_IDUSUARIO = " + idAlunoDeletar + " ");


                    // Clears every field of the student form, including the photo, so no data from
                    // the deleted student stays on screen.
                    tb_id.Text = string.Empty;
                    nomeCompleto.Text = string.Empty;
                    tb_idEnvio.Text = string.Empty;
                    tb_nomeEnvio.Text = string.Empty;
                    CPF.Text = string.Empty;
                    dateTimePicker3.Text = string.Empty;
                    Celular.Text = string.Empty;
                    Telefone.Text = string.Empty;
                    Endereço.Text = string.Empty;
                    Complemento.Text = string.Empty;
                    Cep.Text = string.Empty;
                    Cidade.Text = string.Empty;
                    Mensalidade.Text = string.Empty;
                    dateTimePicker1.Text = string.Empty;
                    dateTimePicker2.Text = string.Empty;
                    tb_senha.Text = string.Empty;
                    tb_observacao.Text = string.Empty;
                    tb_email.Text = string.Empty;
                    pb_Foto.Image = null;

                    // Returns the form to browse mode: input fields and student actions are
                    // disabled, while the grid and the new-student button stay usable.
                    tb_id.Enabled = false;
                    nomeCompleto.Enabled = false;
                    CPF.Enabled = false;
                    dateTimePicker3.Enabled = false;
                    Celular.Enabled = false;
                    Telefone.Enabled = false;
                    Endereço.Enabled = false;
                    Complemento.Enabled = false;
                    Cep.Enabled = false;
                    Cidade.Enabled = false;
                    Mensalidade.Enabled = false;
                    dateTimePicker1.Enabled = false;
                    dateTimePicker2.Enabled = false;
                    tb_senha.Enabled = false;
                    cb_horario.Enabled = false;
                    cb_horario.SelectedIndex = -1;
                    tb_observacao.Enabled = false;
                    btn_iniciaLeitorMesa.Enabled = false;
                    tb_email.Enabled = false;
                    dataGridView1.Enabled = true;
                    btn_novo.Enabled = true;
                    btn_salvar.Enabled = false;
                    btn_editar.Enabled = false;
                    btn_excluir.Enabled = false;
                    btn_cancelar.Visible = false;
                    btn_enviarAluno.Enabled = false;
                    btn_enviaFoto.Enabled = false;
                    btn_AddFoto.Enabled = false;
                    btn_buscarNoPC.Enabled = false;

                    dataGridView1.ClearSelection();

                    // Reloads the grid with only rows where N_TIPO = 1, formatting the enrolment
                    // and due dates as day/month/year.
                    string att = $@"SELECT 
                                    N_IDALUNO as 'ID',
                                    T_NOMECOMPLETO as 'Aluno',
                                    N_CPF as 'CPF',
                                    D_NASCIMENTO as 'Nascimento',
                                    N_CELULAR as 'Celular',
                                    N_TELEFONE as 'Telefone',
                                    T_ENDEREÇO as 'Endereço',
                                    T_COMPLEMENTO as 'Complemento',
                                    N_CEP as 'CEP',
                                    T_CIDADE as 'Cidade',
                                    N_MENSALIDADE as 'Mensalidade',
                                    strftime('%d/%m/%Y',D_INSCRIÇAO) as 'Inscrição',
                                    strftime('%d/%m/%Y',D_VENCIMENTO) as 'Vencimento',
                                    N_SENHA as 'Senha',
                                    N_IDHORARIO as 'Horario',
                                    T_OBSERVACAO as 'Observação',
                                    T_EMAIL as 'E-mail'
                        FROM tb_aluno WHERE N_TIPO = 1";
                    dataGridView1.DataSource = Banco.RodaScript(att);
                    contaAluno();

                    // Written only when the device call and all local deletes have completed for
                    // this device.
                    tb_logEnvio.Text += "\r\n[" + DateTime.Now.ToString() + "]  Excluido com sucesso equipamento: " + nomeEquipErro + "\r\n";
                }
                catch (Exception ex)
                {
                    // Any exception from login, parsing, the device call or the database ends up
                    // here, and the loop moves on to the next device.
                    RegistrarErro(ex, nomeEquipErro);
                }
            }
        }
        /// <summary>
        /// Deletes the student on each ticked device through a plain HTTP POST, then deletes it
        /// locally. As an async void method, the caller does not wait for it, and each await hands
        /// the UI thread back until the response arrives. Only devices of models 4 and 5.
        /// </summary>
        private async void deletaJallevo()
        {
            List<string> ips = ObterListaIPs();
            string idAlunoTexto = tb_id.Text;

            foreach (var ip in ips)
            {
                string[] partes = ip.Split('|');
                string urlDevice = partes[0];
                string nomeEquipErro = partes[1];

                try
                {
                    if (ObterNSidModeloPorIp(urlDevice) is not (4 or 5)) continue;
                    int idAlunoDeletar = int.Parse(idAlunoTexto);

                    string url = $"http://{urlDevice.Replace("/", "")}:80/excluirUsuario?id={idAlunoDeletar}";

                    using (HttpClient client = new HttpClient())
                    {
                        // This inner catch logs network failures itself, so the local deletes
                        // below run whether or not the device could be reached.
                        try
                        {
                            HttpContent content = new StringContent("");
                            HttpResponseMessage postResponse = await client.PostAsync(url, content);
                            // A non-success status is only logged; it does not skip the local
                            // deletes.
                            if (postResponse.IsSuccessStatusCode)
                            {
                                tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Aluno excluído com sucesso no equipamento: {nomeEquipErro}\r\n";
                            }
                            else
                            {
                                tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Erro ao excluír aluno no equipamento: {nomeEquipErro}\r\n";
                            }
                        }
                        catch (Exception ee)
                        {
                            tb_logEnvio.Text += ee.ToString();
                        }
                    }


                    // Same four local deletes as in deletaControlID, keyed by the captured ID.
                    Banco.RodaScript($"DELETE FROM tb_aluno WHERE N_IDALUNO = " + idAlunoDeletar + " ");
                    Banco.RodaScript($"DELETE FROM tb_relatorioMensalidade WHERE N_IDALUNORELATORIO = " + idAlunoDeletar + " ");
                    Banco.RodaScript($"DELETE FROM tb_historicoPagamentos WHERE N_IDALUNO = " + idAlunoDeletar + " ");
                    Banco.RodaScript($"DELETE FROM tb_relatorioAcessos WHERE N_IDUSUARIO = " + idAlunoDeletar + " ");


                    tb_id.Text = string.Empty;
                    nomeCompleto.Text = string.Empty;
                    tb_idEnvio.Text = string.Empty;
                    tb_nomeEnvio.Text = string.Empty;
                    CPF.Text = string.Empty;
                    dateTimePicker3.Text = string.Empty;
                    Celular.Text = string.Empty;
                    Telefone.Text = string.Empty;
                    Endereço.Text = string.Empty;
                    Complemento.Text = string.Empty;
                    Cep.Text = string.Empty;
                    Cidade.Text = string.Empty;
                    Mensalidade.Text = string.Empty;
                    dateTimePicker1.Text = string.Empty;
                    dateTimePicker2.Text = string.Empty;
                    tb_senha.Text = string.Empty;
                    tb_observacao.Text = string.Empty;
                    tb_email.Text = string.Empty;
                    pb_Foto.Image = null;

                    tb_id.Enabled = false;
                    nomeCompleto.Enabled = false;
                    CPF.Enabled = false;
                    dateTimePicker3.Enabled = false;
                    Celular.Enabled = false;
                    Telefone.Enabled = false;
                    Endereço.Enabled = false;
                    Complemento.Enabled = false;
                    Cep.Enabled = false;
                    Cidade.Enabled = false;
                    Mensalidade.Enabled = false;
                    dateTimePicker1.Enabled = false;
                    dateTimePicker2.Enabled = false;
                    tb_senha.Enabled = false;
                    cb_horario.Enabled = false;
                    cb_horario.SelectedIndex = -1;
                    tb_observacao.Enabled = false;
                    btn_iniciaLeitorMesa.Enabled = false;
                    tb_email.Enabled = false;
                    dataGridView1.Enabled = true;
                    btn_novo.Enabled = true;
                    btn_salvar.Enabled = false;
                    btn_editar.Enabled = false;
                    btn_excluir.Enabled = false;
                    btn_cancelar.Visible = false;
                    btn_enviarAluno.Enabled = false;
                    btn_enviaFoto.Enabled = false;
                    btn_AddFoto.Enabled = false;
                    btn_buscarNoPC.Enabled = false;

                    dataGridView1.ClearSelection();

                    string att = $@"SELECT 
                                    N_IDALUNO as 'ID',
                                    T_NOMECOMPLETO as 'Aluno',
                                    N_CPF as 'CPF',
                                    D_NASCIMENTO as 'Nascimento',
                                    N_CELULAR as 'Celular',
                                    N_TELEFONE as 'Telefone',
                                    T_ENDEREÇO as 'Endereço',
                                    T_COMPLEMENTO as 'Complemento',
                                    N_CEP as 'CEP',
                                    T_CIDADE as 'Cidade',
                                    N_MENSALIDADE as 'Mensalidade',
                                    strftime('%d/%m/%Y',D_INSCRIÇAO) as 'Inscrição',
                                    strftime('%d/%m/%Y',D_VENCIMENTO) as 'Vencimento',
                                    N_SENHA as 'Senha',
                                    N_IDHORARIO as 'Horario',
                                    T_OBSERVACAO as 'Observação',
                                    T_EMAIL as 'E-mail'
                                FROM tb_aluno WHERE N_TIPO = 1";
                    dataGridView1.DataSource = Banco.RodaScript(att);
                    contaAluno();

                    tb_logEnvio.Text += "\r\n[" + DateTime.Now.ToString() + "]  Excluido com sucesso equipamento: " + nomeEquipErro + "\r\n";
                }
                catch (Exception ex)
                {
                    RegistrarErro(ex, nomeEquipErro);
                }
            }
        }
        /// <summary>
        /// Builds the list of target devices from the ticked rows of dataGridView2. An empty list
        /// means every caller's loop does nothing.
        /// </summary>
        private List<string> ObterListaIPs()
        {
            var ips = new List<string>();

            // Itera as linhas do DataGridView para pegar o IP e as portas
            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                // Verifica se o checkbox da célula está marcado (ColumnIndex 0 é o checkbox)
                if (!row.IsNewRow && Convert.ToBoolean(row.Cells[0].FormattedValue))
                {
                    // Column 3 holds the address and column 2 the equipment name. ToString on an
                    // empty cell value would throw, and no caller catches that outside its
                    // per-device try.
                    string ip = FormatarIp(row.Cells[3].Value.ToString());
                    string nomeEquip = row.Cells[2].Value.ToString();
                    // The pipe joins the two values so callers can split them apart again with
                    // Split('|').
                    string ipNomeEquipAgrupados = ip + "|" + nomeEquip;

                    ips.Add(ipNomeEquipAgrupados);
                }
            }

            return ips;
        }

        /// <summary>
        /// Logs in to a device and stores the returned token in the shared session field used by
        /// later Send calls.
        /// </summary>
        private void RealizarLogin(string urlDevice, string nomeEquipErro)
        {
            // Login e Sessão
            var loginResponse = ApiControlId.WebJson.Send($"http://{urlDevice}login", Globais.LoginEquipamento(urlDevice), null);
            // If the response has no "session" text, session keeps whatever value an earlier login
            // left in it, and nothing is logged.
            if (loginResponse.Contains("session"))
            {
                // Takes the fourth piece of a split on double quotes: {"session":"abc123"} splits
                // into {, session, :, abc123, } and index 3 gives abc123.
                session = loginResponse.Split('"')[3];
                tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Login realizado com sucesso - Equipamento: {nomeEquipErro}";
            }
        }

        /// <summary>
        /// Appends a fixed line with the timestamp and equipment name; the exception's details are
        /// not written to the log.
        /// </summary>
        private void RegistrarErro(Exception ex, string nomeEquipErro)
        {
            tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Erro ao enviar aluno - Equipamento: {nomeEquipErro}";
        }

        /// <summary>
        /// Sends the student held in the recebe fields to every ticked device, choosing the
        /// protocol from the model number that ObterNSidModeloPorIp returns for the device.
        /// </summary>
        private void EnviarAlunoParaCatraca()
        {
            List<string> ips = ObterListaIPs();

            foreach (var ip in ips)
            {
                string[] partes = ip.Split('|');
                string urlDevice = partes[0];
                string nomeEquipErro = partes[1];

                // A device with no equipment or model row is logged as an error and skipped
                if (!ObterModelo(urlDevice, nomeEquipErro, out int idModelo))
                    continue;

                // Models 1 to 3 use the JSON session API and models 4 and 5 use the HTTP
                // query-string endpoint.
                switch (idModelo)
                {
                    case 1:
                    case 2:
                    case 3:
                        EnviarParaControlID(urlDevice, nomeEquipErro);
                        break;
                    case 4:
                    case 5:
                        EnviarParaJallevo(urlDevice, nomeEquipErro);
                        break;
                    // Models 6 and 7 have no statements of their own and share the default branch,
                    // so they, like any unknown model, go through EnviarParaControlID.
                    case 6:
                    case 7:

                    default:
                        EnviarParaControlID(urlDevice, nomeEquipErro);
                        break;
                }
            }
        }
        /// <summary>
        /// ObterNSidModeloPorIp for a device of the send loops; a failed lookup is logged for the device
        /// and gives false.
        /// </summary>
        bool ObterModelo(string ip, string nomeEquipErro, out int idModelo)
        {
            idModelo = 0;
            try
            {
                idModelo = ObterNSidModeloPorIp(ip);
                return true;
            }
            catch (Exception ex)
            {
                RegistrarErro(ex, nomeEquipErro);
                return false;
            }
        }

        /// <summary>
        /// Resolves a device address to its model number in two steps: address to N_IDEQUIP in
        /// tb_equipamento, then N_IDEQUIP to N_SIDMODELO in tb_savemodelo. Throws when either
        /// lookup finds no row.
        /// </summary>
        int ObterNSidModeloPorIp(string ip)
        {
            string ipFormatado = FormatIp(ip.Replace("/", ""));

            // The address is compared in FormatIp's zero-padded, dot-free form with slashes
            // removed, so N_IPEQUIPAMENTO must be stored in that same form.
            DataTable tabelaEquipamento = Banco.RodaScript("SELECT N_IDEQUIP FROM tb_equipamento WHERE N_IPEQUIPAMENTO = '" + ipFormatado.Replace("/", "") + "'");

            if (tabelaEquipamento.Rows.Count == 0)
            {
                throw new Exception("Equipamento não encontrado para o IP: " + ipFormatado.Replace("/", ""));
            }

            // Only the first matching row is used when several exist.
            int nIdEquip = Convert.ToInt32(tabelaEquipamento.Rows[0]["N_IDEQUIP"]);

            // 2. Obtém o N_SIDMODELO da tabela tb_savemodelo com base no N_IDEQUIP
            DataTable tabelaSaveModelo = Banco.RodaScript($"SELECT N_SIDMODELO FROM tb_savemodelo WHERE N_IDEQUIPAMENTO = {nIdEquip}");

            if (tabelaSaveModelo.Rows.Count == 0)
            {
                throw new Exception("Modelo de equipamento não encontrado para N_IDEQUIP: " + nIdEquip);
            }

            return Convert.ToInt32(tabelaSaveModelo.Rows[0]["N_SIDMODELO"]);
        }

        string FormatIp(string ip)
        {
            // Divide o IP em partes pelos pontos
            string[] partes = ip.Split('.');

            // Verifica se o IP possui exatamente 4 partes (válido em IPv4)
            if (partes.Length != 4)
            {
                throw new FormatException("IP inválido: " + ip);
            }

            // Junta cada parte com 3 dígitos, preenchendo com zeros à esquerda
            StringBuilder ipFormatado = new StringBuilder();
            foreach (var parte in partes)
            {
                ipFormatado.Append(parte.PadLeft(3, '0'));
            }

            return ipFormatado.ToString();
        }

        /// <summary>
        /// Logs in, then creates the student on a JSON-API device. It needs recebeID, recebeNome,
        /// recebeHash and recebeSalt to be set first; btn_enviarAluno_Click_1 sets them and runs
        /// criaHashSenha beforehand.
        /// </summary>
        private void EnviarParaControlID(string urlDevice, string nomeEquipErro)
        {
            try
            {
                RealizarLogin(urlDevice, nomeEquipErro);

                tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Enviando aluno para equipamento: {nomeEquipErro}";

                // ------------ Envia Objeto do Aluno -------------
                string apenasAluno = "{\"object\":\"users\",\"values\":[{\"id\":" + recebeID + ",\"registration\":\"" + recebeID + "\",\"name\":\"" + recebeNome + "\",\"password\":\"" + recebeHash + "\",\"salt\":\"" + recebeSalt + "\"}]}";
                // The payload uses recebeID as both id and registration and sends the device-made
                // hash and salt rather than the plain password; the values are concatenated into
                // the JSON without escaping.
                ApiControlId.WebJson.Send($"http://{urlDevice}create_objects", apenasAluno, session);

                tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Cadastrado com sucesso no equipamento: {nomeEquipErro}\r\n";
            }
            catch (Exception ex)
            {
                RegistrarErro(ex, nomeEquipErro);
            }
        }

        /// <summary>
        /// Registers the student on an HTTP-endpoint device using recebeID, recebeNome and
        /// tb_senha. It runs as async void, so the caller continues before the response arrives.
        /// </summary>
        private async void EnviarParaJallevo(string urlDevice, string nomeEquipErro)
        {
            // The URL is built before the first await, so the form clearing done by the click
            // handler afterwards does not change it. The interpolated null adds nothing, giving an
            // empty cartao parameter, and the password goes in plain text from tb_senha.
            string url = $"http://{urlDevice.Replace("/", "")}:80/salvaUsuario?id={recebeID}&nome={recebeNome}&cartao={null}&senha={tb_senha.Text}";
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    HttpContent content = new StringContent("");
                    HttpResponseMessage postResponse = await client.PostAsync(url, content);
                    // Only the status code is checked; the response body is not read.
                    if (postResponse.IsSuccessStatusCode)
                    {
                        tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Aluno cadastrado com sucesso no equipamento: {nomeEquipErro}\r\n";
                    }
                    else
                    {
                        tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Erro ao cadastrar aluno no equipamento: {nomeEquipErro}\r\n";
                    }
                }
                catch (Exception ee)
                {
                    tb_logEnvio.Text += ee.ToString();
                }
            }
        }

        /// <summary>
        /// Applies the same model-based dispatch as EnviarAlunoParaCatraca, but routes each device
        /// to the update methods instead.
        /// </summary>
        private void updateAlunoCatraca()
        {
            List<string> ips = ObterListaIPs();

            foreach (var ip in ips)
            {
                string[] partes = ip.Split('|');
                string urlDevice = partes[0];
                string nomeEquipErro = partes[1];

                // A device with no equipment or model row is logged as an error and skipped
                if (!ObterModelo(urlDevice, nomeEquipErro, out int idModelo))
                    continue;

                switch (idModelo)
                {
                    case 1:
                    case 2:
                    case 3:
                        updateControlID(urlDevice, nomeEquipErro);
                        break;
                    case 4:
                    case 5:
                        updateParaJallevo(urlDevice, nomeEquipErro);
                        break;
                    case 6:
                    case 7:

                    default:
                        updateControlID(urlDevice, nomeEquipErro);
                        break;
                }
            }
        }


        /// <summary>
        /// Logs in and changes the name, hash and salt of an existing user on a JSON-API device. It
        /// relies on the recebe fields and on criaHashSenha having run first.
        /// </summary>
        private void updateControlID(string urlDevice, string nomeEquipErro)
        {
            try
            {
                RealizarLogin(urlDevice, nomeEquipErro);

                tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Enviando aluno para equipamento: {nomeEquipErro}";

                // ------------ Envia Objeto do Aluno -------------
                string apenasAluno = "{\"object\":\"users\",\"values\":{\"name\":\"" + recebeNome + "\", \"password\":\"" + recebeHash + "\", \"salt\":\"" + recebeSalt + "\"},\"where\":{\"users\":{\"id\":" + recebeID + "}}}";
                // Unlike create_objects, values here is a single object and the where clause
                // selects the user by id, so only the user with recebeID changes.
                ApiControlId.WebJson.Send($"http://{urlDevice}modify_objects", apenasAluno, session);

                tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Alterado com sucesso no equipamento: {nomeEquipErro}\r\n";
            }
            catch (Exception ex)
            {
                RegistrarErro(ex, nomeEquipErro);
            }
        }
        /// <summary>
        /// Updates the user on an HTTP-endpoint device with the Globais values rather than the form
        /// fields, so those must be set before the call. It logs the same messages as the register
        /// path.
        /// </summary>
        private async void updateParaJallevo(string urlDevice, string nomeEquipErro)
        {
            string url = $"http://{urlDevice.Replace("/", "")}:80/updateUsuario?id={Globais.idAlunoUpdate}&nome={Globais.nomeAlunoUpdate}&cartao={null}&senha={Globais.senhaAlunoUpdate}";
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    HttpContent content = new StringContent("");
                    HttpResponseMessage postResponse = await client.PostAsync(url, content);
                    if (postResponse.IsSuccessStatusCode)
                    {
                        tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Aluno cadastrado com sucesso no equipamento: {nomeEquipErro}\r\n";
                    }
                    else
                    {
                        tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Erro ao cadastrar aluno no equipamento: {nomeEquipErro}\r\n";
                    }
                }
                catch (Exception ee)
                {
                    tb_logEnvio.Text += ee.ToString();
                }
            }
        }
        /// <summary>
        /// Asks each ticked device to hash recebeSenha and stores the returned hash and salt in
        /// recebeHash and recebeSalt for the send and update methods to use.
        /// </summary>
        private void criaHashSenha()
        {
            List<string> ips = ObterListaIPs();

            foreach (var ip in ips)
            {
                string[] partes = ip.Split('|');
                string urlDevice = partes[0];
                string nomeEquipErro = partes[1];

                try
                {
                    RealizarLogin(urlDevice, nomeEquipErro);

                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Enviando Senha para equipamento: {nomeEquipErro}";

                    // -------------cria hash senha -------
                    string objetoSenha = "{\"password\":\"" + recebeSenha + "\"}";
                    // The response is parsed by text position rather than with a JSON parser, so
                    // it depends on the exact field order and quoting the device returns.
                    var respostaHash = ApiControlId.WebJson.Send($"http://{urlDevice}user_hash_password", objetoSenha, session);

                    // Encontra o campo "password" e pega o valor até o próximo aspas
                    int startPassword = respostaHash.IndexOf("\"password\":\"") + "\"password\":\"".Length;
                    // For {"password":"ab12","salt":"xy"} the hash runs from after "password":" up
                    // to the next "," giving ab12, so password must not be the last field. If the
                    // closing marker is missing, IndexOf returns -1, Substring gets a negative
                    // length and throws, and the catch logs it.
                    int endPassword = respostaHash.IndexOf("\",\"", startPassword);
                    string HashPassword = respostaHash.Substring(startPassword, endPassword - startPassword);

                    // Encontra o campo "salt" e pega o valor até o fim das aspas
                    int startSalt = respostaHash.IndexOf("\"salt\":\"") + "\"salt\":\"".Length;
                    // The salt ends at the first "} after its start, so salt must be the last
                    // field of the response.
                    int endSalt = respostaHash.IndexOf("\"}", startSalt);
                    string Salt = respostaHash.Substring(startSalt, endSalt - startSalt);

                    // These fields are overwritten on every device, so with several ticked devices
                    // the hash and salt from the last successful one are what the send methods use
                    // for all devices.
                    recebeHash = HashPassword;
                    recebeSalt = Salt;

                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Senha enviada com sucesso no equipamento: {nomeEquipErro}\r\n";

                }
                catch (Exception ex)
                {
                    RegistrarErro(ex, nomeEquipErro);
                }

            }

        }
        /// <summary>
        /// Copies the form values into the shared recebe fields, hashes the password and sends the
        /// student, then resets the form to browse mode.
        /// </summary>
        private void btn_enviarAluno_Click_1(object sender, EventArgs e)
        {
            recebeID = tb_id.Text;
            recebeNome = nomeCompleto.Text;
            recebeCPF = CPF.Text;
            recebeSenha = tb_senha.Text;

            // Order matters: the hash and salt must exist before EnviarAlunoParaCatraca builds the
            // JSON payloads.
            criaHashSenha();
            EnviarAlunoParaCatraca();

            // Only ID and name are cleared; recebeSenha, recebeHash and recebeSalt keep their
            // values until the next hashing.
            recebeID = "";
            recebeNome = "";

            // The form is cleared while async HTTP sends may still be running; their URLs were
            // already built from these fields.
            tb_id.Text = string.Empty;
            nomeCompleto.Text = string.Empty;
            tb_idEnvio.Text = string.Empty;
            tb_nomeEnvio.Text = string.Empty;
            CPF.Text = string.Empty;
            dateTimePicker3.Text = string.Empty;
            Celular.Text = string.Empty;
            Telefone.Text = string.Empty;
            Endereço.Text = string.Empty;
            Complemento.Text = string.Empty;
            Cep.Text = string.Empty;
            Cidade.Text = string.Empty;
            Mensalidade.Text = string.Empty;
            dateTimePicker1.Text = string.Empty;
            dateTimePicker2.Text = string.Empty;
            tb_senha.Text = string.Empty;

            tb_id.Enabled = false;
            nomeCompleto.Enabled = false;
            CPF.Enabled = false;
            dateTimePicker3.Enabled = false;
            Celular.Enabled = false;
            Telefone.Enabled = false;
            Endereço.Enabled = false;
            Complemento.Enabled = false;
            Cep.Enabled = false;
            Cidade.Enabled = false;
            Mensalidade.Enabled = false;
            dateTimePicker1.Enabled = false;
            dateTimePicker2.Enabled = false;
            tb_senha.Enabled = false;
            dataGridView1.Enabled = true;
            btn_novo.Enabled = true;
            btn_salvar.Enabled = false;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Visible = false;
            btn_enviarAluno.Enabled = false;
            btn_AddFoto.Enabled = false;
            btn_enviaFoto.Enabled = false;
            // Besides the usual browse-mode reset, the renewal, payment, equipment and QR code
            // buttons are also disabled until another student is selected.
            btn_renovacao.Enabled = false;
            btn_pagamentos.Enabled = false;
            btn_cadastroEquip.Enabled = false;
            btn_gerarQrCode.Enabled = false;
        }

        /// <summary>
        /// Runs a search on each keystroke using the column chosen in cb_BuscaPor; with nothing
        /// selected there, the grid is left unchanged.
        /// </summary>
        private void tb_buscarAluno_TextChanged(object sender, EventArgs e)
        {
            var selectedItem = (ComboboxItem)cb_BuscaPor.SelectedItem;
            if (selectedItem != null)
            {
                // An item value of 1 searches by name, and any other value searches by CPF.
                string buscarPor = selectedItem.Value == 1 ? "T_NOMECOMPLETO" : "N_CPF";
                // Single quotes are doubled so the typed text stays inside the SQL string literal,
                // e.g. D'Avila becomes D''Avila.
                string textoBusca = tb_buscarAluno.Text.Replace("'", "''");

                string att = $@"SELECT 
                                    N_IDALUNO as 'ID',
                                    T_NOMECOMPLETO as 'Aluno',
                                    N_CPF as 'CPF',
                                    D_NASCIMENTO as 'Nascimento',
                                    N_CELULAR as 'Celular',
                                    N_TELEFONE as 'Telefone',
                                    T_ENDEREÇO as 'Endereço',
                                    T_COMPLEMENTO as 'Complemento',
                                    N_CEP as 'CEP',
                                    T_CIDADE as 'Cidade',
                                    N_MENSALIDADE as 'Mensalidade',
                                    strftime('%d/%m/%Y',D_INSCRIÇAO) as 'Inscrição',
                                    strftime('%d/%m/%Y',D_VENCIMENTO) as 'Vencimento',
                                    N_SENHA as 'Senha',
                                    N_IDHORARIO as 'Horario',
                                    T_OBSERVACAO as 'Observação',
                                    T_EMAIL as 'E-mail'
                                FROM tb_aluno WHERE {buscarPor} LIKE '%{textoBusca}%' AND N_TIPO = 1";
                // A substring match: empty text gives LIKE '%%', which returns every N_TIPO = 1
                // row with a non-null value in the searched column.
                dataGridView1.DataSource = Banco.RodaScript(att);
            }
        }
        /// <summary>
        /// Clears the search box and reloads all N_TIPO = 1 rows. Setting Text raises TextChanged
        /// first, so a filtered query may run just before this full one replaces it.
        /// </summary>
        private void btn_limparBusca_Click(object sender, EventArgs e)
        {
            tb_buscarAluno.Text = "";
            dataGridView1.ClearSelection();

            string att = $@"SELECT 
                                    N_IDALUNO as 'ID',
                                    T_NOMECOMPLETO as 'Aluno',
                                    N_CPF as 'CPF',
                                    D_NASCIMENTO as 'Nascimento',
                                    N_CELULAR as 'Celular',
                                    N_TELEFONE as 'Telefone',
                                    T_ENDEREÇO as 'Endereço',
                                    T_COMPLEMENTO as 'Complemento',
                                    N_CEP as 'CEP',
                                    T_CIDADE as 'Cidade',
                                    N_MENSALIDADE as 'Mensalidade',
                                    strftime('%d/%m/%Y',D_INSCRIÇAO) as 'Inscrição',
                                    strftime('%d/%m/%Y',D_VENCIMENTO) as 'Vencimento',
                                    N_SENHA as 'Senha',
                                    N_IDHORARIO as 'Horario',
                                    T_OBSERVACAO as 'Observação',
                                    T_EMAIL as 'E-mail'
                        FROM tb_aluno WHERE N_TIPO = 1";
            dataGridView1.DataSource = Banco.RodaScript(att);
        }

        /// <summary>
        /// Handler for the webcam form's new-photo event; it passes the picture box's current width
        /// and height to ResizeImage before showing the image.
        /// </summary>
        private void AtualizarPictureBox(Image novaFoto)
        {
            // Ajusta o tamanho da imagem ao tamanho do PictureBox
            pb_Foto.Image = ResizeImage(novaFoto, pb_Foto.Width, pb_Foto.Height);
        }

        /// <summary>
        /// The handler is attached before ShowDialog because the modal form raises the event while
        /// open and ShowDialog does not return until it closes.
        /// </summary>
        private void btn_AddFoto_Click(object sender, EventArgs e)
        {
            using (F_Webcam formWebcam = new F_Webcam())
            {
                formWebcam.NovaFotoCapturada += AtualizarPictureBox;
                formWebcam.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the renewal dialog modally and subscribes FormClosed first, so the grid refreshes
        /// once the dialog closes.
        /// </summary>
        private void btn_renovacao_Click(object sender, EventArgs e)
        {
            F_Renovacao formRenovacao = new F_Renovacao();
            formRenovacao.FormClosed += F_Renovacao_FormClosed;
            formRenovacao.ShowDialog();
        }

        private void F_Renovacao_FormClosed(object sender, FormClosedEventArgs e)
        {
            updateDGV();
        }

        /// <summary>
        /// Reads the whole file into memory and returns it as Base64; File.ReadAllBytes throws if
        /// the path does not exist or cannot be read.
        /// </summary>
        private string ConvertImageToBase64(string imagePath)
        {
            byte[] imageBytes = System.IO.File.ReadAllBytes(imagePath);
            return Convert.ToBase64String(imageBytes);
        }
        /// <summary>
        /// Opens the photo-upload dialog modally; nothing from this control is passed to it.
        /// </summary>
        private void btn_enviaFoto_Click_1(object sender, EventArgs e)
        {
            F_enviarFotoEquip formEnviarFoto = new F_enviarFotoEquip();
            formEnviarFoto.ShowDialog();
        }

        /// <summary>
        /// Opens the payments dialog modally; the FormClosed handler refreshes the grid once it
        /// closes so payment changes show up.
        /// </summary>
        private void btn_pagamentos_Click(object sender, EventArgs e)
        {
            F_Pagamentos formPagamentos = new F_Pagamentos();
            formPagamentos.FormClosed += F_Pagamentos_FormClosed;
            formPagamentos.ShowDialog();
        }

        private void F_Pagamentos_FormClosed(object sender, FormClosedEventArgs e)
        {
            updateDGV();
        }
    }
}
