/*
 * Runs a one-shot fingerprint enrollment service. Main switches on the reader's server parameter,
 * takes the machine's first IPv4 address and starts a TCP listener on port 8057 in the background,
 * then polls every 100 ms and exits when the watched process is gone. A POST to /cadastraBio from
 * that same address carries a userId in JSON, and the reader enrolls that ID. The caller then gets
 * a minimal 200 or 500 HTTP reply, and the whole process ends with code 0 or 1. Main and the
 * pool-thread handlers share the one reader object.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ControliD;
using System.Threading;
using System.Diagnostics;
using Newtonsoft.Json;

namespace Cadastra_IDBIO
{
    class Program
    {
        private static CIDBio idbio = new CIDBio();

        /// <summary>
        /// Main fills this before starting the listener task, which parses it, so those two steps
        /// must keep their order.
        /// </summary>
        private static string ipServer = "";

        private static bool isRunning = true;

        static async Task Main(string[] args)
        {

            idbio.SetParameter(ConfigParam.USE_SERVER, "1");

            ipServer = GetLocalIPAddress();

            Console.WriteLine("Starting Identification - Server IP: " + ipServer);

            // Not awaited, so the polling loop starts at once; the listener's own failures end the
            // process through its catch.
            _ = Task.Run(() => StartHttpServer());

            while (isRunning)
            {
                // Environment.Exit here also ends any enrollment still running on a pool thread.
                if (!IsSecondarySystemRunning("Jallevo-Block-Date-LITE"))
                {
                    Console.WriteLine("Secondary system is not running. Exiting...");
                    System.Environment.Exit(0);
                }

                await Task.Delay(100);
            }
        }

        // Função para verificar se o programa secundário está em execução
        private static bool IsSecondarySystemRunning(string processName)
        {
            var processes = Process.GetProcessesByName(processName);
            return processes.Length > 0;
        }

        private static async Task CadastrarUsuario(long userId)
        {
            Console.WriteLine("Cadastrando ID " + userId + "... Pressione o dedo 3 vezes no dispositivo\r\n");

            // The capture runs on a pool thread. A non-negative code counts as success, and a
            // negative one becomes an exception with the reader's error text, which
            // ProcessClientRequest turns into the 500 reply.
            var ret = await Task.Run(() => idbio.CaptureAndEnroll(userId));
            if (ret >= 0)
            {
                Console.WriteLine("ID " + userId + " Cadastrado\r\n");
            }
            else
            {
                Console.WriteLine("Erro ao cadastrar ID " + userId + ": " + CIDBio.GetErrorMessage(ret) + "\r\n");
                throw new Exception(CIDBio.GetErrorMessage(ret)); // Responde o erro e finaliza a execução do sistema.
            }
        }

        private static async Task StartHttpServer()
        {
            TcpListener server = null;

            try
            {
                // Binds only to the address from GetLocalIPAddress; a parse or bind failure, such
                // as the port already in use, reaches the catch and exits with code 1.
                IPAddress ipAddress = IPAddress.Parse(ipServer);
                server = new TcpListener(ipAddress, 8057);
                server.Start();

                Console.WriteLine("HTTP Server running at http://" + ipServer + ":8057/");

                while (true)
                {
                    var client = await server.AcceptTcpClientAsync();

                    // Each connection goes to a pool thread so the accept loop keeps running.
                    ThreadPool.QueueUserWorkItem(ProcessClientRequest, client);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: {0}", e);
                System.Environment.Exit(1);
            }
            finally
            {
                server?.Stop();
            }
        }

        private static void ProcessClientRequest(Object obj)
        {
            var client = (TcpClient)obj;
            // Só atende o sistema principal, que chama deste mesmo computador
            if (!((IPEndPoint)client.Client.RemoteEndPoint).Address.Equals(((IPEndPoint)client.Client.LocalEndPoint).Address))
            {
                client.Close();
                return;
            }
            var stream = client.GetStream();

            byte[] buffer = new byte[1024];
            // A single Read of at most 1024 bytes, so the JSON body must arrive within that first
            // read.
            int bytesRead = stream.Read(buffer, 0, buffer.Length);
            string requestText = Encoding.UTF8.GetString(buffer, 0, bytesRead);

            if (requestText.StartsWith("POST /cadastraBio"))
            {
                // Extrair o JSON do corpo da requisição
                int jsonStartIndex = requestText.IndexOf("{");
                // The JSON spans the first "{" to the last "}"; for a body {"userId": 42}, that
                // substring parses to userId 42.
                int jsonEndIndex = requestText.LastIndexOf("}");
                if (jsonStartIndex >= 0 && jsonEndIndex > jsonStartIndex)
                {
                    string jsonString = requestText.Substring(jsonStartIndex, jsonEndIndex - jsonStartIndex + 1);

                    dynamic data = JsonConvert.DeserializeObject(jsonString);
                    long userId = data.userId;

                    Console.WriteLine("ID CADASTRANDO: " + userId);

                    try
                    {
                        CadastrarUsuario(userId).Wait();

                        // Content-Length 2 matches the two bytes of "OK"; the error reply uses 5
                        // for "Error".
                        string response = "HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=UTF-8\r\nContent-Length: 2\r\n\r\nOK";
                        byte[] responseBuffer = Encoding.UTF8.GetBytes(response);
                        stream.Write(responseBuffer, 0, responseBuffer.Length);
                        client.Close();
                        System.Environment.Exit(0); // Finaliza execução do sistema depois de responder.
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Erro ao cadastrar ID: " + e.Message);

                        string response = "HTTP/1.1 500 Internal Server Error\r\nContent-Type: text/plain; charset=UTF-8\r\nContent-Length: 5\r\n\r\nError";
                        byte[] responseBuffer = Encoding.UTF8.GetBytes(response);
                        stream.Write(responseBuffer, 0, responseBuffer.Length);
                        client.Close();

                        System.Environment.Exit(1);
                    }
                }
            }

            // Reached for any other path or a body without braces: the connection closes with no
            // reply.
            client.Close();
        }

        static string GetLocalIPAddress()
        {
            // Returns the first IPv4 address in resolver order; if there is none, the exception
            // escapes Main before the listener starts.
            var host = Dns.GetHostEntry(Dns.GetHostName());

            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }

            throw new Exception("Endereço IP local não encontrado.");
        }
    }
}
