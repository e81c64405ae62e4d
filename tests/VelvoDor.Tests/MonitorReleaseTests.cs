/*
 * Drives the access monitor form and the release screen against device processes listening on
 * loopback addresses, and checks what each side sees. Each test calls Preparar first for a fresh
 * database with two schedules and the device rows, then adds students with Aluno, then starts one
 * process per device of the "json" or "qs" family. Monitor opens the form and connects, and
 * Apresentar posts a person at a reader. Assertions read the device's reply, the device's printed
 * output, the form's controls and log, and rows in tb_relatorioAcessos. Globais fields are static
 * and shared across tests, and every form is closed in a finally block.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using VelvoDor.UserControls;
using Xunit;

namespace VelvoDor.Tests
{
    /// <summary>The access monitor and the release screen against device stand-ins on 127.0.0.10-19 (issue 10).</summary>
    public class MonitorReleaseTests
    {
        /// <summary>A device stand-in; what it prints (requests and changes) is kept in Saida.</summary>
        sealed class Equipamento : IDisposable
        {
            /// <summary>
            /// The device's process; Dispose hands it to Processos.Parar.
            /// </summary>
            readonly Process processo;
            /// <summary>
            /// Output lines arrive through an event handler that may run off the test thread, hence
            /// a concurrent queue that Disse can scan while lines keep arriving.
            /// </summary>
            public readonly ConcurrentQueue<string> Saida = new ConcurrentQueue<string>();

            public Equipamento(string ip, string familia)
            {
                processo = Equipamentos.Iniciar(ip, familia);
                // A null Data marks the end of the output stream, so it is skipped rather than
                // queued.
                processo.OutputDataReceived += (s, e) => { if (e.Data != null) Saida.Enqueue(e.Data); };
            }

            /// <summary>Whether the device printed the text (its output comes in a little after its answer).</summary>
            public bool Disse(string texto)
            {
                // The wait's own result is ignored and the queue is scanned again, so the answer
                // is correct whether the text showed up in time or the 2000 ms ran out.
                Reflexao.Esperar(2000, () => Saida.Any(l => l.Contains(texto)));
                return Saida.Any(l => l.Contains(texto));
            }

            /// <summary>
            /// Tests hold each device in a using block, so its process is stopped even when an
            /// assertion throws.
            /// </summary>
            public void Dispose() => Processos.Parar(processo);
        }

        /// <summary>Fresh working folder with schedules 1 (always) and 2 (never) and the devices (ip, model, direction).</summary>
        static void Preparar(params (string ip, int modelo, int sentido)[] equipamentos)
        {
            Ambiente.Novo();
            // Static state that outlives a test, so it is set again on every preparation.
            Globais.idUsuarioLogado = "1";
            // The time ranges below refer to schedules 1 and 2, which relies on these two names
            // getting those ids in the fresh table.
            Ambiente.Sql("INSERT INTO tb_horario (T_NOMEHORARIO) VALUES ('Livre'), ('Nunca')");
            // Both ranges span 00:00–23:59, but schedule 1 has every flag set and schedule 2 none.
            // A student on schedule 2 is therefore refused at any hour, as Carla Dias is in the
            // second test.
            Ambiente.Sql("INSERT INTO tb_faixasDeHorario VALUES (1, '00:00', '23:59', 1, 1, 1, 1, 1, 1, 1), (2, '00:00', '23:59', 0, 0, 0, 0, 0, 0, 0)");
            // Preparar() with no tuples writes no devices, as the turn-event test needs.
            foreach (var (ip, modelo, sentido) in equipamentos)
                Equipamentos.Gravar(ip, modelo, sentido);
        }

        /// <summary>A student due in diasAteVencer days on schedule horario, with a webcam photo.</summary>
        static void Aluno(int id, string nome, int diasAteVencer, int horario = 1, string senha = "")
        {
            // The CPF is the id appended to a fixed prefix, e.g. id 1 gives "12345678901", and the
            // photo file name reuses it: "1_12345678901.jpg".
            string cpf = "1234567890" + id;
            // The due date is today plus diasAteVencer, so 30 stays valid and -1 is yesterday,
            // which the second test expects to be refused.
            Ambiente.Sql("INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_CPF, D_VENCIMENTO, N_TIPO, N_SENHA, N_IDHORARIO) " +
                         $"VALUES ({id}, '{nome}', '{cpf}', '{DateTime.Today.AddDays(diasAteVencer):yyyy-MM-dd}', 1, '{senha}', {horario})");
            // The blank photo is 60x80, a size unlike the 300x300 placeholder, so the second test
            // can tell which image the form is showing.
            using (var foto = new Bitmap(60, 80))
                foto.Save(Path.Combine(Environment.CurrentDirectory, "DADOS", "WEBCAM", $"{id}_{cpf}.jpg"), ImageFormat.Jpeg);
        }

        /// <summary>Opens the monitor and clicks CONECTAR, as the menu and the user do; waits for the devices' registrations.</summary>
        static F_MonitorConexao Monitor(int equipamentos)
        {
            var monitor = new F_MonitorConexao();
            // The placeholder photo lies beside the program's exe (Application.StartupPath); under the test host that is the host's folder.
            typeof(F_MonitorConexao).GetField("defaultImagePath", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(monitor, Path.Combine(Ambiente.PastaPrograma, "DADOS", "IMG", "aluno300x300.png"));
            // Dialogs raised while showing are captured and ignored; only the click below must
            // raise none.
            Dialogos.Capturar(() => monitor.Show());
            Assert.Empty(Dialogos.Capturar(() => Reflexao.Chamar(monitor, "btn_conectar_Click")));
            // Waits up to 5000 ms for the access server's port and fails with the Portuguese
            // message if it never opens.
            Assert.True(Processos.EsperarPorta(ServidorAcesso.Ip, Globais.serverPort1, 5000), "o servidor de acesso não abriu a porta");
            // Splitting on the phrase yields n+1 parts for n registrations, so Monitor(3) waits
            // for 4 parts. Monitor(0) is satisfied at once. Unreachable devices are not counted.
            Reflexao.Esperar(5000, () => monitor.tb_log.Text.Split(new[] { "Servidor cadastrado com sucesso" }, StringSplitOptions.None).Length > equipamentos);
            return monitor;
        }

        /// <summary>A person at the device's reader (stand-in hook); pumps the window while the device asks the access server, and until the log has taken the event.</summary>
        static JObject Apresentar(string ip, string consulta)
        {
            // The POST blocks until the device has consulted the access server hosted by the form,
            // so it runs on a pool thread while the wait below keeps the window working.
            var pedido = Task.Run(() => Processos.Post($"http://{ip}/standin/apresentar?{consulta}", ""));
            // Up to 20000 ms for both the reply and an emptied Globais.textoLog, so log assertions
            // see the event.
            Reflexao.Esperar(20000, () => pedido.IsCompleted && Globais.textoLog == "");
            // Result rethrows a failed POST wrapped in an AggregateException.
            return JObject.Parse(pedido.Result);
        }

        /// <summary>The access rows written, as "user|device|type" ("user|type" when the device is left out).</summary>
        static string[] Acessos(bool comEquipamento = true) =>
            Ambiente.Sql("SELECT N_IDUSUARIO || '|' || " + (comEquipamento ? "N_IDEQUIP || '|' || " : "") + "T_TIPODEACESSO FROM tb_relatorioAcessos ORDER BY rowid")
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();

        [Fact]
        public void ConectarCadastraOServidorNosEquipamentosDasDuasFamiliasQuePassamAPerguntarPorEle()
        {
            // 10.0.0.5 is stored as 10000000005 and cannot be reached here: its failure is logged and the others follow.
            Preparar(("10.0.0.5", 5, 1), ("127.0.0.10", 1, 1), ("127.0.0.11", 5, 1), ("127.0.0.16", 4, 1));
            Aluno(1, "Ana Souza", 30);
            using (new Equipamento("127.0.0.10", "json"))
            using (var qs = new Equipamento("127.0.0.11", "qs"))
            using (new Equipamento("127.0.0.16", "qs"))
            {
                // User 1 is created on the JSON device before connecting, so the later reader
                // event for user_id=1 refers to a known user.
                Equipamentos.Json("127.0.0.10", "create_objects", "{\"object\":\"users\",\"values\":[{\"id\":1,\"registration\":\"1\",\"name\":\"Ana Souza\"}]}");
                var monitor = Monitor(3);
                try
                {
                    string servidor = $"http://{ServidorAcesso.Ip}:{Globais.serverPort1}/API";
                    // The server registration is checked by pairing the server_id the device now
                    // holds with a devices entry whose ip is the API URL.
                    string idServidor = (string)Equipamentos.Json("127.0.0.10", "get_configuration", "{\"online_client\":[\"server_id\"]}")["online_client"]["server_id"];
                    Assert.Contains(Equipamentos.Json("127.0.0.10", "load_objects", "{\"object\":\"devices\"}")["devices"], d => d["id"].ToString() == idServidor && (string)d["ip"] == servidor);
                    // The query-string device reports switching online mode from "0" to "1" and
                    // its server from empty to the API URL.
                    Assert.True(qs.Disse($"modo online \"0\" -> \"1\", servidor \"\" -> \"{servidor}\""));
                    Assert.Contains("Servidor cadastrado com sucesso no equipamento: Catraca 127.0.0.10", monitor.tb_log.Text);
                    // each query-string device is named in its own line
                    Assert.Contains("Servidor cadastrado com sucesso no equipamento: Catraca 127.0.0.11", monitor.tb_log.Text);
                    Assert.Contains("Servidor cadastrado com sucesso no equipamento: Catraca 127.0.0.16", monitor.tb_log.Text);
                    Assert.Contains("Servidores iniciados!!", monitor.tb_log.Text);
                    // After connecting, CONECTAR is disabled so it cannot be pressed twice.
                    Assert.False(Reflexao.Campo<Button>(monitor, "btn_conectar").Enabled);

                    // Both devices now ask the access server about the person at the reader.
                    var respostaJson = Apresentar("127.0.0.10", "user_id=1");
                    // Event 7 with an action is the granted reply here; the second test expects 6
                    // with no actions when refused.
                    Assert.Equal(7, (int)respostaJson["event"]);
                    Assert.Equal("sec_box 65793", (string)respostaJson["actions"][0]);
                    var respostaQs = Apresentar("127.0.0.11", "id=1");
                    Assert.Equal(1, (int)respostaQs["liberacao"]);
                    Assert.Equal("ambos", (string)respostaQs["giro"]["sentido"]);
                    // Without the device column, both granted accesses read the same.
                    Assert.Equal(new[] { "1|Liberado", "1|Liberado" }, Acessos(false));
                }
                finally { Telas.Fechar(monitor); }
            }
        }

        [Fact]
        public void AcessoPeloEquipamentoSegueHorarioEVencimentoEMostraFotoENomePorOitoSegundos()
        {
            // A single device with model 2 and direction 2; its granted action differs from the
            // model 1 device in the first test.
            Preparar(("127.0.0.12", 2, 2));
            Aluno(1, "Ana Souza", 30);
            Aluno(2, "Bruno Lima", -1);
            Aluno(3, "Carla Dias", 30, horario: 2);
            using (new Equipamento("127.0.0.12", "json"))
            {
                Equipamentos.Json("127.0.0.12", "create_objects", "{\"object\":\"users\",\"values\":[{\"id\":1,\"name\":\"Ana Souza\"},{\"id\":2,\"name\":\"Bruno Lima\"},{\"id\":3,\"name\":\"Carla Dias\"}]}");
                var monitor = Monitor(1);
                try
                {
                    var nome = Reflexao.Campo<Label>(monitor, "lb_nome");
                    var foto = Reflexao.Campo<PictureBox>(monitor, "pb_Foto");
                    var liberado = Apresentar("127.0.0.12", "user_id=1");
                    Assert.Equal(7, (int)liberado["event"]);
                    Assert.Equal("catra clockwise", (string)liberado["actions"][0]);
                    Assert.Equal("Nome: Ana Souza", nome.Text);
                    // The shown image matches the PictureBox's size.
                    Assert.Equal(new Size(foto.Width, foto.Height), foto.Image.Size);

                    var vencido = Apresentar("127.0.0.12", "user_id=2");
                    // Bruno's due date was yesterday, so he is refused although his schedule
                    // allows any hour.
                    Assert.Equal(6, (int)vencido["event"]);
                    Assert.Equal("Bloqueado!", (string)vencido["message"]);
                    Assert.Empty(vencido["actions"]);
                    // Carla's date is valid, but schedule 2 refuses her.
                    Assert.Equal(6, (int)Apresentar("127.0.0.12", "user_id=3")["event"]);
                    // The device column is 1 because only one device row exists.
                    Assert.Equal(new[] { "1|1|Liberado", "2|1|Bloqueado", "3|1|Bloqueado" }, Acessos());

                    // The client address is logged with each octet padded to three digits.
                    Assert.Contains("Client IP: 127.000.000.012", monitor.tb_log.Text);
                    Assert.Contains("Liberado!", monitor.tb_log.Text);
                    // Split length minus one counts occurrences: two refusals, two "Bloqueado!"
                    // lines.
                    Assert.Equal(2, monitor.tb_log.Text.Split(new[] { "Bloqueado!" }, StringSplitOptions.None).Length - 1);

                    // Right after the last event the label still names Carla. Within 10000 ms it
                    // reverts to "Nome:" and the photo to the 300x300 placeholder set in Monitor.
                    Assert.Equal("Nome: Carla Dias", nome.Text);
                    Reflexao.Esperar(10000, () => nome.Text == "Nome:");
                    Assert.Equal("Nome:", nome.Text);
                    Assert.Equal(new Size(300, 300), foto.Image.Size);
                }
                finally { Telas.Fechar(monitor); }
            }
        }

        [Fact]
        public void EquipamentoPorIdESenhaGiraSoQuandoOServidorLibera()
        {
            Preparar(("127.0.0.13", 4, 3));
            Aluno(1, "Ana Souza", 30, senha: "1234");
            Aluno(2, "Bruno Lima", -1);
            using (new Equipamento("127.0.0.13", "qs"))
            {
                var monitor = Monitor(1);
                try
                {
                    // Bruno is expired, so liberacao is 2 rather than 1.
                    Assert.Equal(2, (int)Apresentar("127.0.0.13", "id=2")["liberacao"]);
                    var senhaCerta = Apresentar("127.0.0.13", "id=1&senha=1234");
                    Assert.Equal(1, (int)senhaCerta["liberacao"]);
                    Assert.Equal("anti-horário", (string)senhaCerta["giro"]["sentido"]);
                    var senhaErrada = Apresentar("127.0.0.13", "id=1&senha=9999");
                    // A wrong password gets no turn, the device records an HTTP 500 reply, and no
                    // access row is written, so only two rows follow.
                    Assert.Null(senhaErrada["giro"]);
                    Assert.StartsWith("HTTP/1.1 500", (string)senhaErrada["resposta"]);
                    Assert.Equal(new[] { "2|1|Bloqueado", "1|1|Liberado" }, Acessos());
                    // Only the lines each request writes first: the log's timer can drop text added while it copies (left as it is).
                    Assert.Contains("ID recebido do cliente: 2", monitor.tb_log.Text);
                    // The password is masked in the log.
                    Assert.Contains("Senha recebida do cliente: ****", monitor.tb_log.Text);

                    // both in the access report, under the device's name
                    Ambiente.Sql($"INSERT INTO tb_guardaPeriodoAcessos VALUES ('{DateTime.Today:yyyy-MM-dd} 00:00', '{DateTime.Today:yyyy-MM-dd} 23:59')");
                    var relatorio = new relatorioAcessos();
                    // The grid shows the device's name and the student's name instead of their
                    // ids, in insertion order.
                    using (Telas.NoPainel(relatorio))
                        Assert.Equal(new[] { "Catraca 127.0.0.13|Bruno Lima|Bloqueado", "Catraca 127.0.0.13|Ana Souza|Liberado" },
                            Reflexao.Campo<DataGridView>(relatorio, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(l => $"{l.Cells["EQUIPAMENTO"].Value}|{l.Cells["Nome"].Value}|{l.Cells["Tipo de acesso"].Value}"));
                }
                finally { Telas.Fechar(monitor); }
            }
        }

        [Fact]
        public void EventoDeGiroApareceNoLog()
        {
            // No devices are needed: the event is posted straight to the access server.
            Preparar();
            var monitor = Monitor(0);
            try
            {
                var envio = Task.Run(() => Processos.Post($"http://{ServidorAcesso.Ip}:{Globais.serverPort1}/api/notifications/catra_event",
                    "{\"event\":{\"type\":7,\"name\":\"TURN_RIGHT\",\"time\":1700000000},\"device_id\":1}"));
                Reflexao.Esperar(5000, () => envio.IsCompleted && monitor.tb_log.Text.Contains("TURN_RIGHT"));
                Assert.Contains("Nome do Evento: TURN_RIGHT", monitor.tb_log.Text);
                // Besides the log line, the event name is kept in a static field.
                Assert.Equal("TURN_RIGHT", Globais.nomeEventoDeGiro);
                // The server answers this notification with an empty body.
                Assert.Equal("", envio.Result);
            }
            finally { Telas.Fechar(monitor); }
        }

        [Fact]
        public void LiberarGiroAbreACatracaMarcadaParaOAlunoEParaOVisitante()
        {
            Preparar(("127.0.0.14", 2, 1), ("127.0.0.15", 4, 1));
            Aluno(1, "Ana Souza", 30);
            // listed with no due date stored, drawn without an error
            Ambiente.Sql("INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_CPF, N_TIPO, N_IDHORARIO) VALUES (2, 'Sem Vencimento', '98765432100', 1, 1)");
            using (new Equipamento("127.0.0.14", "json"))
            using (var qs = new Equipamento("127.0.0.15", "qs"))
            {
                var tela = new liberarAcesso();
                using (Telas.NoPainel(tela))
                {
                    var equipamentos = Reflexao.Campo<DataGridView>(tela, "dataGridView2");
                    var alunos = Reflexao.Campo<DataGridView>(tela, "dataGridView1");
                    using (var imagem = new Bitmap(alunos.Width, alunos.Height))
                        alunos.DrawToBitmap(imagem, new Rectangle(Point.Empty, imagem.Size));
                    // Releasing with no device ticked only raises a dialog asking for at least one
                    // equipment.
                    Assert.Contains(Dialogos.Capturar(() => Reflexao.Chamar(tela, "btn_liberarVisitante_Click")), m => m.Contains("Selecione pelo menos 1 equipamento"));

                    // The student on the second device (query-string family).
                    equipamentos.Rows[1].Cells[0].Value = true;
                    // Double-clicking row 0 loads Ana into the student fields.
                    Telas.EscolherLinha(tela, "dataGridView1", "dataGridView1_CellDoubleClick", 0);
                    var nome = Reflexao.Campo<TextBox>(tela, "tb_nomeAluno");
                    Assert.Equal("Ana Souza", nome.Text);
                    var textos = Dialogos.Capturar(() =>
                    {
                        Reflexao.Chamar(tela, "btn_liberarAluno_Click");
                        // The name box empties once the release completes; the wait allows up to
                        // 10000 ms.
                        Reflexao.Esperar(10000, () => nome.Text == "");
                    });
                    Assert.Contains(textos, m => m.Contains("Giro liberado com sucesso!"));
                    Assert.True(qs.Disse("giro 1 liberado sentido ambos (libera"));

                    // A visitor on the first device (JSON family).
                    equipamentos.Rows[1].Cells[0].Value = false;
                    equipamentos.Rows[0].Cells[0].Value = true;
                    Assert.Contains(Dialogos.Capturar(() => Reflexao.Chamar(tela, "btn_liberarVisitante_Click")), m => m.Contains("Liberado com sucesso equipamento: Catraca 127.0.0.14"));
                    var giro = Equipamentos.Json("127.0.0.14", "load_objects", "{\"object\":\"access_logs\"}")["access_logs"].Single();
                    // A visitor turn is logged on the device with user_id 0 and event 7.
                    Assert.Equal(0, (int)giro["user_id"]);
                    Assert.Equal(7, (int)giro["event"]);

                    // Student 1 is logged on device 2, and the visitor on device 1 with an empty
                    // user.
                    Assert.Equal(new[] { "1|2|Liberado", "|1|Liberado" }, Acessos());
                }
            }
        }
    }
}
