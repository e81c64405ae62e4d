/*
 * Three xUnit checks on the built program: its config file names localhost for the database and
 * mail servers, Program.Main shows a visible F_Login that is also Program.MainForm, and the access
 * server answers a POST to device_is_alive.fcgi with an empty body. The Main test finds and closes
 * the login form from a WinForms timer, which lets Main return.
 */
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace VelvoDor.Tests
{
    /// <summary>The main program starts, and the access server's joined names answer a device.</summary>
    public class BuildStartTests
    {
        [Fact]
        public void ProgramaConstruidoLevaAsConfiguracoesDoAppConfig()
        {
            // OpenExeConfiguration reads the .config beside the given exe, so this checks the file
            // built with the program, not the test assembly's own settings.
            var configuracoes = ConfigurationManager.OpenExeConfiguration(Path.Combine(Ambiente.PastaPrograma, "Jallevo-Block-Date-LITE.exe")).AppSettings.Settings;
            Assert.Equal("localhost", configuracoes["servidorBanco"]?.Value);
            Assert.Equal("localhost", configuracoes["servidorEmail"]?.Value);
        }

        [Fact]
        public void MainAbreAJanelaDeLogin()
        {
            Ambiente.Novo();
            F_Login login = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                login = Application.OpenForms.OfType<F_Login>().FirstOrDefault(f => f.Visible);
                if (login == null) return;
                timer.Stop();
                login.Close();
            };
            timer.Start();
            // The timer ticks only while a message loop pumps this thread; if Main returns without
            // a visible F_Login having been seen, login stays null and the assertion fails.
            Program.Main(new string[0]);
            Assert.NotNull(login);
            Assert.Same(Program.MainForm, login);
        }

        [Fact]
        public void ServidorDeAcessoRespondeDeviceIsAlive()
        {
            Ambiente.Novo();
            ServidorAcesso.Iniciar();
            // The server's accept loop may run on this thread's messages (when CONECTAR started it), so they are pumped meanwhile.
            var resposta = Task.Run(() => Processos.Post($"http://{ServidorAcesso.Ip}:{Globais.serverPort1}/API/device_is_alive.fcgi", "{}"));
            Reflexao.Esperar(10000, () => resposta.IsCompleted);
            Assert.Equal("", resposta.Result);
        }
    }
}
