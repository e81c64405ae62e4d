/*
 * Runs the enrolment and deletion helpers as the main program runs them, one request per helper
 * run. Pedir starts the helper on the simulated reader memory and waits for its port. It can first
 * send a raw request from another local address, which must be closed unanswered, and then posts
 * the real request. The answer must be "OK" for exit code 0 and "Error" otherwise. The last test
 * checks that a helper ends cleanly when the main program is not running.
 */
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace VelvoDor.Tests
{
    /// <summary>The fingerprint helper programs, run as the main program runs them.</summary>
    public class HelpersTests
    {
        /// <summary>
        /// The helpers are reached on the first address the host name resolves to.
        /// </summary>
        static readonly string ip = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString();

        /// <summary>Runs the helper for one request and gives back its exit code; the answer (OK or Error) comes before it ends.</summary>
        static int Pedir(string nome, int porta, string comando, long id, string memoria, string deOutroEndereco = null)
        {
            var p = Processos.Iniciar(Digitais.Helper(nome), env: Digitais.Leitor(memoria));
            Assert.True(Processos.EsperarPorta(ip, porta), nome + " não abriu a porta " + porta);
            // A JSON body; id 42 gives {"userId": 42}.
            string corpo = "{\"userId\": " + id + "}";
            // The client socket is bound to the given source address, so the helper sees the
            // request as coming from another machine. A Read returning 0 means the connection was
            // closed with nothing written back, and the real request below must still be served.
            if (deOutroEndereco != null)
                using (var cliente = new TcpClient(new IPEndPoint(IPAddress.Parse(deOutroEndereco), 0)))
                {
                    // another machine of the network: closed without an answer
                    cliente.Connect(ip, porta);
                    byte[] pedido = Encoding.ASCII.GetBytes($"POST /{comando} HTTP/1.1\r\nContent-Length: {corpo.Length}\r\n\r\n{corpo}");
                    cliente.GetStream().Write(pedido, 0, pedido.Length);
                    Assert.Equal(0, cliente.GetStream().Read(new byte[64], 0, 64));
                }
            string resposta = Processos.Post($"http://{ip}:{porta}/{comando}", corpo);
            Assert.True(p.WaitForExit(10000), nome + " não terminou");
            // Ties the reply to the exit code: 0 pairs with "OK", and any other code with "Error".
            Assert.Equal(p.ExitCode == 0 ? "OK" : "Error", resposta);
            return p.ExitCode;
        }

        [Fact]
        public void CadastraEDeletaDigitalNoLeitor()
        {
            string pasta = Ambiente.Novo();
            string memoria = Path.Combine(pasta, "leitor");
            Process programa = Processos.IniciarPrograma(pasta);
            try
            {
                // Enrolment on port 8057 must succeed and leave 42.tpl in the reader memory.
                Assert.Equal(0, Pedir("Cadastra_IDBIO", 8057, "cadastraBio", 42, memoria));
                Assert.True(File.Exists(Path.Combine(memoria, "42.tpl")));

                // Deletion on port 8058 first drops the request from the other address, then
                // serves the real one and removes the template.
                Assert.Equal(0, Pedir("Deletar_IDBIO", 8058, "deletaBio", 42, memoria, deOutroEndereco: "127.0.0.5"));
                Assert.False(File.Exists(Path.Combine(memoria, "42.tpl")));

                // an id that isn't enrolled
                Assert.Equal(1, Pedir("Deletar_IDBIO", 8058, "deletaBio", 42, memoria));
            }
            finally { Processos.Parar(programa); }
        }

        [Fact]
        public void HelperTerminaSemOProgramaPrincipal()
        {
            string pasta = Ambiente.Novo();
            // No main program is started here, yet the helper must end by itself within 10 s with
            // code 0.
            var p = Processos.Iniciar(Digitais.Helper("Cadastra_IDBIO"), env: Digitais.Leitor(Path.Combine(pasta, "leitor")));
            Assert.True(p.WaitForExit(10000));
            Assert.Equal(0, p.ExitCode);
        }
    }
}
