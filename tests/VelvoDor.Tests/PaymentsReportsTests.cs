/*
 * Tests the payments screen, the fee report and the access report against a fresh database. Each
 * test calls Ambiente.Novo and seeds rows with raw SQL, through helpers such as Empresa,
 * Mensalidades and Acessos. It then opens a screen and drives it through its controls, or through
 * private handlers via Reflexao, and checks grids, labels, stored rows and generated PDFs. Dialogs
 * the screens show modally are answered by Responder, and PDFs are read back through the external
 * pdftotext tool. Expected dates are built from the current day, so they move with the clock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LiveCharts.Wpf;
using VelvoDor.UserControls;
using Xunit;
using static VelvoDor.Tests.Telas;

namespace VelvoDor.Tests
{
    /// <summary>Payments and their receipt, the fee report and the access report (issue 9).</summary>
    public class PaymentsReportsTests
    {
        /// <summary>
        /// Runs acao answering what it opens as a user would: the confirmation with Sim (or Não), the save dialog
        /// with the file arquivo; message boxes are closed. Gives back the messages' texts.
        /// </summary>
        static List<string> Responder(Action acao, bool sim = true, string arquivo = null)
        {
            // Texts of the modal forms this helper closes, in the order they were closed.
            var textos = new List<string>();
            // Forms already open before acao are marked as seen, so only forms opened during the
            // action get answered. Each new form is added here too, so it is handled once even if
            // it stays open across ticks.
            var vistas = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A Windows Forms timer ticks through the message loop, which a modal dialog keeps
            // pumping, so the handler runs while ShowDialog blocks inside acao.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Copied with ToList because closing a form changes Application.OpenForms while it
                // is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A form that is not yet visible is skipped without being marked, so a later
                    // tick can still answer it once it shows.
                    if (vistas.Contains(f) || !f.Visible) continue;
                    vistas.Add(f);
                    // Reads a private owner field through reflection. The ?. makes this null when
                    // the field is absent, so only a form carrying a FileDialog in that field is
                    // treated as a save dialog.
                    var dono = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as FileDialog;
                    // Checked in this order: the confirmation first, then the save dialog, then
                    // any other modal form, which is taken as a message box. Non-modal new forms
                    // are left open.
                    if (f is F_ConfirmaDecisao)
                        Reflexao.Chamar(f, sim ? "btn_sim_Click" : "btn_nao_Click");
                    else if (dono != null)
                    {
                        // Mono's own save dialog: the name typed in its box, then its Save button.
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dono)).Text = arquivo;
                        // Calls the dialog's private save handler directly with a null sender, as
                        // a click on its Save button would, after the file name has been typed
                        // into the combo box.
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dono, new object[] { null, EventArgs.Empty });
                    }
                    else if (f.Modal)
                    {
                        // The text is read before Close, while the form still holds it.
                        textos.Add(Dialogos.TextoDe(f));
                        f.Close();
                    }
                }
            };
            // Started just before acao, so it only reacts to forms opened by the action.
            timer.Start();
            // The finally block stops and disposes the timer even when acao throws. This keeps it
            // from clicking on dialogs from later code.
            try { acao(); }
            finally { timer.Stop(); timer.Dispose(); }
            // An empty list means no message box came up, which the tests use to assert a silent
            // success.
            return textos;
        }

        /// <summary>The PDF's text as pdftotext reads it, each run of blanks and line breaks made one space.</summary>
        static string TextoDoPdf(string arquivo) =>
            System.Text.RegularExpressions.Regex.Replace(Processos.Rodar("pdftotext", $"\"{arquivo}\" -"), @"\s+", " ");

        /// <summary>
        /// Company row 1, whose names and CNPJ the PDF tests look for in the document headers.
        /// </summary>
        static void Empresa() =>
            Ambiente.Sql("INSERT INTO tb_empresa (N_IDEMPRESA, T_RAZAO, T_FANTASIA, N_CNPJ, N_REGISTRO) VALUES (1, 'Academia Teste Ltda', 'Academia Teste', '12345678000199', 30)");

        // ------------------------------------------------------------------ payments (F_Pagamentos)

        /// <summary>The payments screen of a student, as the student screen opens it.</summary>
        static F_Pagamentos Pagamentos(long idAluno)
        {
            // The student reaches the screen only through these Globais fields, so they must be
            // set before the constructor runs. The fixed name Maria Teste is what the receipt test
            // expects to see.
            Globais.idAlunoRenovacao = idAluno.ToString();
            Globais.nomeAlunoRenovacao = "Maria Teste";
            return new F_Pagamentos();
        }

        /// <summary>
        /// Covers how the grid formats payments, a cancelled delete and a confirmed delete, and the
        /// screen's behaviour for a student with no payments.
        /// </summary>
        [Fact]
        public void PagamentosListadosEmReaisEDeletarDesfazORelatorioEOVencimento()
        {
            Ambiente.Novo();
            // Student 2 has no payment rows and is only used at the end of this test.
            Ambiente.Sql("INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_CPF, D_VENCIMENTO, N_TIPO) VALUES (1, 'Maria Teste', '12345678900', '2025-02-10', 1), (2, 'Sem Pagamento', '98765432100', '2025-02-10', 1)");
            // Fees are stored in cents: 15000 shows as R$ 150,00 and 9050 as R$ 90,50. Method
            // codes 0 and 1 show as Dinheiro and PIX.
            Ambiente.Sql("INSERT INTO tb_historicoPagamentos (N_IDALUNO, T_ULTIMOVENCIMENTO, N_ULTIMAMENSALIDADE, N_FORMADEPAGAMENTO, T_DATAEHORA) VALUES " +
                         "(1, '10/01/2025', 15000, 0, '10/12/2024 10:00:00'), (1, '10/02/2025', 9050, 1, '10/01/2025 10:00:00')");
            // Report rows matching the two payments: student, enrolment, fee, due date, method
            // code and timestamp. Deleting the first payment must also remove the row due
            // 2025-01-10.
            Ambiente.Sql("INSERT INTO tb_relatorioMensalidade VALUES (1, '2024-12-10', 15000, '2025-01-10', '0', '10/12/2024 10:00:00'), (1, '2025-01-10', 9050, '2025-02-10', '1', '10/01/2025 10:00:00')");

            var tela = Pagamentos(1);
            // Opening a student who has payments must show no message.
            Assert.Empty(Dialogos.Capturar(() => tela.Show()));
            try
            {
                var grade = Controle<DataGridView>(tela, "dataGridView1");
                // FormattedValue is what the CellFormatting handler produces, so this checks the
                // screen's display of cents as reais, not the stored number.
                Assert.Equal(new[] { "R$ 150,00", "R$ 90,50" }, grade.Rows.Cast<DataGridViewRow>().Select(l => l.Cells[3].FormattedValue.ToString()));
                Assert.Equal(new[] { "Dinheiro", "PIX" }, grade.Rows.Cast<DataGridViewRow>().Select(l => l.Cells[4].FormattedValue.ToString()));
                // an empty payment method is formatted like an empty fee, without an error
                Reflexao.Chamar(tela, "dataGridView1_CellFormatting", grade, new DataGridViewCellFormattingEventArgs(4, 0, null, typeof(string), new DataGridViewCellStyle()));

                // "Não" keeps everything; "Sim" deletes the payment, its report row, and puts the due date on today
                grade.Rows[0].Selected = true;
                // The clicked item is a menu item whose text is Deletar, the same shape of event
                // the grid's context menu raises.
                var deletar = new ToolStripItemClickedEventArgs(new ToolStripMenuItem("Deletar"));
                // Answering Não must show no message and leave both payment rows in the table.
                Assert.Empty(Responder(() => Reflexao.Chamar(tela, "cmsDgvGrd_Click", null, deletar), sim: false));
                Assert.Equal(2, Ambiente.Sql("SELECT * FROM tb_historicoPagamentos").Rows.Count);

                grade.Rows[0].Selected = true;
                // Row 0 is the December payment. Confirming removes it, so only the one due
                // 10/02/2025 remains in both tables.
                Assert.Contains(Responder(() => Reflexao.Chamar(tela, "cmsDgvGrd_Click", null, deletar)), t => t.Contains("Pagamento deletado com sucesso!"));
                Assert.Equal(new[] { "10/02/2025" }, Ambiente.Sql("SELECT T_ULTIMOVENCIMENTO FROM tb_historicoPagamentos").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                Assert.Equal(new[] { "2025-02-10" }, Ambiente.Sql("SELECT N_VENCIMENTO FROM tb_relatorioMensalidade").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                // The student's due date becomes today's local date, not the due date of the
                // payment that remains.
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), Ambiente.Sql("SELECT D_VENCIMENTO FROM tb_aluno WHERE N_IDALUNO = 1").Rows[0][0]);
                // The grid is reloaded after the delete and now shows a single payment.
                Assert.Single(grade.Rows.Cast<DataGridViewRow>());
            }
            finally { tela.Close(); }

            // a student with no payment: the screen says so and closes
            var vazia = Pagamentos(2);
            // Showing the screen for a student with no payments reports it, and the form then
            // disposes itself.
            Assert.Contains(Dialogos.Capturar(() => vazia.Show()), t => t.Contains("Não foi encontrado nenhum pagamento para esse aluno!"));
            Assert.True(vazia.IsDisposed);
        }

        /// <summary>
        /// Covers the receipt PDF: an error with no row chosen, then a saved file with the expected
        /// text.
        /// </summary>
        [Fact]
        public void ReciboDoPagamentoEmPdfOndeOUsuarioEscolheu()
        {
            string pasta = Ambiente.Novo();
            Empresa();
            Ambiente.Sql("INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_CPF, D_VENCIMENTO, N_TIPO) VALUES (1, 'Maria Teste', '12345678900', '2025-02-10', 1)");
            // Method code 3 must print as Crédito on the receipt.
            Ambiente.Sql("INSERT INTO tb_historicoPagamentos (N_IDALUNO, T_ULTIMOVENCIMENTO, N_ULTIMAMENSALIDADE, N_FORMADEPAGAMENTO, T_DATAEHORA) VALUES (1, '10/02/2025', 15000, 3, '10/01/2025 10:00:00')");

            var tela = Pagamentos(1);
            Assert.Empty(Dialogos.Capturar(() => tela.Show()));
            try
            {
                // with no row chosen the receipt says so
                Controle<DataGridView>(tela, "dataGridView1").ClearSelection();
                // With the selection cleared, the click must end in the PDF error message.
                Assert.Contains(Responder(() => Reflexao.Chamar(tela, "btn_gerarReciboLinha_Click")), t => t.Contains("Ocorreu um erro ao gerar o PDF"));

                Controle<DataGridView>(tela, "dataGridView1").Rows[0].Selected = true;
                string arquivo = Path.Combine(pasta, "recibo.pdf");
                // The save dialog receives a path inside this test's folder, and the receipt is
                // written there.
                Assert.Contains(Responder(() => Reflexao.Chamar(tela, "btn_gerarReciboLinha_Click"), arquivo: arquivo), t => t.Contains("PDF gerado com sucesso!"));

                // Whitespace is collapsed so that the expected strings match even when the PDF
                // breaks their lines.
                string texto = TextoDoPdf(arquivo);
                // The detail line reads id, name, due date, amount, method and timestamp. The CPF
                // 12345678900 must come out as 123.456.789-00.
                foreach (string esperado in new[] { "RECIBO DE PAGAMENTO", "RAZÃO SOCIAL: Academia Teste Ltda", "FANTASIA: Academia Teste", "CNPJ / CPF: 12345678000199",
                                                    $"DATA DO RECIBO: {DateTime.Now:dd/MM/yyyy}", "1 Maria Teste 10/02/2025 R$ 150,00 Crédito 10/01/2025 10:00:00",
                                                    "efetuada por Maria Teste, portador do CPF: 123.456.789-00.", "Assinatura: ____" })
                    Assert.Contains(esperado, texto);
                // two copies on the page
                Assert.Equal(2, texto.Split(new[] { "RECIBO DE PAGAMENTO" }, StringSplitOptions.None).Length - 1);
            }
            finally { tela.Close(); }
        }

        // ------------------------------------------------------------------ fee report (relatorioMensalidades)

        static readonly DateTime Inicio = new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, 1);

        /// <summary>
        /// Fees enrolled from the first day of last month to today (the saved period): Ana last month, due in 20 days
        /// (em dia, Dinheiro); Bruno this month, due 3 days ago (próximo, PIX); Carla this month, due 30 days ago
        /// (vencido, Débito); Davi before the period. Due dates count from SQLite's DATE('now'), which is UTC.
        /// </summary>
        static void Mensalidades()
        {
            // Due dates are offset from the UTC day. Near midnight the local and UTC days differ,
            // and counting from the local day could move a fee into another status band.
            DateTime utc = DateTime.UtcNow.Date;
            Ambiente.Sql("INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_TIPO) VALUES (1, 'Ana Teste', 1), (2, 'Bruno Teste', 1), (3, 'Carla Teste', 1), (4, 'Davi Teste', 1)");
            // Amounts are 15000, 9000, 4000 and 5000 cents, with method codes 0, 1, 2 and 0.
            // Davi's enrolment is 40 days before Inicio, outside the saved period.
            Ambiente.Sql($"INSERT INTO tb_relatorioMensalidade VALUES (1, '{Inicio:yyyy-MM-dd}', 15000, '{utc.AddDays(20):yyyy-MM-dd}', '0', '01/01/2025 10:00:00'), " +
                         $"(2, '{DateTime.Today:yyyy-MM-dd}', 9000, '{utc.AddDays(-3):yyyy-MM-dd}', '1', '01/01/2025 10:00:00'), " +
                         $"(3, '{DateTime.Today:yyyy-MM-dd}', 4000, '{utc.AddDays(-30):yyyy-MM-dd}', '2', '01/01/2025 10:00:00'), " +
                         $"(4, '{Inicio.AddDays(-40):yyyy-MM-dd}', 5000, '{utc.AddDays(10):yyyy-MM-dd}', '0', '01/01/2025 10:00:00')");
            // The saved period, Inicio to today, is what the report loads when it opens.
            Ambiente.Sql($"INSERT INTO tb_guardaPeriodoRelatorio VALUES ('{Inicio:yyyy-MM-dd}', '{DateTime.Today:yyyy-MM-dd}')");
        }

        /// <summary>
        /// Reads the grid's ID column by name, so the result does not depend on column order.
        /// </summary>
        static List<string> Ids(DataGridView grade) => grade.Rows.Cast<DataGridViewRow>().Select(l => l.Cells["ID"].Value.ToString()).ToList();

        static string Texto(object tela, string rotulo) => Controle<Label>(tela, rotulo).Text;

        /// <summary>
        /// Covers the status and method filters and the totals labels of the fee report.
        /// </summary>
        [Fact]
        public void MensalidadesDoPeriodoPorSituacaoEFormaComTotais()
        {
            Ambiente.Novo();
            Mensalidades();
            var tela = new relatorioMensalidades();
            using (NoPainel(tela))
            {
                var grade = Controle<DataGridView>(tela, "dataGridView1");
                // Davi is left out, since he was enrolled before the period.
                Assert.Equal(new[] { "3", "2", "1" }, Ids(grade));
                Assert.Equal(new[] { "Débito", "PIX", "Dinheiro" }, grade.Rows.Cast<DataGridViewRow>().Select(l => l.Cells["Forma de pagamento"].Value.ToString()));
                Assert.Equal("R$ 150,00", grade.Rows[2].Cells["Mensalidade"].FormattedValue.ToString());
                // 150 + 90 + 40 = R$ 280,00 for Ana, Bruno and Carla.
                Assert.Equal("Total: R$ 280,00", Texto(tela, "labelResultado"));
                Assert.Equal("Total: R$ 280,00", Texto(tela, "lb_todas"));
                Assert.Equal("Dinheiro: R$ 150,00", Texto(tela, "lb_dinheiro"));
                Assert.Equal("PIX: R$ 90,00", Texto(tela, "lb_pix"));
                Assert.Equal("Débito: R$ 40,00", Texto(tela, "lb_debito"));

                // Unticking em dia drops Ana, who is due in 20 days.
                Controle<CheckBox>(tela, "cb_emDia").Checked = false;
                Assert.Equal(new[] { "3", "2" }, Ids(grade));
                // Unticking próximos drops Bruno, due 3 days ago, which leaves Carla, due 30 days
                // ago.
                Controle<CheckBox>(tela, "cb_proximosVencimentos").Checked = false;
                Assert.Equal(new[] { "3" }, Ids(grade));
                Controle<CheckBox>(tela, "cb_emDia").Checked = true;
                // With em dia back on and próximos still off, index 1 leaves only Ana, whose fee
                // is Dinheiro.
                Controle<ComboBox>(tela, "cb_formaDePagamento").SelectedIndex = 1;
                Assert.Equal(new[] { "1" }, Ids(grade));

                // "Gerar relatório" brings the totals of what is listed
                Controle<CheckBox>(tela, "cb_proximosVencimentos").Checked = true;
                Controle<ComboBox>(tela, "cb_formaDePagamento").SelectedIndex = 2;
                // Regenerating the report with index 2 lists only Bruno's PIX fee. The labels must
                // then total just that row, so Dinheiro falls to R$ 0,00.
                Assert.Empty(Responder(() => Controle<Button>(tela, "btn_periodoSelecionado").PerformClick()));
                Assert.Equal(new[] { "2" }, Ids(grade));
                Assert.Equal("Total: R$ 90,00", Texto(tela, "labelResultado"));
                Assert.Equal("PIX: R$ 90,00", Texto(tela, "lb_pix"));
                Assert.Equal("Dinheiro: R$ 0,00", Texto(tela, "lb_dinheiro"));

                // a fee due yesterday is one of the próximos, so all boxes ticked list it
                Ambiente.Sql("INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_TIPO) VALUES (5, 'Eva Teste', 1)");
                // Eva's fee is due one UTC day ago and paid by PIX (code 1), so the PIX filter
                // with all boxes ticked must list her beside Bruno.
                Ambiente.Sql($"INSERT INTO tb_relatorioMensalidade VALUES (5, '{DateTime.Today:yyyy-MM-dd}', 6000, '{DateTime.UtcNow.Date.AddDays(-1):yyyy-MM-dd}', '1', '01/01/2025 10:00:00')");
                Assert.Empty(Responder(() => Controle<Button>(tela, "btn_periodoSelecionado").PerformClick()));
                // Sorted before comparing, so the check does not depend on the order of the two
                // rows.
                Assert.Equal(new[] { "2", "5" }, Ids(grade).OrderBy(i => i));

                // with no status ticked the list is emptied and the period turned off
                var textos = Responder(() =>
                {
                    // The boxes are cleared inside Responder because the warning is a modal box.
                    // Clearing them one by one must produce exactly one warning.
                    Controle<CheckBox>(tela, "cb_emDia").Checked = false;
                    Controle<CheckBox>(tela, "cb_proximosVencimentos").Checked = false;
                    Controle<CheckBox>(tela, "cb_vencidos").Checked = false;
                });
                Assert.Equal(1, textos.Count(t => t.Contains("Selecione pelo menos uma opção para a busca.")));
                Assert.Empty(grade.Rows);
                // Clearing every status also unticks the period box.
                Assert.False(Controle<CheckBox>(tela, "periodoDE").Checked);
            }
        }

        /// <summary>
        /// Covers the monthly bar chart and the pie chart by payment method, built from the same
        /// seeded fees.
        /// </summary>
        [Fact]
        public void GraficosDoRelatorioComOsMesmosDados()
        {
            Ambiente.Novo();
            Mensalidades();
            var tela = new relatorioMensalidades();
            using (NoPainel(tela))
            {
                // One column series per month of the period, titled with the month in the current
                // culture, upper case.
                var barras = Controle<LiveCharts.WinForms.CartesianChart>(tela, "cartesianChart1").Series.Cast<ColumnSeries>().ToList();
                Assert.Equal(new[] { Inicio.ToString("MMM/yyyy").ToUpper(), DateTime.Today.ToString("MMM/yyyy").ToUpper() }, barras.Select(b => b.Title));
                // Last month holds Ana's 150. This month holds Bruno's 90 plus Carla's 40, making
                // 130.
                Assert.Equal(new[] { 150.0, 130.0 }, barras.Select(b => Convert.ToDouble(b.Values[0])));
                // This month's bar is red because 130 is below last month's 150.
                Assert.Equal(System.Windows.Media.Brushes.Red.Color, ((System.Windows.Media.SolidColorBrush)barras[1].Fill).Color);
                // The label shows the change from the month before: (130 − 150) / 150 = −13,33%,
                // written with a decimal comma.
                Assert.Contains("(-13,33%)", barras[1].LabelPoint(new LiveCharts.ChartPoint(130)));

                var fatias = Controle<LiveCharts.WinForms.PieChart>(tela, "pieChart1").Series.Cast<PieSeries>().ToList();
                // One slice per method, with values in reais as decimal: 150, 90 and 40.
                Assert.Equal(new[] { "Dinheiro", "PIX", "Débito" }, fatias.Select(f => f.Title));
                Assert.Equal(new[] { 150m, 90m, 40m }, fatias.Select(f => (decimal)f.Values[0]));
            }
        }

        /// <summary>
        /// Covers restoring the saved period on opening, the day-rate list and its total, and
        /// saving a new start date.
        /// </summary>
        [Fact]
        public void PeriodoGuardadoVoltaNaAberturaEFiltraAsDiarias()
        {
            Ambiente.Novo();
            Mensalidades();
            // Day-rate rows of 2000 and 2500 cents, dated today and on Inicio, both inside the
            // saved period. Their dates are written dd/MM/yyyy.
            Ambiente.Sql($"INSERT INTO tb_diarias (T_NOMECOMPLETO, N_VALORDIARIA, N_FORMADEPAGAMENTO, T_DATAEHORA) VALUES ('Diarista Hoje', 2000, 0, '{DateTime.Today:dd/MM/yyyy} 09:00:00'), " +
                         $"('Diarista Antes', 2500, 1, '{Inicio:dd/MM/yyyy} 18:30:00')");
            var tela = new relatorioMensalidades();
            using (NoPainel(tela))
            {
                // Both pickers open on the saved period.
                Assert.Equal(Inicio, Controle<DateTimePicker>(tela, "dateTimePicker1").Value.Date);
                Assert.Equal(DateTime.Today, Controle<DateTimePicker>(tela, "dateTimePicker2").Value.Date);
                var diarias = Controle<DataGridView>(tela, "dataGridView2");
                // Listed oldest first, with a total of 20 + 25 = R$ 45,00.
                Assert.Equal(new[] { "Diarista Antes", "Diarista Hoje" }, diarias.Rows.Cast<DataGridViewRow>().Select(l => l.Cells["Nome"].Value.ToString()));
                Assert.Equal("Total: R$ 45,00", Texto(tela, "label_diarias"));

                // a reversed period is refused and leaves the list as it was
                Controle<DateTimePicker>(tela, "dateTimePicker1").Value = DateTime.Today.AddDays(1);
                // A start after the end must be refused with a message, and the list must keep its
                // two rows.
                Assert.Contains(Responder(() => Controle<Button>(tela, "btn_periodoSelecionado").PerformClick()), t => t.Contains("A data final deve ser maior ou igual à data inicial."));
                Assert.Equal(2, diarias.Rows.Count);

                Controle<DateTimePicker>(tela, "dateTimePicker1").Value = DateTime.Today;
                // With the start set to today, only today's day-rate is listed (R$ 20,00). The fee
                // grid drops Ana, who was enrolled on Inicio.
                Assert.Empty(Responder(() => Controle<Button>(tela, "btn_periodoSelecionado").PerformClick()));
                Assert.Equal(new[] { "Diarista Hoje" }, diarias.Rows.Cast<DataGridViewRow>().Select(l => l.Cells["Nome"].Value.ToString()));
                Assert.Equal("Total: R$ 20,00", Texto(tela, "label_diarias"));
                Assert.Equal(new[] { "3", "2" }, Ids(Controle<DataGridView>(tela, "dataGridView1")));
            }
            // After the screen closes the table holds a single saved period, which now starts
            // today.
            DataRow guardado = Ambiente.Sql("SELECT * FROM tb_guardaPeriodoRelatorio").Rows.Cast<DataRow>().Single();
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), guardado["N_DATAINICIAL"]);

            // A screen opened afterwards must start from the newly saved date.
            var outra = new relatorioMensalidades();
            using (NoPainel(outra))
                Assert.Equal(DateTime.Today, Controle<DateTimePicker>(outra, "dateTimePicker1").Value.Date);
        }

        [Fact]
        public void PrimeiraAberturaSemPeriodoGuardadoListaAsDeHojeSemErro()
        {
            Ambiente.Novo();
            Mensalidades();
            // With no saved period, opening must show no message and list the fees enrolled today,
            // Carla and Bruno.
            Ambiente.Sql("DELETE FROM tb_guardaPeriodoRelatorio");
            var tela = new relatorioMensalidades();
            var mensagens = new List<string>();
            using (NoPainel(tela, mensagens))
            {
                Assert.Empty(mensagens);
                Assert.Equal(new[] { "3", "2" }, Ids(Controle<DataGridView>(tela, "dataGridView1")));
            }
        }

        /// <summary>
        /// Covers the fee report PDF: the header, the period, the listed fees, the total and the
        /// print date.
        /// </summary>
        [Fact]
        public void PdfDoRelatorioDeMensalidades()
        {
            string pasta = Ambiente.Novo();
            Empresa();
            Mensalidades();
            var tela = new relatorioMensalidades();
            using (NoPainel(tela))
            {
                string arquivo = Path.Combine(pasta, "mensalidades.pdf");
                Assert.Contains(Responder(() => Reflexao.Chamar(tela, "btn_imprimirRelatorio_Click"), arquivo: arquivo), t => t.Contains("PDF gerado com sucesso!"));
                string texto = TextoDoPdf(arquivo);
                // The period comes from the saved dates, and the total R$ 280,00 matches the grid.
                foreach (string esperado in new[] { "RAZÃO SOCIAL: Academia Teste Ltda", $"PERÍODO: {Inicio:dd/MM/yyyy} ATÉ {DateTime.Today:dd/MM/yyyy}", "RELATÓRIO DE MENSALIDADES",
                                                    "Carla Teste", "Bruno Teste", "Ana Teste", "Débito", "R$ 150,00", "Total Mensalidade: R$ 280,00", DateTime.Now.ToString("dd/MM/yyyy") })
                    Assert.Contains(esperado, texto);
                // Fees enrolled outside the period are left out of the PDF.
                Assert.DoesNotContain("Davi Teste", texto);
            }
        }

        // ------------------------------------------------------------------ access report (relatorioAcessos)

        static readonly string Hoje = DateTime.Today.ToString("yyyy-MM-dd");

        /// <summary>Today: Ana let through at 08:00, Bruno refused at 09:00, Ana offline at 10:00; Ana ten days ago. Saved period: today.</summary>
        static void Acessos()
        {
            // Equipment 1, named Catraca, is the device that every seeded access refers to.
            Ambiente.Sql("INSERT INTO tb_equipamento (N_IDEQUIP, T_NOMEEQUIPAMENTO, N_IPEQUIPAMENTO) VALUES (1, 'Catraca', 127000000002)");
            Ambiente.Sql("INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_TIPO) VALUES (1, 'Ana Teste', 1), (2, 'Bruno Teste', 1)");
            // Columns are user id, date and time, equipment and access type. The row from ten days
            // ago falls outside the saved period.
            Ambiente.Sql($"INSERT INTO tb_relatorioAcessos VALUES (1, '{Hoje} 08:00:00', 1, 'Liberado'), (2, '{Hoje} 09:00:00', 1, 'Bloqueado'), (1, '{Hoje} 10:00:00', 1, 'Offline'), " +
                         $"(1, '{DateTime.Today.AddDays(-10):yyyy-MM-dd} 08:00:00', 1, 'Liberado')");
            // The saved access period is stored as yyyy-MM-dd HH:mm text, covering the whole of
            // today.
            Ambiente.Sql($"INSERT INTO tb_guardaPeriodoAcessos VALUES ('{Hoje} 00:00', '{Hoje} 23:59')");
        }

        /// <summary>
        /// Day plus hour and minute, enough to tell today's accesses from the one ten days back.
        /// </summary>
        static List<string> Horas(DataGridView grade) => grade.Rows.Cast<DataGridViewRow>().Select(l => Convert.ToDateTime(l.Cells["Data e Hora"].Value).ToString("dd HH:mm")).ToList();

        /// <summary>
        /// Covers the type filters, the start-date check and saving the access period.
        /// </summary>
        [Fact]
        public void AcessosDoPeriodoPorTipoEPeriodoGuardado()
        {
            Ambiente.Novo();
            Acessos();
            var tela = new relatorioAcessos();
            using (NoPainel(tela))
            {
                var grade = Controle<DataGridView>(tela, "dataGridView1");
                string dia = DateTime.Today.ToString("dd");
                // Only today's three accesses are listed, in time order.
                Assert.Equal(new[] { dia + " 08:00", dia + " 09:00", dia + " 10:00" }, Horas(grade));
                Assert.Equal(new[] { "Ana Teste", "Bruno Teste", "Ana Teste" }, grade.Rows.Cast<DataGridViewRow>().Select(l => l.Cells["Nome"].Value.ToString()));
                Assert.Equal(new[] { "Liberado", "Bloqueado", "Offline" }, grade.Rows.Cast<DataGridViewRow>().Select(l => l.Cells["Tipo de acesso"].Value.ToString()));

                Controle<CheckBox>(tela, "cb_bloqueado").Checked = false;
                Controle<CheckBox>(tela, "cb_offline").Checked = false;
                // With Bloqueado and Offline unticked, only the Liberado access at 08:00 remains.
                Assert.Equal(new[] { dia + " 08:00" }, Horas(grade));
                Controle<CheckBox>(tela, "cb_offline").Checked = true;

                // a start after the end is refused and put one day before the end
                var inicio = Controle<DateTimePicker>(tela, "dateTimePicker1");
                // A start two days ahead is past the end (today 23:59). It is refused and reset to
                // one day before the end, which is yesterday at 23:59.
                Assert.Contains(Responder(() => inicio.Value = DateTime.Today.AddDays(2)), t => t.Contains("A data de início não pode ser maior que a data final!"));
                Assert.Equal(DateTime.Today.AddDays(-1).AddHours(23).AddMinutes(59), inicio.Value);

                // the access of ten days ago comes in (Bloqueado still unticked)
                Assert.Empty(Responder(() => inicio.Value = DateTime.Today.AddDays(-15)));
                Assert.Equal(new[] { DateTime.Today.AddDays(-10).ToString("dd") + " 08:00", dia + " 08:00", dia + " 10:00" }, Horas(grade));
            }
            DataRow guardado = Ambiente.Sql("SELECT * FROM tb_guardaPeriodoAcessos").Rows.Cast<DataRow>().Single();
            // The new start is saved at 00:00, in the same text format as the seed.
            Assert.Equal($"{DateTime.Today.AddDays(-15):yyyy-MM-dd} 00:00", guardado["T_DATAINICIO"]);
            Assert.Equal($"{Hoje} 23:59", guardado["T_DATAFIM"]);

            var outra = new relatorioAcessos();
            using (NoPainel(outra))
                Assert.Equal(DateTime.Today.AddDays(-15), Controle<DateTimePicker>(outra, "dateTimePicker1").Value);
        }

        [Fact]
        public void DeletarAcessoDepoisDeConfirmar()
        {
            Ambiente.Novo();
            Acessos();
            var tela = new relatorioAcessos();
            using (NoPainel(tela))
            {
                var grade = Controle<DataGridView>(tela, "dataGridView1");
                var deletar = new ToolStripItemClickedEventArgs(new ToolStripMenuItem("Deletar"));
                // Row 1 is Bruno's Bloqueado access at 09:00.
                grade.Rows[1].Selected = true;
                // Answering Não must show no message and keep all three listed rows.
                Assert.Empty(Responder(() => Reflexao.Chamar(tela, "cmsDgvGrd_Click", null, deletar), sim: false));
                Assert.Equal(3, grade.Rows.Count);

                grade.Rows[1].Selected = true;
                Assert.Contains(Responder(() => Reflexao.Chamar(tela, "cmsDgvGrd_Click", null, deletar)), t => t.Contains("Acesso deletado com sucesso!"));
                Assert.Equal(new[] { "Liberado", "Offline" }, grade.Rows.Cast<DataGridViewRow>().Select(l => l.Cells["Tipo de acesso"].Value.ToString()));
                Assert.Empty(Ambiente.Sql("SELECT * FROM tb_relatorioAcessos WHERE N_IDUSUARIO = 2").Rows);
                // Four seeded rows minus the deleted one. The row from ten days ago is still
                // stored even though it is not listed.
                Assert.Equal(3, Ambiente.Sql("SELECT * FROM tb_relatorioAcessos").Rows.Count);
            }
        }

        [Fact]
        public void PdfDoRelatorioDeAcessos()
        {
            string pasta = Ambiente.Novo();
            Empresa();
            Acessos();
            var tela = new relatorioAcessos();
            using (NoPainel(tela))
            {
                // Offline is unticked first, and the PDF must follow the filter, so the Offline
                // row is absent from the file.
                Controle<CheckBox>(tela, "cb_offline").Checked = false;
                string arquivo = Path.Combine(pasta, "acessos.pdf");
                var textos = Responder(() => Reflexao.Chamar(tela, "btn_gerarPDF_Click"), arquivo: arquivo);
                Assert.Contains(textos, t => t.Contains("PDF gerado com sucesso!"));
                string texto = TextoDoPdf(arquivo);
                string dia = DateTime.Today.ToString("dd/MM/yyyy");
                // Each detail line reads equipment name, user id, name, date and time, and access
                // type.
                foreach (string esperado in new[] { "RAZÃO SOCIAL: Academia Teste Ltda", $"PERÍODO: {dia} ATÉ {dia}", "RELATÓRIO DE ACESSOS",
                                                    $"Catraca 1 Ana Teste {dia} 08:00:00 Liberado", $"Catraca 2 Bruno Teste {dia} 09:00:00 Bloqueado" })
                    Assert.Contains(esperado, texto);
                Assert.DoesNotContain("Offline", texto);
            }
        }
    }
}
