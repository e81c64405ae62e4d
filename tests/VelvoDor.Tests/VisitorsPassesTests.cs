using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Acesso_Jallevo.UserControls;
using Newtonsoft.Json.Linq;
using VelvoDor.UserControls;
using Xunit;

namespace VelvoDor.Tests
{
    /// <summary>Visitors, daily passes and the personal frequency report (issue 8).</summary>
    public class VisitorsPassesTests
    {
        /// <summary>Shows a screen of the menu panel on a form of its own, so its Load runs.</summary>
        static Form NoPainel(UserControl tela)
        {
            var janela = new Form { Size = new Size(1400, 900) };
            tela.Dock = DockStyle.Fill;
            janela.Controls.Add(tela);
            Dialogos.Capturar(() => janela.Show());
            return janela;
        }

        static List<string> Clicar(object tela, string handler) => Dialogos.Capturar(() => Reflexao.Chamar(tela, handler));

        static T Controle<T>(object tela, string nome) => Reflexao.Campo<T>(tela, nome);

        /// <summary>The device at ipDispositivo asks the access server about user idAluno (new_user_identified); gives back the answer.</summary>
        static string PerguntarAoServidor(string ipDispositivo, long idAluno)
        {
            var ouvinte = new TcpListener(IPAddress.Loopback, 0);
            ouvinte.Start();
            try
            {
                using (var dispositivo = new TcpClient(new IPEndPoint(IPAddress.Parse(ipDispositivo), 0)))
                {
                    dispositivo.Connect(IPAddress.Loopback, ((IPEndPoint)ouvinte.LocalEndpoint).Port);
                    using (Socket conexao = ouvinte.AcceptSocket())
                    {
                        string corpo = $"identifier_id=0&component_id=810373889&event=7&duress=0&time={DateTimeOffset.UtcNow.ToUnixTimeSeconds()}&portal_id=1" +
                                       $"&user_id={idAluno}&user_name=Visitante&user_has_image=0&device_id=1";
                        string pedido = "POST /API/new_user_identified.fcgi HTTP/1.1\r\nHost: 127.0.0.1:8055\r\nContent-Type: application/x-www-form-urlencoded\r\n" +
                                        $"Content-Length: {corpo.Length}\r\nConnection: close\r\n\r\n{corpo}";
                        typeof(F_MonitorConexao).GetMethod("TrataRequisicao", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { pedido, conexao });
                    }
                    dispositivo.ReceiveTimeout = 5000;
                    using (var leitor = new StreamReader(dispositivo.GetStream(), Encoding.UTF8))
                        return leitor.ReadToEnd();
                }
            }
            finally { ouvinte.Stop(); }
        }

        static JArray UsuariosDoEquipamento(string ip)
        {
            string sessao = JObject.Parse(ApiControlId.WebJson.Send($"http://{ip}/login", "{\"login\":\"admin\",\"password\":\"admin\"}"))["session"].ToString();
            return (JArray)JObject.Parse(ApiControlId.WebJson.Send($"http://{ip}/load_objects", "{\"object\":\"users\"}", sessao))["users"];
        }

        [Fact]
        public void VisitanteCadastradoPassaDuasVezesENaTerceiraEhRecusado()
        {
            Ambiente.Novo();
            Ambiente.Sql("INSERT INTO tb_equipamento (T_NOMEEQUIPAMENTO, N_IPEQUIPAMENTO, N_PORTA, T_USUARIO, T_SENHA, N_SENTIDO, N_ULTIMOIDACESSO) VALUES ('Catraca', 127000000002, 80, 'admin', 'admin', 1, 0)");
            Ambiente.Sql("INSERT INTO tb_saveModelo (N_IDEQUIPAMENTO, N_SIDMODELO) VALUES (1, 1)");
            var equipamento = Processos.Iniciar(Path.Combine(Ambiente.PastaStubs, "DeviceStandIn", "bin", "Debug", "DeviceStandIn.exe"), "--ip 127.0.0.2 --family json");
            try
            {
                Assert.True(Processos.EsperarPorta("127.0.0.2", 80), "o equipamento não abriu a porta 80");
                var tela = new visitante();
                using (NoPainel(tela))
                {
                    Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Nome do visitante está vazio!"));
                    Assert.Empty(Ambiente.Sql("SELECT * FROM tb_aluno").Rows);

                    Controle<TextBox>(tela, "tb_nome").Text = "Visitante Teste";
                    Controle<MaskedTextBox>(tela, "CPF").Text = "12345678901";
                    Controle<DataGridView>(tela, "dataGridView2").Rows[0].Cells[0].Value = true;
                    Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Visitante 1 cadastrado com sucesso!"));

                    var lista = Controle<DataGridView>(tela, "dataGridView1");
                    Assert.Equal("Visitante Teste", lista.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                    Assert.Equal("2", Ambiente.Sql("SELECT N_TIPO FROM tb_aluno WHERE N_IDALUNO = 1").Rows[0][0].ToString());
                    Assert.Equal("1", Ambiente.Sql("SELECT N_ULTIMOIDALUNO FROM tb_saveUltimoIDAluno").Rows[0][0].ToString());
                    Assert.Contains(UsuariosDoEquipamento("127.0.0.2"), u => (long)u["id"] == 1 && (string)u["name"] == "Visitante Teste");

                    // The access server lets the visitor through twice, then refuses.
                    Assert.Contains("\"event\":7", PerguntarAoServidor("127.0.0.2", 1));
                    Assert.Contains("\"event\":7", PerguntarAoServidor("127.0.0.2", 1));
                    string terceira = PerguntarAoServidor("127.0.0.2", 1);
                    Assert.Contains("\"event\":6", terceira);
                    Assert.Contains("Bloqueado!", terceira);
                    Assert.Equal(new[] { "Liberado", "Liberado", "Bloqueado" },
                        Ambiente.Sql("SELECT T_TIPODEACESSO FROM tb_relatorioVisitantes WHERE N_IDVISITANTE = 1").Rows.Cast<DataRow>().Select(r => r[0].ToString()));

                    // Deleting removes the visitor from both tables and from the device.
                    lista.CurrentCell = lista.Rows[0].Cells[0];
                    Assert.Contains(Clicar(tela, "btn_excluir_Click"), m => m.Contains("Excluido com sucesso!"));
                    Assert.Empty(Ambiente.Sql("SELECT * FROM tb_aluno").Rows);
                    Assert.Empty(Ambiente.Sql("SELECT * FROM tb_visitante").Rows);
                    Assert.Empty(lista.Rows);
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
                Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Valor da diária está vazio!"));
                Assert.Empty(Ambiente.Sql("SELECT * FROM tb_diarias").Rows);

                Controle<TextBox>(tela, "tb_valor").Text = "2500";
                Controle<ComboBox>(tela, "cb_formaDePagamento").SelectedIndex = 1;
                Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Diária cadastrada com sucesso!"));
                var hoje = Controle<DataGridView>(tela, "dataGridView1").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("Diarista Teste", hoje.Cells[1].Value);
                Assert.Contains("25,00", hoje.Cells[2].FormattedValue.ToString());
            }
            DataRow gravada = Ambiente.Sql("SELECT N_VALORDIARIA, N_FORMADEPAGAMENTO, T_DATAEHORA FROM tb_diarias").Rows.Cast<DataRow>().Single();
            Assert.Equal(2500L, gravada[0]);
            Assert.Equal(1L, gravada[1]);
            Assert.Matches(@"^\d{2}/\d{2}/\d{4} \d{2}:\d{2}:\d{2}$", gravada[2].ToString());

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
            Ambiente.Sql("INSERT INTO tb_equipamento (T_NOMEEQUIPAMENTO, N_IPEQUIPAMENTO, N_PORTA, T_USUARIO, T_SENHA, N_SENTIDO, N_ULTIMOIDACESSO) VALUES ('Catraca', 127000000002, 80, 'admin', 'admin', 1, 0)");
            Ambiente.Sql("INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_TIPO) VALUES (1, 'Ana Teste', 1), (2, 'Bruno Teste', 1)");
            string hoje = DateTime.Today.ToString("yyyy-MM-dd");
            Ambiente.Sql($"INSERT INTO tb_relatorioAcessos VALUES (1, '{hoje} 08:00:00', 1, 'Liberado'), (1, '{hoje} 09:30:00', 1, 'Bloqueado'), " +
                         $"(1, '{DateTime.Today.AddDays(-10):yyyy-MM-dd} 08:00:00', 1, 'Liberado'), (2, '{hoje} 08:05:00', 1, 'Liberado')");

            var tela = new relatorioPessoalAcessos();
            using (NoPainel(tela))
            {
                Assert.Contains(Clicar(tela, "btn_buscar_Click"), m => m.Contains("Selecione uma pessoa!"));

                Controle<ComboBox>(tela, "cb_pessoa").SelectedValue = 1L;
                Controle<DateTimePicker>(tela, "dateTimePicker1").Value = DateTime.Today;
                Controle<DateTimePicker>(tela, "dateTimePicker2").Value = DateTime.Today.AddHours(23).AddMinutes(59);
                Clicar(tela, "btn_buscar_Click");

                var linhas = Controle<DataGridView>(tela, "dataGridView1").Rows.Cast<DataGridViewRow>().ToList();
                Assert.Equal(new[] { $"{hoje} 08:00:00", $"{hoje} 09:30:00" }, linhas.Select(l => l.Cells["Data e Hora"].Value.ToString()));
                Assert.All(linhas, l => Assert.Equal("Ana Teste", l.Cells["Nome"].Value));
                Assert.All(linhas, l => Assert.Equal("Catraca", l.Cells["EQUIPAMENTO"].Value));
                Assert.Equal("Total de acessos: 2", Controle<Label>(tela, "lb_total").Text);
            }
        }
    }
}
