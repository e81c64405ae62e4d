/*
 * Runs the student screen's save, edit, delete and send-all jobs and the access report's download
 * against two device families. "json" devices are driven by commands through Equipamentos.Json,
 * and "qs" devices by HTTP POSTs with query strings. Each test rebuilds the database with
 * Preparar, starts its devices on its own loopback addresses so tests do not share a device, and
 * stops them in finally. The screens reach the devices after the click returns, so checks poll
 * with Reflexao.Esperar for up to 5000 ms before asserting. Device state is read back through each
 * device's own API, never through the screen.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using VelvoDor.UserControls;
using Xunit;
using static VelvoDor.Tests.Telas;

namespace VelvoDor.Tests
{
    /// <summary>The student screen's device jobs and the access report's download (issue 10), against device stand-ins on 127.0.0.20-29.</summary>
    public class StudentDevicesTests
    {
        /// <summary>Fresh local DB with the licence limit, a schedule and the devices (ip, model) in tb_equipamento/tb_saveModelo.</summary>
        static void Preparar(params (string ip, int modelo)[] equipamentos)
        {
            // Sets a licence limit of 10 students and one schedule, "Livre", which the students
            // and cb_horario index 0 point to. Devices are stored in argument order, so the first
            // gets N_IDEQUIP 1 and the second 2, as the access asserts rely on.
            Ambiente.Novo();
            Globais.idUsuarioLogado = "1";
            Ambiente.Sql("INSERT INTO tb_guardaLiberacao (N_LIBERADOALUNOS) VALUES (10)");
            Ambiente.Sql("INSERT INTO tb_horario (T_NOMEHORARIO) VALUES ('Livre')");
            foreach (var (ip, modelo) in equipamentos)
                Equipamentos.Gravar(ip, modelo);
        }

        /// <summary>
        /// Inserts a student straight into the table, bypassing the screen: fee 15000, enrolled
        /// today, due in 30 days, schedule 1, empty password. Values are put into the SQL text as
        /// they are, so the names used here hold no quotes.
        /// </summary>
        static void Aluno(int id, string nome, string cpf) =>
            Ambiente.Sql($"INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_CPF, D_NASCIMENTO, N_MENSALIDADE, D_INSCRIÇAO, D_VENCIMENTO, N_TIPO, N_SENHA, N_IDHORARIO, T_EMAIL) " +
                         $"VALUES ({id}, '{nome}', '{cpf}', '1990-05-10', 15000, '{DateTime.Today:yyyy-MM-dd}', '{DateTime.Today.AddDays(30):yyyy-MM-dd}', 1, '', 1, '')");

        /// <summary>Shows the screen on a form of its own (so Load runs) with every device ticked.</summary>
        static Form NaJanela(UserControl tela)
        {
            // Cell 0 of dataGridView2 is the device's tick box; ticking every row makes each job
            // reach every stored device.
            var janela = NoPainel(tela);
            foreach (DataGridViewRow linha in Controle<DataGridView>(tela, "dataGridView2").Rows)
                linha.Cells[0].Value = true;
            return janela;
        }

        /// <summary>The user of a JSON-family device, or null.</summary>
        static JObject UsuarioJson(string ip, long id) =>
            (JObject)Equipamentos.Json(ip, "load_objects", "{\"object\":\"users\",\"where\":{\"users\":{\"id\":" + id + "}}}")["users"].FirstOrDefault();

        /// <summary>The user of a query-string device (updateUsuario with no field changes nothing and answers the user), or null.</summary>
        static JObject UsuarioQs(string ip, string id)
        {
            var j = JObject.Parse(Processos.Post($"http://{ip}/updateUsuario?id={id}", ""));
            // An answer with an error key means no such user; it maps to null, so Esperar can wait
            // for a user to appear or to go.
            return j["error"] == null ? j : null;
        }

        /// <summary>
        /// Asks the device to act as if the given user presented there, and returns its raw answer.
        /// </summary>
        static string Apresentar(string ip, string consulta) => Processos.Post($"http://{ip}/standin/apresentar?{consulta}", "");

        /// <summary>Puts student id on both devices through their own APIs.</summary>
        static void NosEquipamentos(string ipJson, string ipQs, int id, string nome)
        {
            // The registration is set to the id, as the screen's own save does in the first test.
            Equipamentos.Json(ipJson, "create_objects", "{\"object\":\"users\",\"values\":[{\"id\":" + id + ",\"registration\":\"" + id + "\",\"name\":\"" + nome + "\"}]}");
            Processos.Post($"http://{ipQs}/salvaUsuario?id={id}&nome={Uri.EscapeDataString(nome)}&cartao=&senha=", "");
        }

        /// <summary>Novo, then the form filled as a user fills it.</summary>
        static void NovoAluno(CadastroAluno tela, string nome, string cpf)
        {
            // Novo comes first so the fields below fill an empty form. Index 0 is the single
            // schedule Preparar stores.
            Clicar(tela, "btn_novo_Click_1");
            Controle<TextBox>(tela, "nomeCompleto").Text = nome;
            Controle<MaskedTextBox>(tela, "CPF").Text = cpf;
            Controle<TextBox>(tela, "Mensalidade").Text = "15000";
            Controle<DateTimePicker>(tela, "dateTimePicker3").Value = new DateTime(1990, 5, 10);
            Controle<DateTimePicker>(tela, "dateTimePicker1").Value = DateTime.Today;
            Controle<DateTimePicker>(tela, "dateTimePicker2").Value = DateTime.Today.AddDays(30);
            Controle<ComboBox>(tela, "cb_horario").SelectedIndex = 0;
        }

        [Fact]
        public void SalvarAlunoNovoCriaONosEquipamentosDasDuasFamilias()
        {
            Preparar(("127.0.0.20", 1), ("127.0.0.21", 4));
            var json = Equipamentos.Iniciar("127.0.0.20", "json");
            var qs = Equipamentos.Iniciar("127.0.0.21", "qs");
            try
            {
                var tela = new CadastroAluno();
                using (NaJanela(tela))
                {
                    NovoAluno(tela, "Ana Souza", "12345678901");
                    Assert.Contains(Clicar(tela, "btn_salvar_Click_1"), m => m.Contains("Salvo com sucesso"));

                    // Only the qs device is polled before the asserts read both devices.
                    Reflexao.Esperar(5000, () => UsuarioQs("127.0.0.21", "1") != null);
                    Assert.Equal("Ana Souza", (string)UsuarioQs("127.0.0.21", "1")?["nome"]);
                    Assert.Equal("Ana Souza", (string)UsuarioJson("127.0.0.20", 1)?["name"]);
                    Assert.Equal("1", UsuarioJson("127.0.0.20", 1)["registration"].ToString());

                    // a student refused for a CPF already stored is not sent
                    NovoAluno(tela, "Bruno Lima", "12345678901");
                    Assert.Contains(Clicar(tela, "btn_salvar_Click_1"), m => m.Contains("O CPF informado já está cadastrado"));
                    // Id 2 is the one the refused student would have had, so its absence on the
                    // JSON device shows nothing was sent.
                    Assert.Null(UsuarioJson("127.0.0.20", 2));
                }
            }
            finally { Processos.Parar(json); Processos.Parar(qs); }
        }

        [Fact]
        public void EditarAlunoAtualizaNomeESenhaNosEquipamentos()
        {
            Preparar(("127.0.0.22", 1), ("127.0.0.23", 5));
            Aluno(1, "Ana Souza", "12345678901");
            var json = Equipamentos.Iniciar("127.0.0.22", "json");
            var qs = Equipamentos.Iniciar("127.0.0.23", "qs");
            try
            {
                // The student is put on both devices first, so the save below updates an existing
                // user instead of creating one.
                NosEquipamentos("127.0.0.22", "127.0.0.23", 1, "Ana Souza");
                var tela = new CadastroAluno();
                using (NaJanela(tela))
                {
                    // Double-clicking row 0 loads the student into the form; Editar then opens the
                    // fields for change.
                    EscolherLinha(tela, "dataGridView1", "dataGridView1_CellDoubleClick_1", 0);
                    Clicar(tela, "btn_editar_Click_1");
                    Controle<TextBox>(tela, "nomeCompleto").Text = "Ana Lima";
                    Controle<TextBox>(tela, "tb_senha").Text = "4321";
                    // the schedule as the double-click chose it
                    Assert.Contains(Clicar(tela, "btn_salvar_Click_1"), m => m.Contains("Salvo com sucesso"));
                    // The local row has the new name and keeps schedule 1; integer columns compare
                    // as long.
                    Assert.Equal(new object[] { "Ana Lima", 1L }, Ambiente.Sql("SELECT T_NOMECOMPLETO, N_IDHORARIO FROM tb_aluno").Rows.Cast<DataRow>().Single().ItemArray);

                    // Polls until the qs device has the new name, then checks the password it also
                    // received.
                    Reflexao.Esperar(5000, () => (string)UsuarioQs("127.0.0.23", "1")["nome"] == "Ana Lima");
                    Assert.Equal("Ana Lima", (string)UsuarioQs("127.0.0.23", "1")["nome"]);
                    Assert.Equal("4321", (string)UsuarioQs("127.0.0.23", "1")["senha"]);
                    Assert.Equal("Ana Lima", (string)UsuarioJson("127.0.0.22", 1)["name"]);
                    // The keypad password now lets her through the JSON device.
                    Assert.Contains("\"event\":7", Apresentar("127.0.0.22", "user_id=1&senha=4321"));
                }
            }
            finally { Processos.Parar(json); Processos.Parar(qs); }
        }

        [Fact]
        public void ExcluirAlunoRemoveDosEquipamentosDasDuasFamiliasEDasTabelasLocais()
        {
            Preparar(("127.0.0.24", 1), ("127.0.0.25", 4));
            Aluno(1, "Ana Souza", "12345678901");
            // One row per linked table for student 1; deleting the student must empty all four.
            Ambiente.Sql("INSERT INTO tb_relatorioMensalidade (N_IDALUNORELATORIO) VALUES (1)");
            Ambiente.Sql("INSERT INTO tb_historicoPagamentos (N_IDALUNO) VALUES (1)");
            Ambiente.Sql($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES (1, '{DateTime.Now:yyyy-MM-dd HH:mm:ss}', 1, 'Liberado')");
            var json = Equipamentos.Iniciar("127.0.0.24", "json");
            var qs = Equipamentos.Iniciar("127.0.0.25", "qs");
            try
            {
                NosEquipamentos("127.0.0.24", "127.0.0.25", 1, "Ana Souza");
                var tela = new CadastroAluno();
                using (NaJanela(tela))
                {
                    EscolherLinha(tela, "dataGridView1", "dataGridView1_CellDoubleClick_1", 0);
                    Assert.Contains(Clicar(tela, "btn_excluir_Click_1"), m => m.Contains("Excluido com sucesso!"));

                    // Waits until the qs device answers an error for id 1.
                    Reflexao.Esperar(5000, () => UsuarioQs("127.0.0.25", "1") == null);
                    Assert.Null(UsuarioQs("127.0.0.25", "1"));
                    Assert.Null(UsuarioJson("127.0.0.24", 1));
                    foreach (string tabela in new[] { "tb_aluno", "tb_relatorioMensalidade", "tb_historicoPagamentos", "tb_relatorioAcessos" })
                        Assert.Empty(Ambiente.Sql("SELECT * FROM " + tabela).Rows);
                    Assert.Empty(Controle<DataGridView>(tela, "dataGridView1").Rows);
                }
            }
            finally { Processos.Parar(json); Processos.Parar(qs); }
        }

        [Fact]
        public void EnviarTodosMandaCadaAlunoParaOsEquipamentosDasDuasFamilias()
        {
            Preparar(("127.0.0.26", 1), ("127.0.0.27", 4));
            Aluno(1, "Ana Souza", "12345678901");
            Aluno(2, "Bruno Reis", "98765432100");
            var json = Equipamentos.Iniciar("127.0.0.26", "json");
            var qs = Equipamentos.Iniciar("127.0.0.27", "qs");
            try
            {
                var tela = new CadastroAluno();
                using (NaJanela(tela))
                {
                    // Waiting inside Capturar keeps the success messages, which come after the
                    // devices answer, among the captured texts.
                    var mensagens = Dialogos.Capturar(() =>
                    {
                        Reflexao.Chamar(tela, "btn_enviarTodos_Click");
                        Reflexao.Esperar(5000, () => UsuarioQs("127.0.0.27", "1") != null && UsuarioQs("127.0.0.27", "2") != null);
                        Reflexao.Esperar(500); // the success messages follow the device's answers
                    });
                    // One success message per student: two students give 2.
                    Assert.Equal(2, mensagens.Count(m => m.Contains("Dados do aluno enviados com sucesso!")));
                    Assert.Equal(new[] { "Ana Souza", "12345678901" }, new[] { (string)UsuarioQs("127.0.0.27", "1")["nome"], (string)UsuarioQs("127.0.0.27", "1")["cpf"] });
                    Assert.Equal(new[] { "Bruno Reis", "98765432100" }, new[] { (string)UsuarioQs("127.0.0.27", "2")["nome"], (string)UsuarioQs("127.0.0.27", "2")["cpf"] });
                    Assert.Equal("Ana Souza", (string)UsuarioJson("127.0.0.26", 1)["name"]);
                    Assert.Equal("Bruno Reis", (string)UsuarioJson("127.0.0.26", 2)["name"]);
                }
            }
            finally { Processos.Parar(json); Processos.Parar(qs); }
        }

        [Fact]
        public void EquipamentoForaDoArOuSemModeloNaoImpedeOCadastroLocal()
        {
            // The first device has no model row, 127.0.0.29 has no device running: each is logged as failed.
            Preparar(("127.0.0.28", 0), ("127.0.0.29", 1));
            var tela = new CadastroAluno();
            using (NaJanela(tela))
            {
                NovoAluno(tela, "Ana Souza", "12345678901");
                var mensagens = Clicar(tela, "btn_salvar_Click_1");

                Assert.Contains(mensagens, m => m.Contains("Salvo com sucesso"));
                // A failed device send shows no popup; it appears only in the log.
                Assert.DoesNotContain(mensagens, m => m.Contains("Não foi possivel enviar esse aluno para a catraca!"));
                Assert.Contains("Erro ao enviar aluno - Equipamento: Catraca 127.0.0.28", Controle<TextBoxBase>(tela, "tb_logEnvio").Text);
                Assert.Contains("Erro ao enviar aluno - Equipamento: Catraca 127.0.0.29", Controle<TextBoxBase>(tela, "tb_logEnvio").Text);
                Assert.Equal("Ana Souza", Ambiente.Sql("SELECT T_NOMECOMPLETO FROM tb_aluno WHERE N_IDALUNO = 1").Rows[0][0]);
            }
        }

        /// <summary>
        /// The JSON device (N_IDEQUIP 1) holds three users, of whom 1 and 2 present before the
        /// first download. A second download after user 3 presents must add only that new record.
        /// </summary>
        [Fact]
        public void ReceberAcessosGravaCadaRegistroDoEquipamentoUmaVezComoOffline()
        {
            Preparar(("127.0.0.28", 1), ("127.0.0.29", 4));
            Aluno(1, "Ana Souza", "12345678901");
            Aluno(2, "Bruno Reis", "98765432100");
            Aluno(3, "Carla Dias", "11122233344");
            // The stored period covers today from 00:00 to 23:59, so every presentation made in
            // this test falls inside it.
            Ambiente.Sql($"INSERT INTO tb_guardaPeriodoAcessos VALUES ('{DateTime.Today:yyyy-MM-dd} 00:00', '{DateTime.Today:yyyy-MM-dd} 23:59')");
            var json = Equipamentos.Iniciar("127.0.0.28", "json");
            var qs = Equipamentos.Iniciar("127.0.0.29", "qs");
            try
            {
                foreach (int id in new[] { 1, 2, 3 })
                    Equipamentos.Json("127.0.0.28", "create_objects", "{\"object\":\"users\",\"values\":[{\"id\":" + id + ",\"name\":\"Aluno " + id + "\"}]}");
                Apresentar("127.0.0.28", "user_id=1");
                Apresentar("127.0.0.28", "user_id=2");

                var tela = new relatorioAcessos();
                using (NaJanela(tela))
                {
                    // The query-string device keeps no access log: its download fails and its pointer stays.
                    var mensagens = Clicar(tela, "btn_periodoSelecionado_Click");
                    Assert.Contains(mensagens, m => m.Contains("Operação concluída com sucesso!"));
                    Assert.Contains("Erro ao receber acessos do equipamento: Catraca 127.0.0.29", Controle<TextBoxBase>(tela, "tb_logEnvio").Text);
                    // The JSON device's pointer is 2 after two records read; the failed qs device
                    // keeps 0.
                    Assert.Equal(new object[] { 2L, 0L }, Ambiente.Sql("SELECT N_ULTIMOIDACESSO FROM tb_equipamento ORDER BY N_IDEQUIP").Rows.Cast<DataRow>().Select(r => r[0]));

                    Apresentar("127.0.0.28", "user_id=3");
                    foreach (DataGridViewRow linha in Controle<DataGridView>(tela, "dataGridView2").Rows)
                        linha.Cells[0].Value = linha.Index == 0;
                    Assert.Contains(Clicar(tela, "btn_periodoSelecionado_Click"), m => m.Contains("Operação concluída com sucesso!"));

                    // Three rows rather than five show records 1 and 2 were not stored again; all
                    // are typed Offline.
                    Assert.Equal(new[] { "1 Offline", "2 Offline", "3 Offline" },
                        Ambiente.Sql("SELECT N_IDUSUARIO || ' ' || T_TIPODEACESSO FROM tb_relatorioAcessos WHERE N_IDEQUIP = 1 ORDER BY T_DATAEHORA, N_IDUSUARIO").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                    Assert.Equal(3L, Ambiente.Sql("SELECT N_ULTIMOIDACESSO FROM tb_equipamento WHERE N_IDEQUIP = 1").Rows[0][0]);
                    // The grid shows the local names, not the device's "Aluno n" names; sorting
                    // makes the check independent of row order.
                    Assert.Equal(new[] { "Ana Souza", "Bruno Reis", "Carla Dias" },
                        Controle<DataGridView>(tela, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(l => l.Cells["Nome"].Value.ToString()).OrderBy(n => n));
                }
            }
            finally { Processos.Parar(json); Processos.Parar(qs); }
        }
    }
}
