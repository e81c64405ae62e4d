/*
 * Exercises the desk fingerprint reader through the real helper executables and the main program.
 * Each test builds a fresh local database with the reader switched on and one current student with
 * id 42. It then starts the main program so the helpers it launches stay up, and simulates the
 * reader through a memory folder that the test and the helpers share through the IDBIO_MEMORIA
 * variable. A finger is presented by dropping a "dedo" file holding an id into that folder, and
 * the reader removes the file once read. The identification helper serves port 8056, so tests that
 * leave it running cancel it in finally and wait for the port to close before the next test starts
 * its own copy.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelvoDor.UserControls;
using Xunit;

namespace VelvoDor.Tests
{
    /// <summary>The desk fingerprint reader with N_IDBIO = "1": Identifica_IDBIO and the main program's jobs on it (issue 11).</summary>
    public class FingerprintTests
    {
        /// <summary>
        /// Every HTTP call and port probe in this class goes to this address, the same one
        /// ServidorAcesso exposes.
        /// </summary>
        static string Ip => ServidorAcesso.Ip;

        /// <summary>Fresh local DB with the desk reader switched on; the reader's memory, shared with the helpers the program starts.</summary>
        static string Preparar()
        {
            string memoria = Path.Combine(Ambiente.Novo(), "leitor");
            Directory.CreateDirectory(memoria);
            // Set on the test process so that the main program and the helpers started afterwards
            // inherit it and see the same simulated reader memory.
            Environment.SetEnvironmentVariable("IDBIO_MEMORIA", memoria);
            // The program starts its helpers from integra_IDBIO beside its exe, here the tests' output folder.
            string integra = Path.Combine(Ambiente.PastaSaida, "integra_IDBIO");
            Directory.CreateDirectory(integra);
            // Each helper file is deleted before it is copied because File.Copy without overwrite
            // throws when the target exists, so the output folder always gets the current copies.
            foreach (string arquivo in Directory.GetFiles(Path.Combine(Ambiente.PastaPrograma, "integra_IDBIO")))
            {
                File.Delete(Path.Combine(integra, Path.GetFileName(arquivo)));
                File.Copy(arquivo, Path.Combine(integra, Path.GetFileName(arquivo)));
            }
            Globais.idUsuarioLogado = "1";
            // N_IDBIO = 1 switches the desk reader on for the program.
            Ambiente.Sql("UPDATE tb_configuracoesGerais SET N_IDBIO = 1");
            Ambiente.Sql("INSERT INTO tb_horario (T_NOMEHORARIO) VALUES ('Livre')");
            // A time band from 00:00 to 23:59, so access is not refused because of the hour the
            // test happens to run at.
            Ambiente.Sql("INSERT INTO tb_faixasDeHorario VALUES (1, '00:00', '23:59', 1, 1, 1, 1, 1, 1, 1)");
            // The student's due date is 30 days ahead, so the student is current. Its CPF also
            // names the photo file the monitor test saves, and its id 42 matches the 42.tpl
            // templates the tests create.
            Ambiente.Sql("INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_CPF, D_NASCIMENTO, N_MENSALIDADE, D_INSCRIÇAO, D_VENCIMENTO, N_TIPO, N_SENHA, N_IDHORARIO, T_EMAIL) " +
                         $"VALUES (42, 'Ana Souza', '12345678900', '1990-05-10', 15000, '{DateTime.Today:yyyy-MM-dd}', '{DateTime.Today.AddDays(30):yyyy-MM-dd}', 1, '', 1, '')");
            return memoria;
        }

        /// <summary>The main program runs (from a folder of its own), so that the helpers it starts stay up.</summary>
        static Process Programa()
        {
            // The program runs from a "programa" folder under the current directory, created
            // together with its DADOS/WEBCAM subfolder before the start.
            string pasta = Path.Combine(Environment.CurrentDirectory, "programa");
            Directory.CreateDirectory(Path.Combine(pasta, "DADOS", "WEBCAM"));
            return Processos.IniciarPrograma(pasta);
        }

        /// <summary>Presents a finger to the reader and waits until the reader has read it.</summary>
        static void Apresentar(string memoria, long id)
        {
            // The id is written under a temporary name and then renamed to "dedo", so the reader
            // never sees the file before its content is complete.
            File.WriteAllText(Path.Combine(memoria, "dedo.novo"), id.ToString());
            File.Move(Path.Combine(memoria, "dedo.novo"), Path.Combine(memoria, "dedo"));
            // The reader deletes "dedo" once it has consumed the finger. Waiting up to 5 s for
            // that keeps two presentations in a row from overwriting each other.
            Reflexao.Esperar(5000, () => !File.Exists(Path.Combine(memoria, "dedo")));
        }

        /// <summary>Cancels the running Identifica_IDBIO and waits until it has let go of its port, which the next test's copy needs.</summary>
        static void PararIdentificacao()
        {
            Processos.Post($"http://{Ip}:8056/cancelaIdentificacao", "");
            // Polls until a probe of port 8056 fails, meaning the helper has closed its listener.
            Reflexao.Esperar(5000, () => !Processos.EsperarPorta(Ip, 8056, 0));
        }

        /// <summary>
        /// The helper is started by hand with the reader's environment while the main program runs.
        /// A cancel request must be answered "OK" and make the helper exit with code 0 within 5 s.
        /// </summary>
        [Fact]
        public void IdentificaAtendeCancelaIdentificacaoETermina()
        {
            string memoria = Preparar();
            Process programa = Programa();
            try
            {
                var identifica = Processos.Iniciar(Digitais.Helper("Identifica_IDBIO"), env: Digitais.Leitor(memoria));
                Assert.True(Processos.EsperarPorta(Ip, 8056), "Identifica_IDBIO não abriu a porta 8056");
                Assert.Equal("OK", Processos.Post($"http://{Ip}:8056/cancelaIdentificacao", ""));
                Assert.True(identifica.WaitForExit(5000), "Identifica_IDBIO não terminou");
                Assert.Equal(0, identifica.ExitCode);
            }
            finally { Processos.Parar(programa); }
        }

        /// <summary>
        /// Two copies of Identifica_IDBIO: the first holds port 8056, and the second cannot bind it
        /// and must exit with code 1 without consuming the finger. The finger then goes to the
        /// first copy exactly once.
        /// </summary>
        [Fact]
        public void SegundaCopiaSemAPortaTerminaSemTomarODedo()
        {
            string memoria = Preparar();
            File.WriteAllText(Path.Combine(memoria, "42.tpl"), "");
            string exe = Digitais.Helper("Identifica_IDBIO");
            var leitor = Digitais.Leitor(memoria);
            Process programa = Programa();
            var primeira = Processos.Iniciar(exe, env: leitor);
            var lidos = new System.Collections.Concurrent.ConcurrentQueue<string>();
            // Output lines arrive on another thread, so the lines containing "Identificado" are
            // kept in a concurrent queue.
            primeira.OutputDataReceived += (s, e) => { if (e.Data?.Contains("Identificado") == true) lidos.Enqueue(e.Data); };
            try
            {
                Assert.True(Processos.EsperarPorta(Ip, 8056), "Identifica_IDBIO não abriu a porta 8056");
                // the running copy held still, so that only the new one could take the finger meanwhile
                Process.Start("kill", "-STOP " + primeira.Id).WaitForExit();
                // The finger is presented while the first copy is frozen by SIGSTOP, so the second
                // copy is the only reader awake that could take it.
                File.WriteAllText(Path.Combine(memoria, "dedo.novo"), "42");
                File.Move(Path.Combine(memoria, "dedo.novo"), Path.Combine(memoria, "dedo"));
                var segunda = Processos.Iniciar(exe, env: leitor);
                Assert.True(segunda.WaitForExit(10000), "a segunda cópia não terminou");
                Assert.Equal(1, segunda.ExitCode);
                // The "dedo" file still being present shows that the second copy left the finger
                // untouched.
                Assert.True(File.Exists(Path.Combine(memoria, "dedo")), "a segunda cópia tomou o dedo");

                // SIGCONT resumes the first copy, which then reads the waiting finger.
                Process.Start("kill", "-CONT " + primeira.Id).WaitForExit();
                Reflexao.Esperar(5000, () => !lidos.IsEmpty);
                // Exactly one matching line: the finger was identified once, and only by the first
                // copy.
                Assert.Equal(new[] { "ID 42 Identificado" }, lidos);
            }
            finally
            {
                // The copy is resumed again here in case an assertion failed while it was stopped,
                // since a stopped process could not answer the cancel request below.
                Process.Start("kill", "-CONT " + primeira.Id).WaitForExit();
                PararIdentificacao();
                Processos.Parar(primeira);
                Processos.Parar(programa);
            }
        }

        /// <summary>
        /// With one device recorded and a template for 42, the monitor's connect button must start
        /// identification. The unknown id 99 must produce neither an access row nor a log line,
        /// while id 42 makes the device turn, shows the student's name and records one "Liberado"
        /// access.
        /// </summary>
        [Fact]
        public void DigitalCadastradaLiberaPeloMonitorEDesconhecidaNaoEnviaNada()
        {
            string memoria = Preparar();
            Equipamentos.Gravar("127.0.0.30", 4, nome: "Catraca");
            File.WriteAllText(Path.Combine(memoria, "42.tpl"), "");
            // the student's photo, which the monitor shows
            using (var foto = new Bitmap(30, 40)) foto.Save(Path.Combine("DADOS", "WEBCAM", "42_12345678900.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            // Starts the simulated device. Its standard output shows each request it receives,
            // which the flag below watches.
            var equipamento = Equipamentos.Iniciar("127.0.0.30", "qs");
            Process programa = Programa();
            var monitor = new F_MonitorConexao();
            try
            {
                Dialogos.Capturar(() => monitor.Show());
                // Connecting must raise no dialog.
                Assert.Empty(Dialogos.Capturar(() => Reflexao.Chamar(monitor, "btn_conectar_Click")));
                Assert.True(Processos.EsperarPorta(Ip, 8056), "CONECTAR não iniciou Identifica_IDBIO");

                // the access server shares the program's one database connection: the DB is read once the device has turned
                bool girou = false;
                equipamento.OutputDataReceived += (s, e) => girou |= e.Data?.Contains("POST /liberacaoGiro") == true;
                // Id 99 has no template in the reader memory, so it is an unknown finger. It is
                // presented before 42, so anything it sent would already be in place when the
                // checks on 42 run.
                Apresentar(memoria, 99);
                Apresentar(memoria, 42);
                var nome = Reflexao.Campo<Label>(monitor, "lb_nome");
                // All three conditions are awaited together because the device turn, the name
                // label and the log are updated at different moments. An empty Globais.textoLog is
                // taken to mean that the pending log text has reached tb_log.
                Reflexao.Esperar(10000, () => girou && nome.Text == "Nome: Ana Souza" && Globais.textoLog == "");
                Assert.True(girou, "o equipamento não girou");

                DataTable acessos = Ambiente.Sql("SELECT N_IDUSUARIO, N_IDEQUIP, T_TIPODEACESSO FROM tb_relatorioAcessos");
                Assert.Single(acessos.Rows);
                // One access row holds student 42, device 1 (the only one recorded) and
                // "Liberado". Integer columns come back as long.
                Assert.Equal(new object[] { 42L, 1L, "Liberado" }, acessos.Rows[0].ItemArray);
                // Only the line each request writes first: the log's timer can drop text added while it copies (left as it is).
                Assert.Contains("ID recebido do cliente: 42", monitor.tb_log.Text);
                Assert.Equal("Nome: Ana Souza", nome.Text);
                Assert.DoesNotContain("ID recebido do cliente: 99", monitor.tb_log.Text);
            }
            finally
            {
                PararIdentificacao();
                Telas.Fechar(monitor);
                Processos.Parar(equipamento);
                Processos.Parar(programa);
            }
        }

        /// <summary>
        /// From the student screen with id 42, the desk reader button enrols the finger, producing
        /// 42.tpl, and identification on port 8056 comes back. Deleting the student then removes
        /// both the database row and the template.
        /// </summary>
        [Fact]
        public void CadastroEExclusaoDaDigitalNaTelaDoAluno()
        {
            string memoria = Preparar();
            string modelo = Path.Combine(memoria, "42.tpl");
            Process programa = Programa();
            var tela = new CadastroAluno();
            try
            {
                using (Telas.NoPainel(tela))
                {
                    Reflexao.Campo<TextBox>(tela, "tb_id").Text = "42";
                    var textos = Dialogos.Capturar(() =>
                    {
                        Reflexao.Chamar(tela, "btn_iniciaLeitorMesa_Click");
                        // The wait runs inside the capture so that the success dialog, which
                        // appears after the helper answers, is collected too. The wait ends once
                        // the template exists and the port answers again.
                        Reflexao.Esperar(15000, () => File.Exists(modelo) && Processos.EsperarPorta(Ip, 8056, 0));
                    });
                    // Assert.Single requires that exactly one dialog was shown during enrolment.
                    Assert.Contains("ID cadastrado com sucesso!", Assert.Single(textos));
                    Assert.True(File.Exists(modelo), "a digital não foi cadastrada no leitor");
                    Assert.True(Processos.EsperarPorta(Ip, 8056, 5000), "a identificação não voltou depois do cadastro");

                    textos = Dialogos.Capturar(() =>
                    {
                        Reflexao.Chamar(tela, "btn_excluir_Click_1");
                        // The deletion is complete only when both the template file and the
                        // student row are gone.
                        Reflexao.Esperar(15000, () => !File.Exists(modelo) && Ambiente.Sql("SELECT * FROM tb_aluno").Rows.Count == 0);
                    });
                    Assert.Contains("Excluido com sucesso!", Assert.Single(textos));
                    Assert.False(File.Exists(modelo), "a digital continua no leitor");
                    Assert.Equal(0, Ambiente.Sql("SELECT * FROM tb_aluno").Rows.Count);
                    Assert.Equal(17, Reflexao.Campo<DataGridView>(tela, "dataGridView1").Columns.Count); // with E-mail, as the row double-click reads it
                    // After the deletion, identification must be listening again, as it was after
                    // enrolment.
                    Assert.True(Processos.EsperarPorta(Ip, 8056, 5000), "a identificação não voltou depois da exclusão");
                }
            }
            finally
            {
                PararIdentificacao();
                Processos.Parar(programa);
            }
        }
    }
}
