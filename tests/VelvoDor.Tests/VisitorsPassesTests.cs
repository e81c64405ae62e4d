/*
 * Exercises the visitor screen, the daily pass screen and the personal access report end to end,
 * each starting from a fresh environment built by Ambiente.Novo. The tests drive controls through
 * Controle and Clicar, then check the result in the database through Ambiente.Sql and, for
 * visitors, in the user list returned by the device. Each screen is first saved or searched with
 * empty fields, so the validation messages are checked before any valid input. The visitor test
 * starts a device process and stops it in a finally block, so a failed assertion does not leave it
 * running.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Acesso_Jallevo.UserControls;
using Newtonsoft.Json.Linq;
using VelvoDor.UserControls;
using Xunit;
using static VelvoDor.Tests.Telas;

namespace VelvoDor.Tests
{
    /// <summary>Visitors, daily passes and the personal frequency report (issue 8).</summary>
    public class VisitorsPassesTests
    {
        /// <summary>
        /// Sends a load_objects request for users to the device at the given address and returns
        /// its users array. The visitor test uses it to check that saving and deleting reach the
        /// device.
        /// </summary>
        static JArray UsuariosDoEquipamento(string ip) =>
            (JArray)Equipamentos.Json(ip, "load_objects", "{\"object\":\"users\"}")["users"];

        [Fact]
        public void VisitanteCadastradoPassaDuasVezesENaTerceiraEhRecusado()
        {
            Ambiente.Novo();
            Equipamentos.Gravar("127.0.0.2", 1, nome: "Catraca");
            // The device is recorded with Equipamentos.Gravar before Equipamentos.Iniciar starts
            // it, and the finally block stops it whatever the outcome.
            var equipamento = Equipamentos.Iniciar("127.0.0.2", "json");
            try
            {
                var tela = new visitante();
                using (NoPainel(tela))
                {
                    Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Nome do visitante está vazio!"));
                    // An empty name must be rejected before any insert, so tb_aluno is still empty
                    // here.
                    Assert.Empty(Ambiente.Sql("SELECT * FROM tb_aluno").Rows);

                    Controle<TextBox>(tela, "tb_nome").Text = "Visitante Teste";
                    Controle<MaskedTextBox>(tela, "CPF").Text = "12345678901";
                    Controle<DataGridView>(tela, "dataGridView2").Rows[0].Cells[0].Value = true;
                    Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Visitante 1 cadastrado com sucesso!"));

                    var lista = Controle<DataGridView>(tela, "dataGridView1");
                    Assert.Equal("Visitante Teste", lista.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                    // The visitor is stored in tb_aluno with N_TIPO 2, and the last-id counter
                    // advances to 1, which is the id the device is expected to hold.
                    Assert.Equal("2", Ambiente.Sql("SELECT N_TIPO FROM tb_aluno WHERE N_IDALUNO = 1").Rows[0][0].ToString());
                    Assert.Equal("1", Ambiente.Sql("SELECT N_ULTIMOIDALUNO FROM tb_saveUltimoIDAluno").Rows[0][0].ToString());
                    Assert.Contains(UsuariosDoEquipamento("127.0.0.2"), u => (long)u["id"] == 1 && (string)u["name"] == "Visitante Teste");

                    // The access server lets the visitor through twice, then refuses.
                    Assert.Contains("\"event\":7", ServidorAcesso.Perguntar("127.0.0.2", 1, "Visitante"));
                    Assert.Contains("\"event\":7", ServidorAcesso.Perguntar("127.0.0.2", 1, "Visitante"));
                    // The first two queries to the access server return event 7. The third returns
                    // event 6 with the Bloqueado text.
                    string terceira = ServidorAcesso.Perguntar("127.0.0.2", 1, "Visitante");
                    Assert.Contains("\"event\":6", terceira);
                    Assert.Contains("Bloqueado!", terceira);
                    // All three decisions are logged, in order, in tb_relatorioVisitantes.
                    Assert.Equal(new[] { "Liberado", "Liberado", "Bloqueado" },
                        Ambiente.Sql("SELECT T_TIPODEACESSO FROM tb_relatorioVisitantes WHERE N_IDVISITANTE = 1").Rows.Cast<DataRow>().Select(r => r[0].ToString()));

                    // Deleting removes the visitor from both tables and from the device.
                    lista.CurrentCell = lista.Rows[0].Cells[0];
                    // Deletion acts on the grid's current cell, which is set just above.
                    Assert.Contains(Clicar(tela, "btn_excluir_Click"), m => m.Contains("Excluido com sucesso!"));
                    Assert.Empty(Ambiente.Sql("SELECT * FROM tb_aluno").Rows);
                    Assert.Empty(Ambiente.Sql("SELECT * FROM tb_visitante").Rows);
                    Assert.Empty(lista.Rows);
                    // Deleting must also remove user 1 from the device, not only from the two
                    // tables.
                    Assert.DoesNotContain(UsuariosDoEquipamento("127.0.0.2"), u => (long)u["id"] == 1);
                }
            }
            finally { Processos.Parar(equipamento); }
        }

        [Fact]
        public void DiariaCadastradaApareceComSeuValorNoRelatorioDeMensalidades()
        {
            Ambiente.Novo();
            var tela = new cadastrarDiaria();
            using (NoPainel(tela))
            {
                Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Nome está vazio!"));
                Controle<TextBox>(tela, "tb_nome").Text = "Diarista Teste";
                // The name is validated before the value, so the value message appears only after
                // a name is filled in.
                Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Valor da diária está vazio!"));
                Assert.Empty(Ambiente.Sql("SELECT * FROM tb_diarias").Rows);

                // The value is typed as 2500, stored as the integer 2500 and displayed as 25,00.
                Controle<TextBox>(tela, "tb_valor").Text = "2500";
                // Index 1 of the payment combo is saved as 1 and shown as PIX in the report below.
                Controle<ComboBox>(tela, "cb_formaDePagamento").SelectedIndex = 1;
                Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Diária cadastrada com sucesso!"));
                var hoje = Controle<DataGridView>(tela, "dataGridView1").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("Diarista Teste", hoje.Cells[1].Value);
                Assert.Contains("25,00", hoje.Cells[2].FormattedValue.ToString());
            }
            DataRow gravada = Ambiente.Sql("SELECT N_VALORDIARIA, N_FORMADEPAGAMENTO, T_DATAEHORA FROM tb_diarias").Rows.Cast<DataRow>().Single();
            Assert.Equal(2500L, gravada[0]);
            Assert.Equal(1L, gravada[1]);
            // The timestamp is stored as text in the form two digits, two digits, four-digit year,
            // then a time.
            Assert.Matches(@"^\d{2}/\d{2}/\d{4} \d{2}:\d{2}:\d{2}$", gravada[2].ToString());

            // The report fills dataGridView2 from tb_diarias as soon as it opens, without a click.
            var relatorio = new relatorioMensalidades();
            using (NoPainel(relatorio))
            {
                var linha = Controle<DataGridView>(relatorio, "dataGridView2").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("Diarista Teste", linha.Cells[1].Value);
                Assert.Contains("25,00", linha.Cells[2].FormattedValue.ToString());
                Assert.Equal("PIX", linha.Cells[3].Value);
            }
        }

        [Fact]
        public void FrequenciaListaEContaOsAcessosDeUmaPessoaNoPeriodo()
        {
            Ambiente.Novo();
            // Only the device's name is read by the report, so no device process is started here.
            Equipamentos.Gravar("127.0.0.2", 0, nome: "Catraca");
            Ambiente.Sql("INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_TIPO) VALUES (1, 'Ana Teste', 1), (2, 'Bruno Teste', 1)");
            string hoje = DateTime.Today.ToString("yyyy-MM-dd");
            // Ana has two accesses today, one Liberado and one Bloqueado, plus one from ten days
            // ago. Bruno has one today. Only Ana's two from today should match the search.
            Ambiente.Sql($"INSERT INTO tb_relatorioAcessos VALUES (1, '{hoje} 08:00:00', 1, 'Liberado'), (1, '{hoje} 09:30:00', 1, 'Bloqueado'), " +
                         $"(1, '{DateTime.Today.AddDays(-10):yyyy-MM-dd} 08:00:00', 1, 'Liberado'), (2, '{hoje} 08:05:00', 1, 'Liberado')");

            var tela = new relatorioPessoalAcessos();
            using (NoPainel(tela))
            {
                // Searching without a person selected is refused.
                Assert.Contains(Clicar(tela, "btn_buscar_Click"), m => m.Contains("Selecione uma pessoa!"));

                // The value is set as a long so it matches the combo's value type.
                Controle<ComboBox>(tela, "cb_pessoa").SelectedValue = 1L;
                Controle<DateTimePicker>(tela, "dateTimePicker1").Value = DateTime.Today;
                // The period runs from midnight to 23:59 today, so the 09:30 access is included
                // and the one from ten days ago is excluded.
                Controle<DateTimePicker>(tela, "dateTimePicker2").Value = DateTime.Today.AddHours(23).AddMinutes(59);
                Clicar(tela, "btn_buscar_Click");

                var linhas = Controle<DataGridView>(tela, "dataGridView1").Rows.Cast<DataGridViewRow>().ToList();
                // The rows come back in time order, and Bruno's access is filtered out by person.
                Assert.Equal(new[] { $"{hoje} 08:00:00", $"{hoje} 09:30:00" }, linhas.Select(l => l.Cells["Data e Hora"].Value.ToString()));
                Assert.All(linhas, l => Assert.Equal("Ana Teste", l.Cells["Nome"].Value));
                Assert.All(linhas, l => Assert.Equal("Catraca", l.Cells["EQUIPAMENTO"].Value));
                // The total counts blocked accesses as well as allowed ones, giving 2.
                Assert.Equal("Total de acessos: 2", Controle<Label>(tela, "lb_total").Text);
            }
        }
    }
}
