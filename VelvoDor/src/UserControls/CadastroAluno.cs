/*
 * Runs the student-registration screen: on load it reads the general settings to show or hide the
 * biometric reader button and the training tabs, applies the logged-in user's button permissions,
 * and binds the student and equipment grids. When the training module flag is "1", it also loads
 * that company's students and instructors from the separate training database and counts them. The
 * form fields and most action buttons start disabled. Grid cell formatting turns stored cent
 * values into currency and colours due dates by how close they are to today. The fee textbox is
 * reformatted as a cents-based amount on every keystroke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Guna.UI2.WinForms;
using Newtonsoft.Json;


namespace VelvoDor.UserControls
{
    public partial class CadastroAluno : UserControl
    {
        public CadastroAluno()
        {
            InitializeComponent();
            // The handler is attached here, before Load binds any data, so the first render of the
            // student grid is already formatted.
            dataGridView1.CellFormatting += dataGridView1_CellFormatting;
        }


        /// <summary>
        /// Column indexes follow the SELECT in Load, so 10 is Mensalidade and 12 is Vencimento;
        /// adding or reordering columns in that query moves these targets.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) // formatação en tempo real das celulas da tabela
        {
            // --- MOEDA (coluna 11) ---
            if (e.ColumnIndex == 10 && e.Value != null &&
                decimal.TryParse(e.Value.ToString(), out decimal valor))
            {
                // The fee is stored as an integer number of cents, so 15000 becomes 150.00 and is
                // then shown in the current culture's currency format.
                valor = valor / 100;
                e.Value = valor.ToString("C"); // formatação moeda R$
                // Setting FormattingApplied keeps the grid from applying its own formatting over
                // the currency text.
                e.FormattingApplied = true;
            }

            // --- DATAS (coluna 13) ---
            if (e.ColumnIndex == 12 && e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
            {
                // Vencimento arrives as dd/MM/yyyy text from strftime, and TryParse reads it with
                // the current culture, so the day/month order only matches under a culture that
                // puts the day first.
                if (DateTime.TryParse(e.Value.ToString(), out DateTime dataVenc))
                {
                    DateTime hoje = DateTime.Now.Date;

                    // If today is day 10 of a month, due days 11 to 13 turn yellow, day 10 or
                    // earlier turns red, and day 14 onward stays white.
                    if (dataVenc > hoje && dataVenc <= hoje.AddDays(3))
                    {
                        // amarelo → a vencer
                        e.CellStyle.BackColor = Color.FromArgb(255, 255, 204);
                    }
                    else if (dataVenc <= hoje)
                    {
                        // vermelho → vencido
                        e.CellStyle.BackColor = Color.FromArgb(255, 160, 160);
                    }
                    else
                    {
                        // branco → normal
                        e.CellStyle.BackColor = Color.White;
                    }
                }
                else
                {
                    // Text that does not parse as a date gets a plain white background instead of
                    // keeping a previous colour.
                    e.CellStyle.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Treats every typed digit as cents. For example, "1234" becomes 12.34, and adding a digit
        /// to "12,34" gives "12345", which becomes 123.45. Because both separators are stripped,
        /// thousands separators from an earlier pass drop out as well.
        /// </summary>
        public static void Moeda(ref TextBox txt) // Pega os dígitos e converte em reais
        {
            string val = string.Empty;
            double money = 0;

            try
            {
                // Removing both "," and "." leaves only the digits, whatever separators the
                // current culture used in the previous formatted value.
                val = txt.Text.Replace(",", "").Replace(".", ""); //Remove os . e , da string

                if (val.Equals(""))
                {
                    val = "";
                }

                // Padding to three characters guarantees at least one integer digit plus two
                // cents, so "5" becomes "005" and then 0.05, and empty text becomes "000" and then
                // 0.00.
                val = val.PadLeft(3, '0'); //caso val só tenha 2 caractéres, uma casa decimal, incluir mais um ZERO a esquerda

                // After deleting digits, a leading zero can remain, as in "0123". Dropping one
                // zero gives "123", which is 1.23. Only one character is removed per pass.
                if (val.Length > 3 && val.Substring(0, 1) == "0") //tratar para não haver ZERO a esquerda. Quando o valor é digitado
                {
                    val = val.Substring(1, val.Length - 1);
                }

                money = Convert.ToDouble(val) / 100; //converter para duplo e move o ponto decimal 2 casas a esquerda, tratando como centavos

                // The N format uses the current culture's separators and two decimals. Assigning
                // Text here fires TextChanged again, but reformatting an already formatted value
                // gives the same digits, so the loop settles.
                txt.Text = string.Format("{0:N}", money); //formata o numero com a quantidade de casas decimais deste ex: (2) => 0,00

                // Without this, assigning Text would put the caret at the start, and the next
                // typed digit would land in front of the number.
                txt.SelectionStart = txt.Text.Length; //movimenta o cursor para o final do textbox

            }
            catch (Exception erro)
            {
               
            }

        }


        /// <summary>
        /// Resolved against the process working directory, not the executable folder. The trailing
        /// separator lets a file name be appended directly.
        /// </summary>
        private string salvaFoto = Path.Combine(Environment.CurrentDirectory, @"DADOS\WEBCAM\");
        private string urlDevice;
        private string session;
        /// <summary>
        /// Holds the training tab after Load removes it, so the page object is kept while it is not
        /// in the tab control.
        /// </summary>
        private TabPage abaTreino;
        private TabPage abaProfessor;
    
        /// <summary>
        /// Runs the start-up sequence in order: module flags, permissions, date formats, grids,
        /// disabled fields, search options, the licensed-student limit, schedule and payment
        /// combos, and finally the counters.
        /// </summary>
        private void CadastroAluno_Load(object sender, EventArgs e)
        {
            // Only the first settings row is read, so both flags come from the same row.
            string validacaoTreino = "SELECT N_IDBIO, N_TREINOS FROM tb_configuracoesGerais";

            DataTable dt = Banco.RodaScript(validacaoTreino);

            // With no settings row at all, both module buttons are hidden, but the training tabs
            // are left as they are.
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["N_IDBIO"].ToString() == "1") // verifica se o aparelho é bio ou não para visibilidade do botão
                {
                    btn_iniciaLeitorMesa.Visible = true;
                }
                else
                {
                    btn_iniciaLeitorMesa.Visible = false;
                }
                if (dt.Rows[0]["N_TREINOS"].ToString() == "1") // verifica se o módulo de treinos está ativo ou não
                {
                    btn_enviarAlunoParaTreino.Visible = true;
                    // It starts visible but disabled, like the other per-student actions disabled
                    // further down.
                    btn_enviarAlunoParaTreino.Enabled = false;

                    // The Contains checks keep a tab from being added twice if it is already in
                    // the tab control.
                    if (!guna2TabControl1.TabPages.Contains(tp_treino))
                    {
                        guna2TabControl1.TabPages.Add(tp_treino);

                    }
                    if (!guna2TabControl1.TabPages.Contains(tp_professor))
                    {
                        guna2TabControl1.TabPages.Add(tp_professor);

                    }
                    // These two calls and contaAluno later all open the training database, so each
                    // one can show its own connection-failure message.
                    atualizaTreino();
                    atualizaProfessor();

                    DataTable dtTreinos = Banco.RodaScript("SELECT T_ULTIMOENVIODEMENSALIDADES FROM tb_configuracoesgerais");
                    // The stored date is updated only when it parses and is earlier than today; an
                    // empty or unparseable value is left unchanged.
                    if (dtTreinos.Rows.Count > 0 &&
                        DateTime.TryParse(dtTreinos.Rows[0]["T_ULTIMOENVIODEMENSALIDADES"].ToString(), out DateTime dataBanco))
                    {
                        if (dataBanco.Date < DateTime.Now.Date)
                        {
                            // It is written in yyyy-MM-dd text so the stored value keeps sorting
                            // and comparing in date order.
                            string hoje = DateTime.Now.ToString("yyyy-MM-dd");
                            Banco.RodaScript($"UPDATE tb_configuracoesgerais SET T_ULTIMOENVIODEMENSALIDADES = '{hoje}'");
                        }
                    }
                }
                else
                {
                    btn_enviarAlunoParaTreino.Visible = false;
                    btn_enviarAlunoParaTreino.Enabled = false;

                    // Each page is kept in its field before removal, so a later step can add the
                    // same page back.
                    if (guna2TabControl1.TabPages.Contains(tp_treino))
                    {
                        abaTreino = tp_treino;
                        guna2TabControl1.TabPages.Remove(tp_treino);
                    }
                    if (guna2TabControl1.TabPages.Contains(tp_professor))
                    {
                        abaProfessor = tp_professor;
                        guna2TabControl1.TabPages.Remove(tp_professor);
                    }
                }
            }
            else
            {
                btn_iniciaLeitorMesa.Visible = false;
                btn_enviarAlunoParaTreino.Visible = false;
                btn_enviarAlunoParaTreino.Enabled = false;
            }




            // Expects one permission row per system user. Each flag is converted with
            // Convert.ToInt32, which throws on a NULL column value.
            string verificaPermissao = "SELECT P_NOVOALUNO, P_SALVARALUNO, P_EDITARALUNO, P_EXCLUIRALUNO, P_ENVIARALUNO, P_RENOVACAOALUNO, P_RECIBOSALUNO, P_ENVIARFOTOALUNO, P_CADASTROREMOTOALUNO, P_ADICIONARFOTOALUNO, P_ENVIARTODOS, P_WEBCAM FROM tb_permissaoUsuarios WHERE N_IDUSUARIOSISTEMA = " + Globais.idUsuarioLogado;

            DataTable permissoes = Banco.RodaScript(verificaPermissao);

            if (permissoes.Rows.Count > 0) // configurar visibilidade dos botões de acordo com as permissões do usuário
            {
                DataRow row = permissoes.Rows[0];

                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_novo, Convert.ToInt32(row["P_NOVOALUNO"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_salvar, Convert.ToInt32(row["P_SALVARALUNO"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_editar, Convert.ToInt32(row["P_EDITARALUNO"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_excluir, Convert.ToInt32(row["P_EXCLUIRALUNO"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_enviarAluno, Convert.ToInt32(row["P_ENVIARALUNO"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_renovacao, Convert.ToInt32(row["P_RENOVACAOALUNO"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_pagamentos, Convert.ToInt32(row["P_RECIBOSALUNO"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_enviaFoto, Convert.ToInt32(row["P_ENVIARFOTOALUNO"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_cadastroEquip, Convert.ToInt32(row["P_CADASTROREMOTOALUNO"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_buscarNoPC, Convert.ToInt32(row["P_ADICIONARFOTOALUNO"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_enviarTodos, Convert.ToInt32(row["P_ENVIARTODOS"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_AddFoto, Convert.ToInt32(row["P_WEBCAM"]));
            }
            else
            {
                // Application.Exit returns to the caller, so the rest of Load still runs after the
                // message.
                MessageBox.Show("Não foi possível encontrar as permissões desse usuário!");
                Application.Exit();
            }

            // The dd'/'MM'/'yyyy pattern quotes the slash so it is shown literally instead of as
            // the culture's date separator.
            dateTimePicker1.Format = DateTimePickerFormat.Custom; // formata para o padrão brasileiro
            dateTimePicker1.CustomFormat = "dd'/'MM'/'yyyy";
            dateTimePicker2.Format = DateTimePickerFormat.Custom; // formata para o padrão brasileiro
            dateTimePicker2.CustomFormat = "dd'/'MM'/'yyyy";
            dateTimePicker3.Format = DateTimePickerFormat.Custom; // formata para o padrão brasileiro
            dateTimePicker3.CustomFormat = "dd'/'MM'/'yyyy";


            dataGridView1.ClearSelection();
            // The column order of this query fixes every index used below and in
            // dataGridView1_CellFormatting. Only rows with N_TIPO = 1 are listed.
            string lista = "SELECT N_IDALUNO as 'ID', " +
                            "T_NOMECOMPLETO as 'Aluno', " +
                            "N_CPF as 'CPF', " +
                            "D_NASCIMENTO as 'Nascimento', " +
                            "N_CELULAR as 'Celular', " +
                            "N_TELEFONE as 'Telefone', " +
                            "T_ENDEREÇO as 'Endereço', " +
                            "T_COMPLEMENTO as 'Complemento', " +
                            "N_CEP as 'CEP', " +
                            "T_CIDADE as 'Cidade', " +
                            "N_MENSALIDADE as 'Mensalidade', " +
                            "strftime('%d/%m/%Y',D_INSCRIÇAO) as 'Inscrição', " +
                            "strftime('%d/%m/%Y',D_VENCIMENTO) as 'Vencimento', " +
                            "N_SENHA as 'Senha', " +
                            "N_IDHORARIO as 'Horario', " +
                            "T_OBSERVACAO as 'Observação', " +
                            "T_EMAIL as 'E-mail' " +
                            "FROM tb_aluno " +
                            "WHERE N_TIPO = 1";

            dataGridView1.DataSource = Banco.RodaScript(lista);
            dataGridView1.Columns[0].Width = 60;
            dataGridView1.Columns[1].Width = 300;
            dataGridView1.Columns[2].Width = 150;
            dataGridView1.Columns[10].Width = 100;
            dataGridView1.Columns[11].Width = 100;
            dataGridView1.Columns[12].Width = 100;
            // Hidden columns stay in the bound table, so code that reads a selected row can still
            // get the values in columns 3 to 9 and 13 to 16.
            dataGridView1.Columns[3].Visible = false; //ajusta a tabela de modo a ocultar algumas colunas
            dataGridView1.Columns[4].Visible = false;
            dataGridView1.Columns[5].Visible = false;
            dataGridView1.Columns[6].Visible = false;
            dataGridView1.Columns[7].Visible = false;
            dataGridView1.Columns[8].Visible = false;
            dataGridView1.Columns[9].Visible = false;
            dataGridView1.Columns[13].Visible = false;
            dataGridView1.Columns[14].Visible = false;
            dataGridView1.Columns[15].Visible = false;
            dataGridView1.Columns[16].Visible = false;
            dataGridView1.CellFormatting += dataGridView1_CellFormatting;

            dataGridView2.ClearSelection();
            // The query returns three columns: ID, name and IP.
            string buscaEquip = "SELECT N_IDEQUIP as 'ID'," +
                                "T_NOMEEQUIPAMENTO as 'EQUIPAMENTO'," +
                                "N_IPEQUIPAMENTO as 'IP' " +
                                "FROM tb_equipamento";

            dataGridView2.DataSource = Banco.RodaScript(buscaEquip);

            dataGridView2.Columns[3].DefaultCellStyle.Format = @"000\.000\.000\.000";
            dataGridView2.Columns[0].Width = 45;
            dataGridView2.Columns[1].Width = 55;

            // Every input starts disabled and read-only in practice until another action on the
            // screen enables it.
            tb_id.Enabled = false;
            nomeCompleto.Enabled = false;
            CPF.Enabled = false;
            dateTimePicker3.Enabled = false;
            Celular.Enabled = false;
            Telefone.Enabled = false;
            Endereço.Enabled = false;
            Complemento.Enabled = false;
            Cep.Enabled = false;
            Cidade.Enabled = false;
            Mensalidade.Enabled = false;
            dateTimePicker1.Enabled = false;
            dateTimePicker2.Enabled = false;
            tb_senha.Enabled = false;
            cb_horario.Enabled = false;
            tb_observacao.Enabled = false;
            // The reader button can be visible from the biometric flag but still starts disabled
            // here.
            btn_iniciaLeitorMesa.Enabled = false;
            tb_email.Enabled = false;
            cb_formaDePagamento.Enabled = false;

            btn_editar.Enabled = false;
            btn_salvar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_enviarAluno.Enabled = false;
            btn_cancelar.Visible = false;
            btn_AddFoto.Enabled = false;
            btn_enviaFoto.Enabled = false;
            btn_buscarNoPC.Enabled = false;
            btn_renovacao.Enabled = false;
            btn_pagamentos.Enabled = false;
            btn_gerarQrCode.Enabled = false;
            btn_cadastroEquip.Enabled = false;


            tb_logEnvio.ReadOnly = true;
            // The log box keeps scrolling to the newest line each time text is appended.
            tb_logEnvio.TextChanged += (s, e) =>
            {
                tb_logEnvio.SelectionStart = tb_logEnvio.Text.Length;
                tb_logEnvio.ScrollToCaret();
            };

            // CarregarOpcoesBusca only adds items, so calling Load's sequence again would
            // duplicate the search options.
            CarregarOpcoesBusca();

            // The licensed-student limit is read into quantiaUsuarios. When TryParse fails it sets
            // the out value to 0, so the limit becomes zero.
            DataTable dtGuardaUsuariosLiberados = Banco.RodaScript(@"SELECT N_LIBERADOALUNOS FROM tb_guardaLiberacao");
            if (dtGuardaUsuariosLiberados.Rows.Count > 0)
            {
                if (!(int.TryParse(dtGuardaUsuariosLiberados.Rows[0]["N_LIBERADOALUNOS"].ToString(), out quantiaUsuarios)))
                {
                    MessageBox.Show("Erro ao converter a quantidade de usuários para int!");
                }


            }
            else
                MessageBox.Show("Erro ao receber quantidades liberadas!");

            //cb horário

            string horario = "SELECT N_IDHORARIO, T_NOMEHORARIO FROM tb_horario";

            DataTable dtHorarios = Banco.RodaScript(horario);

            // If there are no schedules, the combo stays unbound and empty.
            if (dtHorarios.Rows.Count > 0)
            {
                cb_horario.DataSource = dtHorarios;
                cb_horario.ValueMember = "N_IDHORARIO";
                cb_horario.DisplayMember = "T_NOMEHORARIO";
                // Index -1 leaves no schedule selected, so a new student does not silently get the
                // first schedule.
                cb_horario.SelectedIndex = -1;
            }

            //chamando a ComboBox para ser preenchida com as formas de pagamento 
            cb_formaDePagamento.Items.Add(new F_Renovacao.FormaPagamento(0, "Dinheiro"));
            // The numeric codes 0 to 5 are the values attached to each payment option, with
            // Dinheiro (0) selected by default.
            cb_formaDePagamento.Items.Add(new F_Renovacao.FormaPagamento(1, "PIX"));
            cb_formaDePagamento.Items.Add(new F_Renovacao.FormaPagamento(2, "Débito"));
            cb_formaDePagamento.Items.Add(new F_Renovacao.FormaPagamento(3, "Crédito"));
            cb_formaDePagamento.Items.Add(new F_Renovacao.FormaPagamento(4, "Boleto Bancário"));
            cb_formaDePagamento.Items.Add(new F_Renovacao.FormaPagamento(5, "Outro"));
            cb_formaDePagamento.SelectedIndex = 0;
            // Counters run last, after the grids and tabs are set up.
            contaAluno();
        }

        /// <summary>
        /// The main count covers every tb_aluno row, with no N_TIPO filter, so it can be higher
        /// than the number of rows shown in the grid.
        /// </summary>
        private void contaAluno()
        {
            int totalAlunosBio = Convert.ToInt32(Banco.RodaScript("SELECT COUNT(*) FROM tb_aluno").Rows[0][0]);
            lb_total.Text = "Total: " + totalAlunosBio.ToString();

            string validacaoTreino = "SELECT N_TREINOS FROM tb_configuracoesGerais";

            DataTable dt = Banco.RodaScript(validacaoTreino);

            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["N_TREINOS"].ToString() == "1") // verifica se o módulo de treinos está ativo ou não
                {
                    // The training count is not filtered by company, unlike the lists loaded by
                    // atualizaTreino.
                    try
                    {
                        int totalTreino = Convert.ToInt32(BancoTreino.RodaScript("SELECT COUNT(*) FROM tb_aluno").Rows[0][0]);
                        lb_totalTreino.Text = "Total: " + totalTreino.ToString();
                    }
                    catch
                    {
                        MessageBox.Show("Não foi possível conectar com o banco de treinos, tente novamente.");
                    }
                }
            }               
        }

        //Atualiza aluno e professor sistema treino
        //Atualiza os alunos do respectivo cliente para aparecer na respectiva tabela em sistema de treinos
        private void atualizaTreino()
        {
            try
            {
                // Only the first company row is used, so the training lists always belong to that
                // single company id.
                DataTable idEmpresaTable = Banco.RodaScript("SELECT N_IDEMPRESA FROM tb_empresa LIMIT 1");
                if (idEmpresaTable.Rows.Count > 0)
                {
                    String idEmpresa = idEmpresaTable.Rows[0]["N_IDEMPRESA"].ToString();
                    // Both databases have a tb_aluno table; this one is read through BancoTreino
                    // and filtered by the company id.
                    DataTable listaAlunosTreino = BancoTreino.RodaScript("SELECT N_IDALUNO as 'ID', T_NOMEALUNO as 'Aluno' FROM tb_aluno WHERE N_IDEMPRESA = '" + idEmpresa + "'");
                    if (listaAlunosTreino.Rows.Count > 0)
                    {
                        // Column widths are set only when rows exist, because an empty result
                        // clears the grid instead.
                        dgv_treino.DataSource = listaAlunosTreino;
                        dgv_treino.Columns[0].Width = 80;
                        dgv_treino.Columns[1].Width = 322;
                    }
                    else
                    {
                        MessageBox.Show("Nenhum aluno encontrado para esta empresa no sistema de treinos.");
                        dgv_treino.DataSource = null;
                    }
                }
                else
                {
                    MessageBox.Show("Nenhuma empresa encontrada.");
                }
            }
            catch
            {
                MessageBox.Show("Não foi possível conectar com o banco de treinos, tente novamente.");
            }
        }
        private void atualizaProfessor()
        {
            try
            {
                DataTable idEmpresaTable = Banco.RodaScript("SELECT N_IDEMPRESA FROM tb_empresa LIMIT 1");
                if (idEmpresaTable.Rows.Count > 0)
                {
                    String idEmpresa = idEmpresaTable.Rows[0]["N_IDEMPRESA"].ToString();
                    // Instructors are the tb_login users of the training database that have the
                    // same company id as students; CPF and E-mail keep their default widths.
                    DataTable listaProfessores = BancoTreino.RodaScript("SELECT N_IDUSUARIO as 'ID', T_USUARIO as 'Usuário', T_NOMEPROFESSOR as 'Nome Professor', T_CPF as 'CPF', T_EMAIL as 'E-Mail' FROM tb_login WHERE N_IDEMPRESA = '" + idEmpresa + "'");
                    if (listaProfessores.Rows.Count > 0)
                    {
                        dgv_professor.DataSource = listaProfessores;
                        dgv_professor.Columns[0].Width = 80;
                        dgv_professor.Columns[1].Width = 200;
                        dgv_professor.Columns[2].Width = 200;
                    }
                    else
                    {
                        MessageBox.Show("Nenhum professor encontrado para esta empresa no sistema de treinos.");
                        dgv_professor.DataSource = null;
                    }
                }
                else
                {
                    MessageBox.Show("Nenhuma empresa encontrada.");
                }
            }
            catch
            {
                MessageBox.Show("Não foi possível conectar com o banco de treinos, tente novamente.");
            }
        }

        //Fim

        private void CarregarOpcoesBusca() // carrega as opções para busca do aluno
        {
            // The numbers 1 for name and 2 for CPF are the values carried by each search option;
            // Nome is selected by default.
            cb_BuscaPor.Items.Add(new ComboboxItem("Nome", 1));
            cb_BuscaPor.Items.Add(new ComboboxItem("CPF", 2));
            cb_BuscaPor.SelectedIndex = 0;
        }

        /// <summary>
        /// These fields start as empty strings rather than null, so they can be concatenated or
        /// compared without a null check.
        /// </summary>
        private string recebeID = "";
        private string recebeNome = "";
        private string recebeCPF = "";
        private string recebeSenha = "";
        private string recebeHash = "";
        private string recebeSalt = "";

        /// <summary>
        /// Every change to the fee box, including the one made by Moeda itself, goes back through
        /// Moeda.
        /// </summary>
        private void Mensalidade_TextChanged_1(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Moeda(ref txt);
        }

        /// <summary>
        /// Public, so code outside this control can read or set whether a student is being edited.
        /// </summary>
        public bool editandoAluno = false;
        private string nomeEquipErro = "";
        /// <summary>
        /// Set only in Load from tb_guardaLiberacao, and 0 when that value cannot be parsed.
        /// </summary>
        private int quantiaUsuarios;

        private IContainer components;
        private Button btn_AddFoto;
        private Label label17;
        private Label label1;
        private TextBox nomeCompleto;
        private Label label4;
        private TextBox tb_id;
        private Button btn_renovacao;
        private Label label8;
        private Button btn_pagamentos;
        private DateTimePicker dateTimePicker3;
        private Label label9;
        private MaskedTextBox CPF;
        private Label label2;
        private DateTimePicker dateTimePicker1;
        private Label label3;
        private DateTimePicker dateTimePicker2;
        private Label label6;
        /// <summary>
        /// Its text is always kept in the cents-based format produced by Moeda.
        /// </summary>
        private TextBox Mensalidade;
        private Label label7;
        private Label label5;
        private MaskedTextBox Celular;
        private Label label10;
        private MaskedTextBox Telefone;
        private MaskedTextBox Cep;
        private Label label11;
        private Label label15;
        private TextBox Endereço;
        private Label label12;
        private TextBox Complemento;
        private Label label13;
        private TextBox Cidade;
        private Panel panel1;
        private Button btn_cancelar;
        private Button btn_novo;
        private Button btn_excluir;
        private Button btn_editar;
        private Button btn_salvar;
        /// <summary>
        /// Filled by CarregarOpcoesBusca with Nome and CPF entries.
        /// </summary>
        private ComboBox cb_BuscaPor;
        private Label label16;
        private TextBox tb_buscarAluno;
        private DataGridView dataGridView1;
        private Guna2TabControl guna2TabControl1;
        private TabPage tp_cadastro;
        private TabPage tp_adicionais;
        private TabPage tp_manutencao;
        private Label label18;
        private Button btn_enviarAluno;
        private DataGridView dataGridView2;
        /// <summary>
        /// Read-only, and scrolls itself to the end whenever text is added, through the handler set
        /// in Load.
        /// </summary>
        private RichTextBox tb_logEnvio;
        private Label label19;
        private TextBox tb_nomeEnvio;
        private Label label20;
        private TextBox tb_idEnvio;
        private DataGridViewCheckBoxColumn CheckBox;
        private Button btn_limparBusca;
        /// <summary>
        /// Public, unlike the other controls, so the photo box can be reached from outside this
        /// control.
        /// </summary>
        public PictureBox pb_Foto;
        private Button btn_enviaFoto;
        private Button btn_gerarQrCode;
        private Button btn_cadastroEquip;
        private TextBox tb_senha;
        private Label label21;
        private Button btn_enviarTodos;
        private ComboBox cb_formaDePagamento;
        private Label label14;
        private Label label22;
        private ComboBox cb_horario;
        /// <summary>
        /// Shows the count of every student row, set by contaAluno.
        /// </summary>
        private Label lb_total;
        private Label label23;
        private TextBox tb_observacao;
        private Button btn_iniciaLeitorMesa;
        private Button btn_buscarNoPC;
        /// <summary>
        /// Added to or removed from guna2TabControl1 in Load, depending on the training flag.
        /// </summary>
        private TabPage tp_treino;
        private DataGridView dgv_treino;
        private Label label24;
        private Label label25;
        private TextBox tb_idExcluirAlunoTreino;
        private Button btn_excluirAlunoTreino;
        private Button btn_enviarLink;
        private TextBox tb_email;
        private Label label26;
        /// <summary>
        /// Updated only when the training module flag is "1"; otherwise it keeps its initial text.
        /// </summary>
        private Label lb_totalTreino;
        private Button btn_limparTreino;
        private TextBox tb_buscaAlunoTreino;
        /// <summary>
        /// Handled together with tp_treino in Load, so both tabs are always shown or hidden as a
        /// pair.
        /// </summary>
        private TabPage tp_professor;
        private Button btn_cadastrarProfessor;
        private TextBox tb_nomeProfessor;
        private Button btn_excluirProfessor;
        private Label label29;
        private DataGridView dgv_professor;
        private Label label27;
        private TextBox tb_emailProfessor;
        private MaskedTextBox mtb_cpfProfessor;
        private Label label28;
        private Button btn_enviarLinkProfessor;
        /// <summary>
        /// Shown only when the training flag is "1", and always starts disabled.
        /// </summary>
        private Button btn_enviarAlunoParaTreino;
    }
}
