using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Threading;
using System.Diagnostics;
using ControliD;
using Newtonsoft.Json;

namespace Deletar_IDBIO
{
    class Program
    {
        private static CIDBio idbio = new CIDBio();
        private static string ipServer = "";
        private static bool isRunning = true;

        static async Task Main(string[] args)
        {
            // Minimizing the console window
            NativeMethods.MinimizeConsoleWindow();

            // Obtendo o IP do servidor e iniciando o servidor HTTP
            idbio.SetParameter(ConfigParam.USE_MODELO_FACIAL_PALMAR, "0");
            ipServer = GetLocalIPAddress();
            Console.WriteLine("Starting Identification - Server IP: " + ipServer);

            // Iniciar o servidor HTTP em segundo plano
            Task.Run(() => StartHttpServer());

            // Loop para verificar se o sistema secundário está rodando
            while (isRunning)
            {
                if (!IsSecondarySystemRunning("Jallevo-Block-Date-LITE"))
                {
                    Console.WriteLine("Secondary system is not running. Exiting...");
                    Environment.Exit(0); // Finaliza execução do sistema.
                }
                await Task.Delay(100);
            }
        }

        private static bool IsSecondarySystemRunning(string processName)
        {
            Process[] processes = Process.GetProcessesByName(processName);
            return processes.Length > 0;
        }

        // Método para deletar o usuário na Bio
        private static async Task DeletaUsuario(long userId)
        {
            Console.WriteLine($"Deletando ID {userId}...\r\n");
            RetCode ret = await Task.Run(() => idbio.DeleteTemplate(userId));
            if (ret >= 0)
            {
                Console.WriteLine($"ID {userId} Deletado\r\n");
            }
            else
            {
                Console.WriteLine($"Erro ao deletar ID {userId}: {CIDBio.GetErrorMessage(ret)}\r\n");
                throw new Exception(CIDBio.GetErrorMessage(ret)); // Responde o erro e finaliza a execução do sistema.
            }
        }

        // Este método inicia um servidor HTTP simples em uma determinada porta.
        // Ele fica em execução indefinidamente, aguardando requisições dos clientes.
        private static async Task StartHttpServer()
        {
            TcpListener server = null;
            try
            {
                IPAddress ipAddress = IPAddress.Parse(ipServer);
                server = new TcpListener(ipAddress, 8058);
                server.Start();
                Console.WriteLine("HTTP Server running at http://" + ipServer + ":8058/");

                while (true)
                {
                    var client = await server.AcceptTcpClientAsync();
                    ThreadPool.QueueUserWorkItem(ProcessClientRequest, client);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"Exception: {e}");
                Environment.Exit(1); // Finaliza execução do sistema.
            }
            finally
            {
                server?.Stop();
            }
        }

        private static void ProcessClientRequest(object obj)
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
            int bytesRead = stream.Read(buffer, 0, buffer.Length);
            string requestString = Encoding.UTF8.GetString(buffer, 0, bytesRead);

            if (requestString.StartsWith("POST /deletaBio"))
            {
                int jsonStartIndex = requestString.IndexOf("{");
                int jsonEndIndex = requestString.LastIndexOf("}");
                if (jsonStartIndex >= 0 && jsonEndIndex > jsonStartIndex)
                {
                    string jsonBody = requestString.Substring(jsonStartIndex, jsonEndIndex - jsonStartIndex + 1);
                    dynamic data = JsonConvert.DeserializeObject(jsonBody);
                    long userId = data.userId;
                    Console.WriteLine($"ID DELETANDO: {userId}");

                    try
                    {
                        // Chame a operação assíncrona de forma síncrona
                        DeletaUsuario(userId).Wait();

                        // Enviar resposta para o cliente informado que enviou 
                        string responseString = "HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=UTF-8\r\nContent-Length: 2\r\n\r\nOK";
                        byte[] responseData = Encoding.UTF8.GetBytes(responseString);
                        stream.Write(responseData, 0, responseData.Length);
                        client.Close();
                        Environment.Exit(0); // Finaliza execução do sistema depois de responder.
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Erro ao deletar ID: " + e.Message);
                        string responseString = "HTTP/1.1 500 Internal Server Error\r\nContent-Type: text/plain; charset=UTF-8\r\nContent-Length: 5\r\n\r\nError";
                        byte[] responseData = Encoding.UTF8.GetBytes(responseString);
                        stream.Write(responseData, 0, responseData.Length);
                        client.Close();
                        Environment.Exit(1); // Finaliza execução do sistema.
                    }
                }
            }

            client.Close();
        }

        //Pega o IP da máquina em que o serviço esta rodando
        private static string GetLocalIPAddress()
        {
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName()); // Obtém o nome do host e suas entradas de endereço IP
            foreach (IPAddress ip in host.AddressList) // Percorre a lista de endereços IP
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork) // Verifica se o endereço é IPv4
                {
                    return ip.ToString(); // Retorna o primeiro endereço IPv4 encontrado
                }
            }
            throw new Exception("Endereço IP local não encontrado."); // Lança uma exceção se nenhum IPv4 for encontrado
        }
    }
}
