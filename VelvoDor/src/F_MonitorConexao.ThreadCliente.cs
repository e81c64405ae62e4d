/*
 * Reads one request from an accepted socket, routes it by its request line and then closes the
 * socket. Turnstile events write to shared Globais fields that other code can read.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace VelvoDor
{
    public partial class F_MonitorConexao : Form
    {

        internal static void ClientThread(object state)
        {
            try
            {
                Socket clientSocket = (Socket)state;
                // A single Receive reads at most 1024 bytes, so only that much of the request is
                // examined.
                byte[] buffer = new byte[1024];
                int receivedBytes = clientSocket.Receive(buffer);
                string requestString = Encoding.UTF8.GetString(buffer, 0, receivedBytes);

                // StartsWith is case-sensitive here, so the lowercase /api notifications path
                // skips this branch.
                if (requestString.StartsWith("POST /API"))
                {
                    TrataRequisicao(requestString, clientSocket);
                }
                else if (requestString.StartsWith("POST /api/notifications/catra_event"))
                {
                    string clientIP = ((IPEndPoint)clientSocket.RemoteEndPoint).Address.ToString();
                    string formattedIP = string.Join(".", clientIP.Split('.').Select(s => s.PadLeft(3, '0')));
                    formattedIP = formattedIP.Replace(".", "");

             

                    // Captures the first quoted value of a "name" key, allowing spaces around the
                    // colon.
                    string pattern = "\\\"name\\\" *: *\\\"([^\\\"]+)\\\"";
                    Match match = Regex.Match(requestString, pattern);

                    if (match.Success)
                    {
                        // Each event replaces the previous name, while the log text keeps growing.
                        Globais.nomeEventoDeGiro = match.Groups[1].Value;
                        Globais.textoLog += $"\r\nClient IP: {formattedIP}\r\nNome do Evento: {Globais.nomeEventoDeGiro}";

                    }
                    SendEmptyResponse(clientSocket);
                }
                else
                {
                    SendResponse(clientSocket, "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\n\r\n");
                }

                clientSocket.Shutdown(SocketShutdown.Both);
                clientSocket.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                ((Socket)state).Close();
            }
        }

    }
}
