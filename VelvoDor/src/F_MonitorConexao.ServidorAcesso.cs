/*
 * Answers access-reader traffic and signs this server in on a reader. StartAccessServer binds a
 * TCP listener to Globais.ipServer and hands each awaited socket to the thread pool. The Send
 * helpers write raw HTTP/1.1 replies onto such sockets. RegisterServerOnDevice logs in to the
 * reader at urlDevice and keeps the returned session. It then creates a device entry pointing at
 * Globais.ipServer and Globais.serverPort1, points the reader's online client at that entry's id,
 * and logs each step to tb_log.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Guna.UI2.WinForms;
using VelvoDor;

namespace VelvoDor
    {
    public partial class F_MonitorConexao : Form
        {

        /// <summary>
        /// Reads the id as eight hex digits, turns the first three bytes into characters and keeps
        /// the last byte as a decimal number. For example, 0x41424305 gives "41424305" and returns
        /// "ABC5". Values that need more than eight hex digits give longer text, and only its first
        /// eight digits are used.
        /// </summary>
        internal static string FormatComponentId(long componentId)
            {
                string hexValue = componentId.ToString("X8");
                char part1 = (char)Convert.ToInt32(hexValue.Substring(0, 2), 16); // Converte o primeiro byte (2 caracteres hexadecimais)
                char part2 = (char)Convert.ToInt32(hexValue.Substring(2, 2), 16); // Converte o segundo byte
                char part3 = (char)Convert.ToInt32(hexValue.Substring(4, 2), 16); // Converte o terceiro byte
                int part4 = Convert.ToInt32(hexValue.Substring(6, 2), 16);        // O último byte será um número inteiro
                return $"{part1}{part2}{part3}{part4}"; // Retorna a string formatada
            }
        /// <summary>
        /// Funções do NCloud da ControlId
        /// </summary>
        /// <param name="clientSocket"></param>
        internal static void SendEmptyResponse(Socket clientSocket)
            {
               
                // An empty 200 reply with a zero Content-Length, so the request is answered
                // without a body.
                string response = "HTTP/1.1 200 OK\r\nContent-Length: 0\r\n\r\n"; //Resposta de paramentro enviado pelo equipamento para envio de acesso.
                SendResponse(clientSocket, response);
            }

        internal static void SendAccessAnswer(Socket clientSocket)
            {
                // Headers and body go out in one Send, with the body after the blank line that
                // ends the headers; the length counts the body's UTF-8 bytes.
                string response = $"HTTP/1.1 200 OK\r\nContent-Length: {Encoding.UTF8.GetByteCount(access_answer)}\r\n\r\n{access_answer}";
                var responseBytes = Encoding.UTF8.GetBytes(response);
                clientSocket.Send(responseBytes);
            }

        internal static void SendResponse(Socket clientSocket, string response)
            {
                // The text is encoded as UTF-8 and written in one blocking Send. The socket is
                // left open for the caller.
                var responseBytes = Encoding.UTF8.GetBytes(response);
                clientSocket.Send(responseBytes);
            }
        /// <summary>
        /// Servidor de acesso NCloud para receber acessos dos leitores embarcados nos equipamentos.
        /// </summary>
        private static async void StartAccessServer(int port)
            {
                Socket listener = new Socket(AddressFamily.InterNetwork,
                    SocketType.Stream,
                    ProtocolType.Tcp);
                IPEndPoint localEndPoint =
                    new IPEndPoint(IPAddress.Parse(Globais.ipServer), port);
                listener.Bind(localEndPoint);
                // Backlog of two pending connections waiting to be accepted.
                listener.Listen(2);
                Console.WriteLine(
                    $"Servidor iniciado na porta {port}!!");

                // The loop never exits, so the listener stays bound for the life of the process.
                // Each awaited socket is queued on the thread pool, so the loop goes straight back
                // to waiting.
                while (true)
                    {
                        Socket clientSocket = await F_MonitorConexao.AcceptAsync(listener);
                        ThreadPool.QueueUserWorkItem(F_MonitorConexao.ClientThread, clientSocket);
                    }
            }

        private async void RegisterServerOnDevice()
            {
                try
                    {
                        tb_log.Text += $"\r\n[{DateTime.Now}] Equipamento: {Globais.nomeEquip}";
                        string respostaLogin =
                            ApiControlId.WebJson.Send("http://" + urlDevice + "login", Globais.LoginEquipamento(urlDevice), null);
                        // Importa response do login para poder fazer o SET de entrada no Device
                        if (respostaLogin.Contains("session"))
                            {
                                // Splitting on quotes puts the first value at index 3:
                                // {"session":"abc"} splits into {, session, :, abc and }, which
                                // gives abc. If the reply has no session, session keeps its
                                // earlier value and the later calls still run.
                                session = respostaLogin.Split('"')[3];
                                tb_log.Text += $"\r\n[{DateTime.Now}] Login realizado com sucesso!";
                            }

                        // servidor jallevo para receber os eventos de acesso do leitor nos equipamentos.
                        tb_log.Text += $"\r\n[{DateTime.Now}] Enviando servidor para o equipamento: {Globais.nomeEquip}";
                        string json =
                            "{\"object\":\"devices\",\"values\":[{\"name\":\"Servidor Acesso Jallevo\",\"ip\":\"http://" +
                            Globais.ipServer + ":" + Globais.serverPort1 + "/API\",\"public_key\":\"\"}]}";

                        // The reader answers create_objects with an ids array whose first entry is
                        // the new device's id. If the array is missing or empty,
                        // Globais.guardaDevice keeps its earlier value.
                        var ids = JObject.Parse(
                                ApiControlId.WebJson.Send("http://" + urlDevice + "create_objects", json,
                                    session))["ids"] as
                            JArray;
                        if (ids != null && ids.Count > 0)
                            {
                                // Pegando o id do device para poder setar o device apontando para o servidor jallevo.
                                Globais.guardaDevice = ids[0].ToString();
                                // Keeps only digits, so the id can sit inside the server_id string
                                // below.
                                Globais.guardaDevice =
                                    new string(Globais.guardaDevice.Where(c => char.IsDigit(c)).ToArray());
                            }

                        // Must come after create_objects, because it points the reader's online
                        // client at the device entry just created.
                        string configServidorOnline = "{\"online_client\":{\"server_id\":\"" + Globais.guardaDevice + "\"}}";
                        ApiControlId.WebJson.Send("http://" + urlDevice + "set_configuration", configServidorOnline, session);

                        var configIdentificacaoLocal = "{\"general\":{\"local_identification\":\"1\"}}";
                        ApiControlId.WebJson.Send("http://" + urlDevice + "set_configuration", configIdentificacaoLocal, session);

                        tb_log.Text += $"\r\n[{DateTime.Now}] Servidor cadastrado com sucesso no equipamento: {Globais.nomeEquip}\r\n";
                    }
                catch (Exception)
                    {
                        // Any failure in login, creation or configuration lands here. The
                        // remaining steps are skipped and changes already made on the reader stay
                        // in place.
                        tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao cadastrar servidor no equipamento: {Globais.nomeEquip}\r\n";
                    }
            }
        /// <summary>
        /// Holds one frame: its operation code and its payload bytes.
        /// </summary>
        private struct WebSocketFrame
        {
            public int OpCode;
            public byte[] Payload;
        }
        }
    }
