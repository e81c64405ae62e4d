/*
 * Runs the fingerprint identification service. Main takes the machine's first IPv4 address, starts
 * a listener on port 8056 and exits when the watched process is gone, polling every 100 ms. Once
 * the port is bound, a background loop captures fingers and posts each identified userId, with a
 * Unix-seconds timestamp, to port 8055 on the same address. A POST to /cancelaIdentificacao from
 * that address cancels the capture, answers 200 and ends the process, which frees the reader and
 * port 8056.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ControliD;
using System.Threading;
using System.Diagnostics;

namespace Identifica_IDBIO
{
    class Program
    {
        private static CIDBio idbio = new CIDBio();

        private static string ipServer = "";

        private static bool isRunning = true;

        static async Task Main(string[] args)
        {

            // This must run before StartHttpServer, which parses this value.
            ipServer = GetLocalIPAddress();

            Console.WriteLine("Starting Identification - Server IP: " + ipServer);

            _ = Task.Run(() => StartHttpServer());

            while (isRunning)
            {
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

        // Lê os dedos apresentados ao leitor e envia cada ID identificado ao servidor de acesso (porta 8055)
        private static async Task IdentificarUsuarios()
        {
            // One HttpClient serves every post made by this loop.
            using (HttpClient client = new HttpClient())
            {
                var ret = RetCode.SUCCESS;
                // The loop stops only on ERROR_CANCELED, which the CancelCapture call in
                // ProcessClientRequest produces; any other error is logged and the capture starts
                // again.
                while (ret != RetCode.ERROR_CANCELED)
                {
                    // A non-negative code means userId holds a match; ERROR_NO_FINGER is an
                    // ordinary empty pass and prints nothing.
                    ret = idbio.CaptureAndIdentify(out long userId);
                    if (ret >= 0)
                    {
                        Console.WriteLine("ID " + userId + " Identificado\r\n");

                        // userId vai por último: o servidor lê o ID até " HTTP"
                        long time = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                        // For userId 42, the URL ends in "&userId=42", after the time parameter.
                        string url = "http://" + ipServer + ":8055/API/liberaIDBIO?time=" + time + "&userId=" + userId;

                        try
                        {
                            // The reply status is not read; only a thrown exception, such as a
                            // refused connection, is logged, and the loop carries on.
                            await client.PostAsync(url, null);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("Erro ao enviar ID " + userId + ": " + e.Message);
                        }
                    }
                    else if (ret != RetCode.ERROR_NO_FINGER)
                    {
                        Console.WriteLine(CIDBio.GetErrorMessage(ret) + "\r\n");
                    }
                }
            }
        }

        private static async Task StartHttpServer()
        {
            TcpListener server = null;

            try
            {
                IPAddress ipAddress = IPAddress.Parse(ipServer);
                server = new TcpListener(ipAddress, 8056);
                // If the bind fails, the catch exits with code 1 before identification starts.
                server.Start();

                // Reads the reader only once the port is its own: a copy that finds 8056 taken ends in the catch, before any finger
                _ = Task.Run(() => IdentificarUsuarios());

                Console.WriteLine("HTTP Server running at http://" + ipServer + ":8056/");

                while (true)
                {
                    var client = await server.AcceptTcpClientAsync();

                    // Each connection goes to a pool thread so accepting continues.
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
            // A single Read of at most 1024 bytes decides the route, and only the start of that
            // text is compared.
            int bytesRead = stream.Read(buffer, 0, buffer.Length);
            string requestText = Encoding.UTF8.GetString(buffer, 0, bytesRead);

            if (requestText.StartsWith("POST /cancelaIdentificacao"))
            {
                // Para a captura e libera o leitor e a porta para o cadastro ou a exclusão
                idbio.CancelCapture();
                Console.WriteLine("Identificação cancelada");

                // Content-Length 2 matches the two bytes of "OK".
                string response = "HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=UTF-8\r\nContent-Length: 2\r\n\r\nOK";
                byte[] responseBuffer = Encoding.UTF8.GetBytes(response);
                stream.Write(responseBuffer, 0, responseBuffer.Length);
                client.Close();

                // Exits with code 0 right after the reply, which ends the identification loop and
                // the listener with the process.
                System.Environment.Exit(0);
            }

            // Any other request is closed with no reply.
            client.Close();
        }

        static string GetLocalIPAddress()
        {
            // Returns the first IPv4 address in resolver order; if there is none, the exception
            // ends Main before the listener starts.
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
