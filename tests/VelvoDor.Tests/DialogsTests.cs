/*
 * Drives the student screen's dialogs, the payments list and the fee report end to end against a
 * fresh database. Each test seeds rows with SQL and Globais, calls the caller's click handler by
 * reflection and fills the opened dialog's controls inside Dialogos.Conduzir. It then checks the
 * captured message texts and the rows written. The QR code test decodes the generated images with
 * ZXing. The device tests run a separate device process per address and stop it in a finally
 * block, so a failed assertion does not leave it running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using VelvoDor.Forms;
using VelvoDor.UserControls;
using Xunit;
using static VelvoDor.Tests.Telas;

namespace VelvoDor.Tests
{
    /// <summary>The dialogs of the student screen, the payments list and the fee report, each opened by its caller.</summary>
    public class DialogsTests
    {
        /// <summary>
        /// Inserts one student with the given id and an ISO due date. The fee of 15000 is stored as
        /// an integer, which SQLite reads back as a long, so later checks compare with 16000L.
        /// </summary>
        static void Aluno(long id, string vencimento)
        {
            Ambiente.Sql($"INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_CPF, N_MENSALIDADE, D_INSCRIÇAO, D_VENCIMENTO, N_TIPO, N_SENHA, N_IDHORARIO) " +
                         $"VALUES ({id}, 'Maria Teste', '123.456.789-00', 15000, '2024-12-10', '{vencimento}', 1, '1234', 1)");
        }

        [Fact]
        public void RenovacaoMoveOVencimentoEGravaOsPagamentos()
        {
            Ambiente.Novo();
            Aluno(1, "2025-01-10");
            // The renewal is driven by these globals. The last due date is in dd/MM/yyyy form
            // here, while tb_aluno holds yyyy-MM-dd.
            Globais.idAlunoRenovacao = "1";
            Globais.nomeAlunoRenovacao = "Maria Teste";
            Globais.ultimoVencimentoRenovacao = "10/01/2025";
            Globais.ultimaMensalidadeRenovacao = "15000";
            var cadastro = new CadastroAluno();

            // a due date before the last one is refused
            var textos = Dialogos.Conduzir<F_Renovacao>(() => Reflexao.Chamar(cadastro, "btn_renovacao_Click"), f =>
            {
                // 5 January is before the stored 10 January, so saving must be refused.
                Controle<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2025, 1, 5);
                Reflexao.Chamar(f, "btn_salvar_Click");
            });
            Assert.Contains(textos, t => t.Contains("anterior ao último vencimento"));
            // The refusal must write nothing to the payment history.
            Assert.Equal(0, Convert.ToInt32(Ambiente.Sql("SELECT COUNT(*) FROM tb_historicoPagamentos").Rows[0][0]));

            // Second opening: 10 February is later, and it comes with a new fee and the payment
            // method at combo index 1.
            textos = Dialogos.Conduzir<F_Renovacao>(() => Reflexao.Chamar(cadastro, "btn_renovacao_Click"), f =>
            {
                Controle<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2025, 2, 10);
                Controle<TextBox>(f, "tb_mensalidade").Text = "16000";
                Controle<ComboBox>(f, "cb_formaDePagamento").SelectedIndex = 1;
                Reflexao.Chamar(f, "btn_salvar_Click");
            });
            Assert.Contains(textos, t => t.Contains("Renovação realizada com sucesso!"));

            // The student's own row takes the new due date in ISO form and the new fee.
            DataRow aluno = Ambiente.Sql("SELECT D_VENCIMENTO, N_MENSALIDADE FROM tb_aluno WHERE N_IDALUNO = 1").Rows[0];
            Assert.Equal("2025-02-10", aluno["D_VENCIMENTO"]);
            Assert.Equal(16000L, aluno["N_MENSALIDADE"]);
            // Single proves that the one successful renewal added exactly one fee-report row and
            // the refused attempt added none.
            DataRow relatorio = Ambiente.Sql("SELECT * FROM tb_relatorioMensalidade WHERE N_IDALUNORELATORIO = 1").Rows.Cast<DataRow>().Single();
            Assert.Equal("2025-02-10", relatorio["N_VENCIMENTO"]);
            Assert.Equal(16000L, relatorio["N_MENSALIDADERELATORIO"]);
            // The payment method is stored as the text of the combo index. N_INSCRICAO gets
            // today's date, so this check depends on the clock not crossing midnight during the
            // test.
            Assert.Equal("1", relatorio["N_FORMADEPAGAMENTO"]);
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), relatorio["N_INSCRICAO"]);

            // the payments screen lists the new payment
            var pagamentos = new F_Pagamentos();
            // Show raises the form's Load, and the grid is read after that.
            pagamentos.Show();
            try
            {
                var linhas = Controle<DataGridView>(pagamentos, "dataGridView1").Rows.Cast<DataGridViewRow>().ToList();
                Assert.Single(linhas);
                // Columns by position: 2 is the due date shown as dd/MM/yyyy, 3 is the fee and 4
                // is the payment method, both read as longs.
                Assert.Equal("10/02/2025", linhas[0].Cells[2].Value);
                Assert.Equal(16000L, linhas[0].Cells[3].Value);
                Assert.Equal(1L, linhas[0].Cells[4].Value);
            }
            finally { pagamentos.Close(); }
        }

        [Fact]
        public void EditarPagamentoMudaALinhaDosPagamentos()
        {
            Ambiente.Novo();
            Aluno(1, "2025-01-10");
            // One history row, dated in dd/MM/yyyy form with payment method 0, holds the values
            // the edit dialog must show.
            Ambiente.Sql("INSERT INTO tb_historicoPagamentos (N_IDALUNO, T_ULTIMOVENCIMENTO, N_ULTIMAMENSALIDADE, N_FORMADEPAGAMENTO, T_DATAEHORA) VALUES (1, '10/01/2025', 15000, 0, '10/12/2024 10:00:00')");
            Globais.idAlunoRenovacao = "1";
            var pagamentos = new F_Pagamentos();
            pagamentos.Show();
            try
            {
                var grade = Controle<DataGridView>(pagamentos, "dataGridView1");
                // A row is selected before the simulated 'Editar' menu click, because the dialog
                // is checked to open with that row's values.
                grade.Rows[0].Selected = true;
                var textos = Dialogos.Conduzir<Acesso_Jallevo.F_editaPagamento>(
                    () => Reflexao.Chamar(pagamentos, "cmsDgvGrd_Click", null, new ToolStripItemClickedEventArgs(new ToolStripMenuItem("Editar"))),
                    f =>
                    {
                        // The dialog opens prefilled from the row: 10/01/2025 as a date and method
                        // 0 as the combo index.
                        Assert.Equal(new DateTime(2025, 1, 10), Controle<DateTimePicker>(f, "dateTimePicker1").Value.Date);
                        Assert.Equal(0, Controle<ComboBox>(f, "cb_formaDePagamento").SelectedIndex);
                        Controle<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2025, 1, 15);
                        Controle<TextBox>(f, "tb_mensalidade").Text = "12345";
                        Controle<ComboBox>(f, "cb_formaDePagamento").SelectedIndex = 3;
                        Reflexao.Chamar(f, "btn_salvar_Click");
                    });
                Assert.Contains(textos, t => t.Contains("Pagamento alterado com sucesso!"));

                // Single shows the edit changed the row in place instead of adding one, now
                // holding 15/01/2025, 12345 and method 3.
                DataGridViewRow linha = grade.Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("15/01/2025", linha.Cells[2].Value);
                Assert.Equal(12345L, linha.Cells[3].Value);
                Assert.Equal(3L, linha.Cells[4].Value);
                // The edit flag must be back to false once the dialog has closed.
                Assert.False(Globais.editaPagamento);
            }
            finally { pagamentos.Close(); }
        }

        /// <summary>Ids of the fees the report lists as overdue, with only 'Vencidos' ticked.</summary>
        static List<string> Vencidos()
        {
            var relatorio = new relatorioMensalidades();
            var textos = new List<string>();
            using (NoPainel(relatorio, textos))
            {
                textos.AddRange(Dialogos.Capturar(() =>
                {
                    // Unticking the on-time and upcoming boxes leaves only overdue fees in the
                    // search.
                    Controle<CheckBox>(relatorio, "cb_emDia").Checked = false;
                    Controle<CheckBox>(relatorio, "cb_proximosVencimentos").Checked = false;
                    Reflexao.Chamar(relatorio, "realizaBuscaNoBanco");
                }));
                // Any message shown during the search fails the caller's test before the grid is
                // read.
                Assert.Empty(textos);
                return Controle<DataGridView>(relatorio, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ID"].Value.ToString()).ToList();
            }
        }

        [Fact]
        public void DiasParaVencidoMudamORelatorio()
        {
            Ambiente.Novo();
            Aluno(1, "2025-01-10");
            // due 4 days ago (SQLite's DATE('now') is UTC): overdue only once the threshold is under 4
            string vencimento = DateTime.UtcNow.Date.AddDays(-4).ToString("yyyy-MM-dd");
            // The stored report period runs from 30 days ago to tomorrow, so the row inserted
            // below with today's inscription falls inside it.
            Ambiente.Sql($"INSERT INTO tb_guardaPeriodoRelatorio (N_DATAINICIAL, N_DATAFINAL) VALUES ('{DateTime.Now.AddDays(-30):yyyy-MM-dd}', '{DateTime.Now.AddDays(1):yyyy-MM-dd}')");
            // Columns in table order: student 1, inscription today, fee 15000, due four days ago,
            // payment method '0' and a timestamp.
            Ambiente.Sql($"INSERT INTO tb_relatorioMensalidade VALUES (1, '{DateTime.Now:yyyy-MM-dd}', 15000, '{vencimento}', '0', '01/01/2025 10:00:00')");
            // Under the default threshold of 5, four days past due is not yet overdue.
            Assert.Empty(Vencidos());

            var relatorio = new relatorioMensalidades();
            Reflexao.Chamar(relatorio, "btn_config_Click");
            // The config handler returns nothing, so its form is taken from the open forms, and
            // Single also fails if more than one is open.
            var config = Application.OpenForms.OfType<F_configRelatorioMensalidade>().Single();
            try
            {
                Assert.Equal("5", Controle<TextBox>(config, "tb_diasVencimento").Text);
                // A non-numeric entry must be rejected with a message before the valid value is
                // saved.
                Controle<TextBox>(config, "tb_diasVencimento").Text = "três";
                Assert.Contains(Dialogos.Capturar(() => Reflexao.Chamar(config, "btn_salvar_Click")), t => t.Contains("Digite apenas números"));
                Controle<TextBox>(config, "tb_diasVencimento").Text = "3";
                Assert.Contains(Dialogos.Capturar(() => Reflexao.Chamar(config, "btn_salvar_Click")), t => t.Contains("Salvo com sucesso"));
            }
            finally { if (!config.IsDisposed) config.Close(); }

            // There is exactly one config row, now holding 3, and with it four days past due makes
            // student 1 overdue.
            Assert.Equal(3L, Ambiente.Sql("SELECT N_GUARDADIASVENCIMENTO FROM tb_configrelatoriomensalidade").Rows.Cast<DataRow>().Single()[0]);
            Assert.Equal(new[] { "1" }, Vencidos());
        }

        [Fact]
        public void QRcodeTrazOIdDoAluno()
        {
            Ambiente.Novo();
            // The dialog gets the id and name through Globais, and the decoded QR text must equal
            // the id.
            Globais.idAlunoCadastroEquip = "4217";
            Globais.nomeAlunoCadastroEquip = "Maria Teste";
            var cadastro = new CadastroAluno();
            string lido = null, lidoGlobais = null;
            Dialogos.Conduzir<F_QRcode>(() => Reflexao.Chamar(cadastro, "btn_gerarQrCode_Click"), f =>
            {
                var leitor = new ZXing.BarcodeReader();
                // Both the shown image and the base64 image kept in Globais.qrCodeBitmap are
                // decoded. A failed decode yields null and fails the equality checks below.
                lido = leitor.Decode((Bitmap)Controle<PictureBox>(f, "pb_QRcode").Image)?.Text;
                using (var bitmap = new Bitmap(new MemoryStream(Convert.FromBase64String(Globais.qrCodeBitmap))))
                    lidoGlobais = leitor.Decode(bitmap)?.Text;
                // This is checked while the dialog is still open, because qrCodeBitmap is expected
                // empty once it closes.
                Assert.NotEqual("", Globais.pixelData);
            });
            Assert.Equal("4217", lido);
            Assert.Equal("4217", lidoGlobais);
            Assert.Equal("", Globais.qrCodeBitmap);
        }

        // ------------------------------------------------------------------ devices (device stand-in)

        static void AlunoNoEquipamento(string ip, long id)
        {
            // Creates the user on the device's JSON API with id and registration both equal to the
            // student id. The tests call it before opening the student screen.
            Equipamentos.Json(ip, "create_objects", "{\"object\":\"users\",\"values\":[{\"id\":" + id + ",\"registration\":\"" + id + "\",\"name\":\"Maria Teste\"}]}");
        }

        [Fact]
        public void EnviaFotoAoEquipamento()
        {
            string pasta = Ambiente.Novo();
            // Two devices get their models from tb_saveModelo. Only the first is started below,
            // and the second must be logged as having no photo upload.
            Ambiente.Sql("INSERT INTO tb_equipamento (N_IDEQUIP, T_NOMEEQUIPAMENTO, N_IPEQUIPAMENTO, N_PORTA, T_USUARIO, T_SENHA) VALUES (1, 'Catraca JSON', 127000000002, 80, 'admin', 'admin'), (2, 'Catraca QS', 127000000003, 80, '', '')");
            Ambiente.Sql("INSERT INTO tb_saveModelo VALUES (1, 1), (2, 4)");
            Globais.idAlunoCadastroEquip = "7";
            Globais.nomeAlunoCadastroEquip = "Maria Teste";
            Globais.cpfAlunoCadastroEquip = "123.456.789-00";
            byte[] foto;
            // A blank 60x80 JPEG is enough, since the test only compares bytes.
            using (var bitmap = new Bitmap(60, 80))
            using (var ms = new MemoryStream())
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                foto = ms.ToArray();
            }
            // The file is named from the student id and CPF set in Globais, joined by an
            // underscore, in the environment's photo folder.
            File.WriteAllBytes(Ambiente.PastaFotos(pasta) + "7_123.456.789-00.jpg", foto);

            var equipamento = Equipamentos.Iniciar("127.0.0.2", "json");
            try
            {
                AlunoNoEquipamento("127.0.0.2", 7);
                var cadastro = new CadastroAluno();
                string log = null;
                Dialogos.Conduzir<F_enviarFotoEquip>(() => Reflexao.Chamar(cadastro, "btn_enviaFoto_Click_1"), f =>
                {
                    // Ticks the first cell of every row so that both devices are targeted.
                    foreach (DataGridViewRow linha in Controle<DataGridView>(f, "dataGridView1").Rows)
                        linha.Cells[0].Value = true;
                    Reflexao.Chamar(f, "btn_enviarFoto_Click");
                    log = Controle<TextBox>(f, "tb_logEnvio").Text;
                });
                Assert.Contains("Foto enviada com sucesso para o equipamento: Catraca JSON", log);
                Assert.Contains("não possui envio de foto - Equipamento: Catraca QS", log);

                // Reads the image back from the device with its current session and requires
                // exactly the bytes that were sent.
                using (var wc = new WebClient())
                    Assert.Equal(foto, wc.UploadData($"http://127.0.0.2/user_get_image.fcgi?user_id=7&session={Equipamentos.Sessao("127.0.0.2")}", "POST", new byte[0]));
            }
            finally { Processos.Parar(equipamento); }
        }

        [Fact]
        public void CadastroRemotoTrazAFotoDoEquipamento()
        {
            string pasta = Ambiente.Novo();
            Ambiente.Sql("INSERT INTO tb_equipamento (N_IDEQUIP, T_NOMEEQUIPAMENTO, N_IPEQUIPAMENTO, N_PORTA, T_USUARIO, T_SENHA) VALUES (1, 'Catraca JSON', 127000000002, 80, 'admin', 'admin')");
            Ambiente.Sql("INSERT INTO tb_saveModelo VALUES (1, 1)");
            Globais.idAlunoCadastroEquip = "7";
            Globais.nomeAlunoCadastroEquip = "Maria Teste";
            Globais.cpfAlunoCadastroEquip = "123.456.789-00";
            // Nothing is written here beforehand, so the file read after the registration must
            // come from the device.
            string caminhoFoto = Ambiente.PastaFotos(pasta) + "7_123.456.789-00.jpg";

            var equipamento = Equipamentos.Iniciar("127.0.0.2", "json");
            try
            {
                AlunoNoEquipamento("127.0.0.2", 7);
                var cadastro = new CadastroAluno();
                var textos = Dialogos.Conduzir<F_selecionarEquipamento>(() => Reflexao.Chamar(cadastro, "btn_cadastroEquip_Click"),
                    f => Reflexao.Chamar(f, "btn_cadastrar_Click"));
                Assert.Contains(textos, t => t.Contains("Cadastro remoto realizado com sucesso!"));

                byte[] foto = File.ReadAllBytes(caminhoFoto);
                // The file must start with the two bytes every JPEG begins with, and the screen's
                // picture box must show an image.
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, foto.Take(2).ToArray());
                Assert.NotNull(Controle<PictureBox>(cadastro, "pb_Foto").Image);
            }
            finally { Processos.Parar(equipamento); }
        }
    }
}
