using System.Diagnostics;
using System.IO;
using System.Net;
using Xunit;

namespace VelvoDor.Tests
{
    /// <summary>The fingerprint helper programs, run as the main program runs them.</summary>
    public class HelpersTests
    {
        static readonly string ip = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString();

        static int Pedir(string nome, int porta, string comando, long id, string memoria)
        {
            var p = Processos.Iniciar(Digitais.Helper(nome), env: Digitais.Leitor(memoria));
            Assert.True(Processos.EsperarPorta(ip, porta), nome + " não abriu a porta " + porta);
            Processos.Post($"http://{ip}:{porta}/{comando}", "{\"userId\": " + id + "}");
            Assert.True(p.WaitForExit(10000), nome + " não terminou");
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
                Assert.Equal(0, Pedir("Cadastra_IDBIO", 8057, "cadastraBio", 42, memoria));
                Assert.True(File.Exists(Path.Combine(memoria, "42.tpl")));

                Assert.Equal(0, Pedir("Deletar_IDBIO", 8058, "deletaBio", 42, memoria));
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
            var p = Processos.Iniciar(Digitais.Helper("Cadastra_IDBIO"), env: Digitais.Leitor(Path.Combine(pasta, "leitor")));
            Assert.True(p.WaitForExit(10000));
            Assert.Equal(0, p.ExitCode);
        }
    }
}
