/*
 * Tests that drive the configuration forms by setting their private controls through Reflexao and
 * invoking handlers with Clicar, then check the message shown and the rows Ambiente.Sql reads
 * back. Each test starts from Ambiente.Novo, and most log in as user 1 through
 * Globais.idUsuarioLogado. What is saved is then checked from the other side:
 * ServidorAcesso.Perguntar asks for a device address whether a student may pass, and the event
 * code is read (7 with the pass logged as Liberado, 6 with Bloqueado in the reply), while
 * CadastroAluno, liberarAcesso and F_MonitorConexao are opened to see that they use the stored
 * equipment and settings.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Acesso_Jallevo.UserControls;
using VelvoDor.UserControls;
using Xunit;
using static VelvoDor.Tests.Telas;

namespace VelvoDor.Tests
{
    /// <summary>Configuration screens: equipment, general settings, schedules (issue 6).</summary>
    public class ConfigScreensTests
    {
        /// <summary>
        /// Inserts a student of type 1 whose due date is 30 days ahead; idHorario is an object so
        /// callers can pass a number or the text read from tb_idHorario, and it is put into the SQL
        /// unquoted.
        /// </summary>
        static void Aluno(long id, object idHorario) =>
            Ambiente.Sql($"INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_CPF, D_VENCIMENTO, N_TIPO, N_IDHORARIO) VALUES ({id}, 'Aluno Teste', '12345678901', '{DateTime.Today.AddDays(30):yyyy-MM-dd}', 1, {idHorario})");

        [Fact]
        public void EquipamentoSalvoEOQueOMonitorEALiberacaoEncontramPeloEnderecoEModelo()
        {
            Ambiente.Novo();
            Globais.idUsuarioLogado = "1";
            // The login and password given here are the ones typed into the form below;
            // Processos.Parar in the outer finally stops this process even when an assertion
            // fails.
            var standIn = Equipamentos.Iniciar("127.0.0.2", "json", "--login operador --password s3nha");
            var tela = new F_CadastroEquipamento();
            try
            {
                Dialogos.Capturar(() => tela.Show());
                Reflexao.Campo<TextBox>(tela, "tb_nome").Text = "Catraca Entrada";
                Reflexao.Campo<TextBox>(tela, "tb_ip").Text = "127.0.0.2";
                Reflexao.Campo<TextBox>(tela, "tb_porta").Text = "80";
                Reflexao.Campo<TextBox>(tela, "tb_usuario").Text = "operador";
                Reflexao.Campo<TextBox>(tela, "tb_senha").Text = "s3nha";
                // These values come back unchanged below as N_SENTIDO 2 and N_SIDMODELO 1 on the
                // joined tb_saveModelo row.
                Reflexao.Campo<ComboBox>(tela, "cb_sentido").SelectedValue = 2;
                Reflexao.Campo<ComboBox>(tela, "cb_modelo").SelectedValue = 1;
                Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Equipamento salvo com sucesso!"));

                var equip = Ambiente.Sql("SELECT N_IDEQUIP, N_IPEQUIPAMENTO, N_SENTIDO, N_ULTIMOIDACESSO, N_SIDMODELO FROM tb_equipamento JOIN tb_saveModelo ON N_IDEQUIP = N_IDEQUIPAMENTO").Rows;
                Assert.Equal(1, equip.Count);
                Assert.Equal("127000000002", equip[0]["N_IPEQUIPAMENTO"].ToString());
                Assert.Equal("2", equip[0]["N_SENTIDO"].ToString());
                Assert.Equal("0", equip[0]["N_ULTIMOIDACESSO"].ToString());
                Assert.Equal("1", equip[0]["N_SIDMODELO"].ToString());
                string idEquip = equip[0]["N_IDEQUIP"].ToString();

                // The access server finds the device by the address the request comes from and answers in its model's API.
                Ambiente.Sql("INSERT INTO tb_horario (T_NOMEHORARIO) VALUES ('Livre')");
                // Values follow the table's column order; a band from 00:00 to 23:59 with every
                // day flag at 1, together with Aluno(5, 1) due in 30 days, gives a student the
                // server should release at nearly any time the test runs.
                Ambiente.Sql("INSERT INTO tb_faixasDeHorario VALUES (1, '00:00', '23:59', 1, 1, 1, 1, 1, 1, 1)");
                Aluno(5, 1);
                string resposta = ServidorAcesso.Perguntar("127.0.0.2", 5);
                Assert.Contains("\"event\":7", resposta);
                var acesso = Ambiente.Sql("SELECT N_IDEQUIP, T_TIPODEACESSO FROM tb_relatorioAcessos WHERE N_IDUSUARIO = 5").Rows;
                Assert.Equal(idEquip, acesso[0]["N_IDEQUIP"].ToString());
                Assert.Equal("Liberado", acesso[0]["T_TIPODEACESSO"].ToString());

                // An accented name in the answer: its length counts the body's UTF-8 bytes.
                string acentuada = ServidorAcesso.Perguntar("127.0.0.2", 5, "José Conceição");
                // The name alone shows why characters would not do: "José Conceição" has 14
                // characters but 17 UTF-8 bytes, since é, ç and ã take two each.
                Assert.Contains($"Content-Length: {Encoding.UTF8.GetByteCount(acentuada.Substring(acentuada.IndexOf("\r\n\r\n") + 4))}\r\n", acentuada);
                // A student with no due date stored is answered as blocked.
                Ambiente.Sql("INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_CPF, N_TIPO, N_IDHORARIO) VALUES (7, 'Sem Vencimento', '98765432100', 1, 1)");
                Assert.Contains("\"event\":6", ServidorAcesso.Perguntar("127.0.0.2", 7));
                // A facial controller is found by its address alone; an unknown device gets an empty answer.
                Ambiente.Sql("INSERT INTO tb_facialControladora VALUES (9, 127000000003, 1, 127000000004, 1); INSERT INTO tb_saveModelo VALUES (9, 1)");
                Assert.Contains("\"event\":7", ServidorAcesso.Perguntar("127.0.0.3", 5));
                Assert.StartsWith("HTTP/1.1 200 OK\r\nContent-Length: 0\r\n", ServidorAcesso.Perguntar("127.0.0.5", 5));

                // The release screen logs in to the device with the login stored for its address.
                var liberar = new liberarAcesso();
                using (NoPainel(liberar))
                {
                    var equipamentos = Reflexao.Campo<DataGridView>(liberar, "dataGridView2");
                    // Ticks the check box in column 0 of the row whose column 1 holds the saved
                    // id; Single throws if the grid lists that equipment zero times or more than
                    // once.
                    equipamentos.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == idEquip).Cells[0].Value = true;
                    Assert.Contains(Clicar(liberar, "btn_liberarVisitante_Click"), m => m.Contains("Liberado com sucesso equipamento: Catraca Entrada"));
                }

                // CONECTAR signs the server in on the device with the login stored for it.
                var monitor = new F_MonitorConexao();
                try
                {
                    Dialogos.Capturar(() => monitor.Show());
                    Clicar(monitor, "btn_conectar_Click");
                    // The log is polled instead of read right after the click, so the message may
                    // be written after btn_conectar_Click has returned.
                    Reflexao.Esperar(5000, () => monitor.tb_log.Text.Contains("Servidor cadastrado com sucesso"));
                    Assert.Contains("Servidor cadastrado com sucesso no equipamento: Catraca Entrada", monitor.tb_log.Text);
                }
                finally { Telas.Fechar(monitor); }
            }
            finally
            {
                // Runs even when an assertion above fails, so the form is disposed and the device
                // process stopped in every case.
                tela.Dispose();
                Processos.Parar(standIn);
            }
        }

        [Fact]
        public void EquipamentoSemNomeOuComEnderecoErradoEhRecusado()
        {
            Ambiente.Novo();
            using (var tela = new F_CadastroEquipamento())
            {
                Dialogos.Capturar(() => tela.Show());
                Reflexao.Campo<TextBox>(tela, "tb_ip").Text = "192.168.1.10";
                Reflexao.Campo<TextBox>(tela, "tb_porta").Text = "80";
                // The address is valid here, so only the missing name can produce this message.
                Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Informe o nome do equipamento!"));

                Reflexao.Campo<TextBox>(tela, "tb_nome").Text = "Catraca";
                // Three octets, an octet above 255, a letter inside an octet, and an empty field;
                // each must be refused with the same message.
                foreach (string errado in new[] { "192.168.1", "192.168.1.300", "192.168.a.10", "" })
                {
                    Reflexao.Campo<TextBox>(tela, "tb_ip").Text = errado;
                    Assert.Contains(Clicar(tela, "btn_salvar_Click"), m => m.Contains("Endereço IP inválido!"));
                }
                // Neither refused save may leave a row in either table.
                Assert.Equal(0, Ambiente.Sql("SELECT * FROM tb_equipamento").Rows.Count);
                Assert.Equal(0, Ambiente.Sql("SELECT * FROM tb_saveModelo").Rows.Count);
            }
        }

        [Fact]
        public void EnderecoGravadoSemOsZerosDaFrenteVoltaInteiroNaEdicaoENoCadastroDeAlunos()
        {
            // N_IPEQUIPAMENTO is an INTEGER: 10.0.0.5 comes back as 10000000005, eleven digits
            Ambiente.Novo();
            Globais.idUsuarioLogado = "1";
            Ambiente.Sql("INSERT INTO tb_equipamento (T_NOMEEQUIPAMENTO, N_IPEQUIPAMENTO, N_PORTA, T_USUARIO, T_SENHA, N_SENTIDO) VALUES ('Catraca', 10000000005, 80, 'admin', 'admin', 1)");
            Ambiente.Sql("INSERT INTO tb_saveModelo (N_IDEQUIPAMENTO, N_SIDMODELO) VALUES (1, 1)");
            using (var tela = new F_CadastroEquipamento())
            {
                Dialogos.Capturar(() => tela.Show());
                // Double-clicking row 0 loads the saved equipment into the form; the expected text
                // reads the eleven digits as 010 000 000 005 and prints each group without its
                // leading zeros.
                Clicar(tela, "dataGridView1_CellDoubleClick", tela, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal("10.0.0.5", Controle<TextBox>(tela, "tb_ip").Text);
            }
            var aluno = new CadastroAluno();
            using (NoPainel(aluno))
            {
                Controle<DataGridView>(aluno, "dataGridView2").Rows[0].Cells[0].Value = true;
                // The expected entry pairs the rebuilt address and the equipment name as
                // "address/|name", for the one row ticked above.
                Assert.Equal(new[] { "10.0.0.5/|Catraca" }, (System.Collections.Generic.List<string>)Reflexao.Chamar(aluno, "ObterListaIPs"));
            }
        }

        [Fact]
        public void ConfiguracaoLigaEDesligaOBotaoDoLeitorNoCadastroDeAlunos()
        {
            Ambiente.Novo();
            Globais.idUsuarioLogado = "1";

            void Salvar(bool leitor)
            {
                using (var config = new F_ConfiguracoesGerais())
                {
                    // Load is raised only when a form is shown, so the handler is called directly
                    // to fill the form from the stored settings before the check box is changed.
                    Reflexao.Chamar(config, "F_ConfiguracoesGerais_Load");
                    Reflexao.Campo<CheckBox>(config, "cb_idBio").Checked = leitor;
                    Assert.Contains(Clicar(config, "btn_salvar_Click"), m => m.Contains("Configurações salvas com sucesso!"));
                }
            }
            // A new CadastroAluno is built on each call, so the button reflects whatever setting
            // was stored before it was created.
            bool BotaoDoLeitorVisivel()
            {
                var cadastro = new CadastroAluno();
                using (NoPainel(cadastro))
                    return Reflexao.Campo<Control>(cadastro, "btn_iniciaLeitorMesa").Visible;
            }

            Salvar(true);
            Assert.Equal("1", Ambiente.Sql("SELECT N_IDBIO FROM tb_configuracoesGerais").Rows[0][0].ToString());
            Assert.True(BotaoDoLeitorVisivel());

            Salvar(false);
            // The second save must update the single settings row rather than add another.
            Assert.Equal(1, Ambiente.Sql("SELECT * FROM tb_configuracoesGerais").Rows.Count);
            Assert.False(BotaoDoLeitorVisivel());
        }

        [Fact]
        public void HorarioComFaixaLiberaODentroDaFaixaERecusaOForaDela()
        {
            Ambiente.Novo();
            Globais.idUsuarioLogado = "1";
            Equipamentos.Gravar("127.0.0.2", 1, nome: "Catraca");

            var tela = new horarios();
            using (NoPainel(tela))
            {
                Clicar(tela, "btn_novoHorario_Click");
                Reflexao.Campo<TextBox>(tela, "tb_nomeHorario").Text = "Manhã";
                Assert.Contains(Clicar(tela, "btn_salvarHorario_Click"), m => m.Contains("Horário salvo com sucesso!"));
                string idHorario = Reflexao.Campo<TextBox>(tela, "tb_idHorario").Text;
                Assert.Equal("Manhã", Ambiente.Sql($"SELECT T_NOMEHORARIO FROM tb_horario WHERE N_IDHORARIO = {idHorario}").Rows[0][0]);
                Aluno(8, idHorario);

                var inicio = Reflexao.Campo<DateTimePicker>(tela, "dtp_inicio");
                var final = Reflexao.Campo<DateTimePicker>(tela, "dtp_final");
                DateTime agora = DateTime.Now;
                string[] dias = { "cb_domingo", "cb_segunda", "cb_terca", "cb_quarta", "cb_quinta", "cb_sexta", "cb_sabado" };

                // a band around now, for today only
                Clicar(tela, "btn_novaFaixa_Click");
                // The band is now minus 3 minutes to now plus 3, clamped to today: at 00:01 the
                // start becomes 00:00, and at 23:58 the end becomes 23:59.
                inicio.Value = agora.AddMinutes(-3) < DateTime.Today ? DateTime.Today : agora.AddMinutes(-3);
                final.Value = agora.AddMinutes(3) >= DateTime.Today.AddDays(1) ? DateTime.Today.AddHours(23).AddMinutes(59) : agora.AddMinutes(3);
                // DayOfWeek runs from 0 for Sunday to 6 for Saturday, the same order as dias, so
                // this ticks today's box.
                Reflexao.Campo<CheckBox>(tela, dias[(int)agora.DayOfWeek]).Checked = true;
                string faixaDigitada = inicio.Value.ToString("HH:mm") + "-" + final.Value.ToString("HH:mm");
                Assert.Contains(Clicar(tela, "btn_salvarFaixa_Click"), m => m.Contains("Faixa de horário salva com sucesso!"));
                var faixa = Ambiente.Sql($"SELECT * FROM tb_faixasDeHorario WHERE N_IDHORARIO = {idHorario}").Rows;
                Assert.Equal(faixaDigitada, faixa[0]["N_HORARIOINICIO"] + "-" + faixa[0]["N_HORARIOFINAL"]);
                // The column name comes from the box name: "cb_quarta" becomes "N_quarta" and then
                // "N_QUARTA".
                Assert.Equal("1", faixa[0][dias[(int)agora.DayOfWeek].Replace("cb_", "N_").ToUpper()].ToString());

                Assert.Contains("\"event\":7", ServidorAcesso.Perguntar("127.0.0.2", 8));

                // the same band edited to end before now (or start after it, just after midnight)
                Reflexao.Chamar(tela, "dgv_faixas_CellClick", tela, new DataGridViewCellEventArgs(1, 0));
                Clicar(tela, "btn_editarFaixa_Click");
                // From 01:00 on, the band 00:00 to 3 minutes ago ends before now; earlier, now
                // minus 3 minutes could fall on yesterday, so the band starts 3 minutes ahead and
                // runs to 23:59 instead.
                if (agora.Hour >= 1) { inicio.Value = DateTime.Today; final.Value = agora.AddMinutes(-3); }
                else { inicio.Value = agora.AddMinutes(3); final.Value = DateTime.Today.AddHours(23).AddMinutes(59); }
                Clicar(tela, "btn_salvarFaixa_Click");
                // Editing must replace the band, not add a second one.
                Assert.Equal(1, Ambiente.Sql($"SELECT * FROM tb_faixasDeHorario WHERE N_IDHORARIO = {idHorario}").Rows.Count);

                string resposta = ServidorAcesso.Perguntar("127.0.0.2", 8);
                Assert.Contains("\"event\":6", resposta);
                Assert.Contains("Bloqueado", resposta);

                // deleting the schedule takes its bands with it
                Dialogos.Confirmar(() => Reflexao.Chamar(tela, "btn_excluirHorario_Click"));
                Assert.Equal(0, Ambiente.Sql($"SELECT * FROM tb_horario WHERE N_IDHORARIO = {idHorario}").Rows.Count);
                Assert.Equal(0, Ambiente.Sql($"SELECT * FROM tb_faixasDeHorario WHERE N_IDHORARIO = {idHorario}").Rows.Count);
                Assert.False(Globais.apagaHorario);
            }
        }

        [Fact]
        public void HorarioSemNomeEFaixaInvertidaSaoRecusados()
        {
            Ambiente.Novo();
            Globais.idUsuarioLogado = "1";
            var tela = new horarios();
            using (NoPainel(tela))
            {
                Clicar(tela, "btn_novoHorario_Click");
                Assert.Contains(Clicar(tela, "btn_salvarHorario_Click"), m => m.Contains("Informe o nome do horário!"));
                Assert.Equal(0, Ambiente.Sql("SELECT * FROM tb_horario").Rows.Count);

                Reflexao.Campo<TextBox>(tela, "tb_nomeHorario").Text = "Noite";
                // The schedule is saved with a name first so the band below has one to belong to;
                // that message is not checked.
                Clicar(tela, "btn_salvarHorario_Click");
                Clicar(tela, "btn_novaFaixa_Click");
                // A 22:00 start with an 18:00 end is refused, so a band cannot run across midnight
                // this way, and nothing is written.
                Reflexao.Campo<DateTimePicker>(tela, "dtp_inicio").Value = DateTime.Today.AddHours(22);
                Reflexao.Campo<DateTimePicker>(tela, "dtp_final").Value = DateTime.Today.AddHours(18);
                Assert.Contains(Clicar(tela, "btn_salvarFaixa_Click"), m => m.Contains("O horário inicial não pode ser maior que o horário final!"));
                Assert.Equal(0, Ambiente.Sql("SELECT * FROM tb_faixasDeHorario").Rows.Count);
            }
        }

        [Fact]
        public void BotoesDosHorariosSeguemAsPermissoesDoUsuario()
        {
            Ambiente.Novo();
            Globais.idUsuarioLogado = "1";
            // Only the two permissions set to 2 hide their buttons; the edit-schedule and
            // delete-band buttons, whose permissions are left unchanged, stay visible.
            Ambiente.Sql("UPDATE tb_permissaoUsuarios SET P_EXCLUIRHORARIO = 2, P_EDITARFAIXA = 2 WHERE N_IDUSUARIOSISTEMA = 1");
            var tela = new horarios();
            using (NoPainel(tela))
            {
                Assert.False(Reflexao.Campo<Button>(tela, "btn_excluirHorario").Visible);
                Assert.False(Reflexao.Campo<Button>(tela, "btn_editarFaixa").Visible);
                Assert.True(Reflexao.Campo<Button>(tela, "btn_editarHorario").Visible);
                Assert.True(Reflexao.Campo<Button>(tela, "btn_excluirFaixa").Visible);
            }
        }
    }
}
