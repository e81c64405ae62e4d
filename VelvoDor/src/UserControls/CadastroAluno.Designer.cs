/*
 * Builds the member registration screen: five side tabs, a searchable member grid, and a bottom
 * bar of New, Save, Edit, Delete and Cancel buttons, with control events hooked to handlers.
 */
using System.Windows.Forms;
using System.Drawing;
using AForge.Video.DirectShow;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System.Net.Http;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Security.Policy;
using ZXing.Common;
using ZXing.QrCode;
using Acesso_Jallevo;
using System.Timers;
using VelvoDor;

namespace VelvoDor.UserControls
{
    public partial class CadastroAluno : UserControl
    {
        /// <summary>
        /// Masked fields use ExcludePromptAndLiterals, so their Text holds digits only.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            btn_AddFoto = new System.Windows.Forms.Button();
            label17 = new System.Windows.Forms.Label();
            pb_Foto = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            nomeCompleto = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            tb_id = new System.Windows.Forms.TextBox();
            btn_renovacao = new System.Windows.Forms.Button();
            label8 = new System.Windows.Forms.Label();
            btn_pagamentos = new System.Windows.Forms.Button();
            dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            label9 = new System.Windows.Forms.Label();
            CPF = new System.Windows.Forms.MaskedTextBox();
            label2 = new System.Windows.Forms.Label();
            dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            label3 = new System.Windows.Forms.Label();
            dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            label6 = new System.Windows.Forms.Label();
            Mensalidade = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            Celular = new System.Windows.Forms.MaskedTextBox();
            label10 = new System.Windows.Forms.Label();
            Telefone = new System.Windows.Forms.MaskedTextBox();
            Cep = new System.Windows.Forms.MaskedTextBox();
            label11 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            Endereço = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            Complemento = new System.Windows.Forms.TextBox();
            label13 = new System.Windows.Forms.Label();
            Cidade = new System.Windows.Forms.TextBox();
            panel1 = new System.Windows.Forms.Panel();
            btn_cancelar = new System.Windows.Forms.Button();
            btn_excluir = new System.Windows.Forms.Button();
            btn_editar = new System.Windows.Forms.Button();
            btn_salvar = new System.Windows.Forms.Button();
            btn_novo = new System.Windows.Forms.Button();
            cb_BuscaPor = new System.Windows.Forms.ComboBox();
            label16 = new System.Windows.Forms.Label();
            tb_buscarAluno = new System.Windows.Forms.TextBox();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            guna2TabControl1 = new Guna.UI2.WinForms.Guna2TabControl();
            tp_cadastro = new System.Windows.Forms.TabPage();
            btn_buscarNoPC = new System.Windows.Forms.Button();
            btn_iniciaLeitorMesa = new System.Windows.Forms.Button();
            label23 = new System.Windows.Forms.Label();
            tb_observacao = new System.Windows.Forms.TextBox();
            label22 = new System.Windows.Forms.Label();
            cb_horario = new System.Windows.Forms.ComboBox();
            cb_formaDePagamento = new System.Windows.Forms.ComboBox();
            label14 = new System.Windows.Forms.Label();
            tb_senha = new System.Windows.Forms.TextBox();
            label21 = new System.Windows.Forms.Label();
            btn_cadastroEquip = new System.Windows.Forms.Button();
            btn_gerarQrCode = new System.Windows.Forms.Button();
            btn_enviaFoto = new System.Windows.Forms.Button();
            tp_adicionais = new System.Windows.Forms.TabPage();
            btn_enviarAlunoParaTreino = new System.Windows.Forms.Button();
            tb_email = new System.Windows.Forms.TextBox();
            label26 = new System.Windows.Forms.Label();
            tp_manutencao = new System.Windows.Forms.TabPage();
            btn_enviarTodos = new System.Windows.Forms.Button();
            label19 = new System.Windows.Forms.Label();
            tb_nomeEnvio = new System.Windows.Forms.TextBox();
            label20 = new System.Windows.Forms.Label();
            tb_idEnvio = new System.Windows.Forms.TextBox();
            tb_logEnvio = new System.Windows.Forms.RichTextBox();
            label18 = new System.Windows.Forms.Label();
            dataGridView2 = new System.Windows.Forms.DataGridView();
            CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            btn_enviarAluno = new System.Windows.Forms.Button();
            tp_treino = new System.Windows.Forms.TabPage();
            btn_limparTreino = new System.Windows.Forms.Button();
            tb_buscaAlunoTreino = new System.Windows.Forms.TextBox();
            lb_totalTreino = new System.Windows.Forms.Label();
            btn_enviarLink = new System.Windows.Forms.Button();
            btn_excluirAlunoTreino = new System.Windows.Forms.Button();
            label25 = new System.Windows.Forms.Label();
            tb_idExcluirAlunoTreino = new System.Windows.Forms.TextBox();
            label24 = new System.Windows.Forms.Label();
            dgv_treino = new System.Windows.Forms.DataGridView();
            tp_professor = new System.Windows.Forms.TabPage();
            btn_enviarLinkProfessor = new System.Windows.Forms.Button();
            mtb_cpfProfessor = new System.Windows.Forms.MaskedTextBox();
            label28 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            tb_emailProfessor = new System.Windows.Forms.TextBox();
            btn_cadastrarProfessor = new System.Windows.Forms.Button();
            tb_nomeProfessor = new System.Windows.Forms.TextBox();
            btn_excluirProfessor = new System.Windows.Forms.Button();
            label29 = new System.Windows.Forms.Label();
            dgv_professor = new System.Windows.Forms.DataGridView();
            btn_limparBusca = new System.Windows.Forms.Button();
            lb_total = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)pb_Foto).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            guna2TabControl1.SuspendLayout();
            tp_cadastro.SuspendLayout();
            tp_adicionais.SuspendLayout();
            tp_manutencao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
            tp_treino.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv_treino).BeginInit();
            tp_professor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv_professor).BeginInit();
            SuspendLayout();
            // 
            // btn_AddFoto
            // 
            btn_AddFoto.BackColor = System.Drawing.SystemColors.Control;
            btn_AddFoto.FlatAppearance.BorderSize = 0;
            btn_AddFoto.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_AddFoto.Location = new System.Drawing.Point(337, 188);
            btn_AddFoto.Name = "btn_AddFoto";
            btn_AddFoto.Size = new System.Drawing.Size(70, 30);
            btn_AddFoto.TabIndex = 47;
            btn_AddFoto.TabStop = false;
            btn_AddFoto.Text = "WebCam";
            btn_AddFoto.UseVisualStyleBackColor = true;
            btn_AddFoto.Click += btn_AddFoto_Click;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label17.ForeColor = System.Drawing.Color.Black;
            label17.Location = new System.Drawing.Point(257, 203);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(34, 15);
            label17.TabIndex = 46;
            label17.Text = "Foto:";
            // 
            // pb_Foto
            // 
            pb_Foto.BackColor = System.Drawing.SystemColors.ControlLight;
            pb_Foto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pb_Foto.Location = new System.Drawing.Point(257, 221);
            pb_Foto.Name = "pb_Foto";
            pb_Foto.Size = new System.Drawing.Size(150, 150);
            pb_Foto.TabIndex = 45;
            pb_Foto.TabStop = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(7, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(97, 15);
            label1.TabIndex = 0;
            label1.Text = "Nome completo:";
            // 
            // nomeCompleto
            // 
            nomeCompleto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            nomeCompleto.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            nomeCompleto.Location = new System.Drawing.Point(7, 18);
            nomeCompleto.Name = "nomeCompleto";
            nomeCompleto.Size = new System.Drawing.Size(400, 23);
            nomeCompleto.TabIndex = 1;
            nomeCompleto.TextChanged += nomeCompleto_TextChanged;
            nomeCompleto.KeyPress += nomeCompleto_KeyPress;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label4.ForeColor = System.Drawing.Color.Black;
            label4.Location = new System.Drawing.Point(297, 44);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(23, 15);
            label4.TabIndex = 6;
            label4.Text = "ID:";
            // 
            // tb_id
            // 
            tb_id.Enabled = false;
            tb_id.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            tb_id.Location = new System.Drawing.Point(297, 62);
            tb_id.Name = "tb_id";
            tb_id.Size = new System.Drawing.Size(110, 23);
            tb_id.TabIndex = 7;
            tb_id.TabStop = false;
            tb_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_renovacao
            // 
            btn_renovacao.FlatAppearance.BorderSize = 0;
            btn_renovacao.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_renovacao.Location = new System.Drawing.Point(297, 101);
            btn_renovacao.Name = "btn_renovacao";
            btn_renovacao.Size = new System.Drawing.Size(110, 25);
            btn_renovacao.TabIndex = 40;
            btn_renovacao.TabStop = false;
            btn_renovacao.Text = "Renovação";
            btn_renovacao.UseVisualStyleBackColor = true;
            btn_renovacao.Click += btn_renovacao_Click;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label8.ForeColor = System.Drawing.Color.Black;
            label8.Location = new System.Drawing.Point(155, 47);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(116, 15);
            label8.TabIndex = 22;
            label8.Text = "Data de nascimento:";
            // 
            // btn_pagamentos
            // 
            btn_pagamentos.FlatAppearance.BorderSize = 0;
            btn_pagamentos.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_pagamentos.Location = new System.Drawing.Point(297, 132);
            btn_pagamentos.Name = "btn_pagamentos";
            btn_pagamentos.Size = new System.Drawing.Size(110, 25);
            btn_pagamentos.TabIndex = 39;
            btn_pagamentos.TabStop = false;
            btn_pagamentos.Text = "Recibos";
            btn_pagamentos.UseVisualStyleBackColor = true;
            btn_pagamentos.Click += btn_pagamentos_Click;
            // 
            // dateTimePicker3
            // 
            dateTimePicker3.Checked = false;
            dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dateTimePicker3.Location = new System.Drawing.Point(155, 62);
            dateTimePicker3.Name = "dateTimePicker3";
            dateTimePicker3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            dateTimePicker3.Size = new System.Drawing.Size(97, 23);
            dateTimePicker3.TabIndex = 3;
            dateTimePicker3.ValueChanged += dateTimePicker3_ValueChanged;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label9.ForeColor = System.Drawing.Color.Black;
            label9.Location = new System.Drawing.Point(7, 47);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(30, 15);
            label9.TabIndex = 24;
            label9.Text = "CPF:";
            // 
            // CPF
            // 
            CPF.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            CPF.Location = new System.Drawing.Point(7, 62);
            CPF.Mask = "000\\.000\\.000\\-00";
            CPF.Name = "CPF";
            CPF.Size = new System.Drawing.Size(97, 23);
            CPF.TabIndex = 2;
            CPF.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(7, 88);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(102, 15);
            label2.TabIndex = 2;
            label2.Text = "Data de Inscrição:";
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.Checked = false;
            dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dateTimePicker1.Location = new System.Drawing.Point(7, 103);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new System.Drawing.Size(97, 23);
            dateTimePicker1.TabIndex = 4;
            dateTimePicker1.ValueChanged += dateTimePicker1_ValueChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label3.ForeColor = System.Drawing.Color.Black;
            label3.Location = new System.Drawing.Point(155, 88);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(118, 15);
            label3.TabIndex = 4;
            label3.Text = "Data de Vencimento:";
            // 
            // dateTimePicker2
            // 
            dateTimePicker2.Checked = false;
            dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dateTimePicker2.Location = new System.Drawing.Point(155, 103);
            dateTimePicker2.Name = "dateTimePicker2";
            dateTimePicker2.Size = new System.Drawing.Size(97, 23);
            dateTimePicker2.TabIndex = 5;
            dateTimePicker2.ValueChanged += dateTimePicker2_ValueChanged_1;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label6.ForeColor = System.Drawing.Color.Black;
            label6.Location = new System.Drawing.Point(7, 129);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(123, 15);
            label6.TabIndex = 18;
            label6.Text = "Valor da mensalidade:";
            // 
            // Mensalidade
            // 
            Mensalidade.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            Mensalidade.Location = new System.Drawing.Point(32, 144);
            Mensalidade.Name = "Mensalidade";
            Mensalidade.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Mensalidade.Size = new System.Drawing.Size(72, 23);
            Mensalidade.TabIndex = 6;
            Mensalidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            Mensalidade.TextChanged += Mensalidade_TextChanged_1;
            Mensalidade.KeyPress += Mensalidade_KeyPress_1;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = System.Drawing.Color.Transparent;
            label7.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label7.ForeColor = System.Drawing.Color.Black;
            label7.Location = new System.Drawing.Point(7, 150);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(24, 15);
            label7.TabIndex = 21;
            label7.Text = "R$:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label5.ForeColor = System.Drawing.Color.Black;
            label5.Location = new System.Drawing.Point(6, 3);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(46, 15);
            label5.TabIndex = 16;
            label5.Text = "Celular:";
            // 
            // Celular
            // 
            Celular.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            Celular.Location = new System.Drawing.Point(6, 18);
            Celular.Mask = "(99) 00000-0000";
            Celular.Name = "Celular";
            Celular.Size = new System.Drawing.Size(120, 23);
            Celular.TabIndex = 8;
            Celular.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label10.ForeColor = System.Drawing.Color.Black;
            label10.Location = new System.Drawing.Point(154, 3);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(55, 15);
            label10.TabIndex = 26;
            label10.Text = "Telefone:";
            // 
            // Telefone
            // 
            Telefone.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            Telefone.Location = new System.Drawing.Point(154, 18);
            Telefone.Mask = "(99) 0000-0000";
            Telefone.Name = "Telefone";
            Telefone.Size = new System.Drawing.Size(120, 23);
            Telefone.TabIndex = 9;
            Telefone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // Cep
            // 
            Cep.Location = new System.Drawing.Point(221, 165);
            Cep.Mask = "00000\\-000";
            Cep.Name = "Cep";
            Cep.Size = new System.Drawing.Size(60, 23);
            Cep.TabIndex = 12;
            Cep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            Cep.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label11.ForeColor = System.Drawing.Color.Black;
            label11.Location = new System.Drawing.Point(6, 106);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(59, 15);
            label11.TabIndex = 28;
            label11.Text = "Endereço:";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label15.ForeColor = System.Drawing.Color.Black;
            label15.Location = new System.Drawing.Point(223, 150);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(30, 15);
            label15.TabIndex = 36;
            label15.Text = "Cep:";
            // 
            // Endereço
            // 
            Endereço.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            Endereço.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            Endereço.Location = new System.Drawing.Point(6, 121);
            Endereço.Name = "Endereço";
            Endereço.Size = new System.Drawing.Size(400, 23);
            Endereço.TabIndex = 10;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label12.ForeColor = System.Drawing.Color.Black;
            label12.Location = new System.Drawing.Point(6, 150);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(86, 15);
            label12.TabIndex = 30;
            label12.Text = "Complemento:";
            // 
            // Complemento
            // 
            Complemento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            Complemento.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            Complemento.Location = new System.Drawing.Point(6, 165);
            Complemento.Name = "Complemento";
            Complemento.Size = new System.Drawing.Size(180, 23);
            Complemento.TabIndex = 11;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label13.ForeColor = System.Drawing.Color.Black;
            label13.Location = new System.Drawing.Point(6, 194);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(93, 15);
            label13.TabIndex = 33;
            label13.Text = "Cidade e Estado:";
            // 
            // Cidade
            // 
            Cidade.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            Cidade.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            Cidade.Location = new System.Drawing.Point(6, 209);
            Cidade.Name = "Cidade";
            Cidade.Size = new System.Drawing.Size(180, 23);
            Cidade.TabIndex = 13;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            panel1.Controls.Add(btn_cancelar);
            panel1.Controls.Add(btn_excluir);
            panel1.Controls.Add(btn_editar);
            panel1.Controls.Add(btn_salvar);
            panel1.Controls.Add(btn_novo);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 654);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1132, 48);
            panel1.TabIndex = 47;
            // 
            // btn_cancelar
            // 
            btn_cancelar.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            btn_cancelar.Dock = System.Windows.Forms.DockStyle.Left;
            btn_cancelar.FlatAppearance.BorderSize = 0;
            btn_cancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_cancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_cancelar.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_cancelar.ForeColor = System.Drawing.Color.White;
            btn_cancelar.Location = new System.Drawing.Point(420, 0);
            btn_cancelar.Name = "btn_cancelar";
            btn_cancelar.Size = new System.Drawing.Size(105, 48);
            btn_cancelar.TabIndex = 15;
            btn_cancelar.TabStop = false;
            btn_cancelar.Text = "Cancelar";
            btn_cancelar.UseVisualStyleBackColor = false;
            btn_cancelar.Click += btn_cancelar_Click_1;
            // 
            // btn_excluir
            // 
            btn_excluir.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            btn_excluir.Dock = System.Windows.Forms.DockStyle.Left;
            btn_excluir.FlatAppearance.BorderSize = 0;
            btn_excluir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_excluir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_excluir.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_excluir.ForeColor = System.Drawing.Color.White;
            btn_excluir.Location = new System.Drawing.Point(315, 0);
            btn_excluir.Name = "btn_excluir";
            btn_excluir.Size = new System.Drawing.Size(105, 48);
            btn_excluir.TabIndex = 12;
            btn_excluir.TabStop = false;
            btn_excluir.Text = "Excluir";
            btn_excluir.UseVisualStyleBackColor = false;
            btn_excluir.Click += btn_excluir_Click_1;
            // 
            // btn_editar
            // 
            btn_editar.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            btn_editar.Dock = System.Windows.Forms.DockStyle.Left;
            btn_editar.FlatAppearance.BorderSize = 0;
            btn_editar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_editar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_editar.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_editar.ForeColor = System.Drawing.Color.White;
            btn_editar.Location = new System.Drawing.Point(210, 0);
            btn_editar.Name = "btn_editar";
            btn_editar.Size = new System.Drawing.Size(105, 48);
            btn_editar.TabIndex = 11;
            btn_editar.TabStop = false;
            btn_editar.Text = "Editar";
            btn_editar.UseVisualStyleBackColor = false;
            btn_editar.Click += btn_editar_Click_1;
            // 
            // btn_salvar
            // 
            btn_salvar.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            btn_salvar.Dock = System.Windows.Forms.DockStyle.Left;
            btn_salvar.FlatAppearance.BorderSize = 0;
            btn_salvar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_salvar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_salvar.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_salvar.ForeColor = System.Drawing.Color.White;
            btn_salvar.Location = new System.Drawing.Point(105, 0);
            btn_salvar.Name = "btn_salvar";
            btn_salvar.Size = new System.Drawing.Size(105, 48);
            btn_salvar.TabIndex = 10;
            btn_salvar.TabStop = false;
            btn_salvar.Text = "Salvar";
            btn_salvar.UseVisualStyleBackColor = false;
            btn_salvar.Click += btn_salvar_Click_1;
            // 
            // btn_novo
            // 
            btn_novo.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            btn_novo.Dock = System.Windows.Forms.DockStyle.Left;
            btn_novo.FlatAppearance.BorderSize = 0;
            btn_novo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_novo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_novo.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_novo.ForeColor = System.Drawing.Color.White;
            btn_novo.Location = new System.Drawing.Point(0, 0);
            btn_novo.Name = "btn_novo";
            btn_novo.Size = new System.Drawing.Size(105, 48);
            btn_novo.TabIndex = 14;
            btn_novo.TabStop = false;
            btn_novo.Text = "Novo";
            btn_novo.UseVisualStyleBackColor = false;
            btn_novo.Click += btn_novo_Click_1;
            // 
            // cb_BuscaPor
            // 
            cb_BuscaPor.FormattingEnabled = true;
            cb_BuscaPor.Location = new System.Drawing.Point(588, 25);
            cb_BuscaPor.Name = "cb_BuscaPor";
            cb_BuscaPor.Size = new System.Drawing.Size(78, 23);
            cb_BuscaPor.TabIndex = 50;
            cb_BuscaPor.TabStop = false;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label16.ForeColor = System.Drawing.Color.Black;
            label16.Location = new System.Drawing.Point(588, 7);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(78, 15);
            label16.TabIndex = 49;
            label16.Text = "Buscar aluno:";
            // 
            // tb_buscarAluno
            // 
            tb_buscarAluno.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tb_buscarAluno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tb_buscarAluno.Location = new System.Drawing.Point(672, 25);
            tb_buscarAluno.Name = "tb_buscarAluno";
            tb_buscarAluno.Size = new System.Drawing.Size(264, 23);
            tb_buscarAluno.TabIndex = 48;
            tb_buscarAluno.TabStop = false;
            tb_buscarAluno.TextChanged += tb_buscarAluno_TextChanged;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridView1.ColumnHeadersHeight = 30;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.Location = new System.Drawing.Point(588, 54);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.RowTemplate.Height = 30;
            dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.ShowEditingIcon = false;
            dataGridView1.Size = new System.Drawing.Size(528, 594);
            dataGridView1.TabIndex = 47;
            dataGridView1.CellDoubleClick += dataGridView1_CellDoubleClick_1;
            // 
            // guna2TabControl1
            // 
            guna2TabControl1.Alignment = System.Windows.Forms.TabAlignment.Left;
            guna2TabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            guna2TabControl1.Controls.Add(tp_cadastro);
            guna2TabControl1.Controls.Add(tp_adicionais);
            guna2TabControl1.Controls.Add(tp_manutencao);
            guna2TabControl1.Controls.Add(tp_treino);
            guna2TabControl1.Controls.Add(tp_professor);
            guna2TabControl1.ItemSize = new System.Drawing.Size(150, 50);
            guna2TabControl1.Location = new System.Drawing.Point(0, 0);
            guna2TabControl1.Name = "guna2TabControl1";
            guna2TabControl1.SelectedIndex = 0;
            guna2TabControl1.Size = new System.Drawing.Size(574, 654);
            guna2TabControl1.TabButtonHoverState.BorderColor = System.Drawing.Color.Empty;
            guna2TabControl1.TabButtonHoverState.FillColor = System.Drawing.Color.FromArgb(3, 102, 214);
            guna2TabControl1.TabButtonHoverState.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            guna2TabControl1.TabButtonHoverState.ForeColor = System.Drawing.Color.White;
            guna2TabControl1.TabButtonHoverState.InnerColor = System.Drawing.Color.FromArgb(40, 52, 70);
            guna2TabControl1.TabButtonIdleState.BorderColor = System.Drawing.Color.Empty;
            guna2TabControl1.TabButtonIdleState.FillColor = System.Drawing.Color.FromArgb(73, 76, 79);
            guna2TabControl1.TabButtonIdleState.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            guna2TabControl1.TabButtonIdleState.ForeColor = System.Drawing.Color.FromArgb(156, 160, 167);
            guna2TabControl1.TabButtonIdleState.InnerColor = System.Drawing.Color.Transparent;
            guna2TabControl1.TabButtonSelectedState.BorderColor = System.Drawing.Color.Empty;
            guna2TabControl1.TabButtonSelectedState.FillColor = System.Drawing.Color.FromArgb(42, 48, 54);
            guna2TabControl1.TabButtonSelectedState.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            guna2TabControl1.TabButtonSelectedState.ForeColor = System.Drawing.Color.White;
            guna2TabControl1.TabButtonSelectedState.InnerColor = System.Drawing.Color.FromArgb(3, 102, 214);
            guna2TabControl1.TabButtonSize = new System.Drawing.Size(150, 50);
            guna2TabControl1.TabIndex = 51;
            guna2TabControl1.TabMenuBackColor = System.Drawing.Color.FromArgb(25, 38, 92);
            // 
            // tp_cadastro
            // 
            tp_cadastro.BackColor = System.Drawing.SystemColors.Control;
            tp_cadastro.Controls.Add(btn_buscarNoPC);
            tp_cadastro.Controls.Add(btn_iniciaLeitorMesa);
            tp_cadastro.Controls.Add(label23);
            tp_cadastro.Controls.Add(tb_observacao);
            tp_cadastro.Controls.Add(label22);
            tp_cadastro.Controls.Add(cb_horario);
            tp_cadastro.Controls.Add(cb_formaDePagamento);
            tp_cadastro.Controls.Add(label14);
            tp_cadastro.Controls.Add(tb_senha);
            tp_cadastro.Controls.Add(label21);
            tp_cadastro.Controls.Add(btn_cadastroEquip);
            tp_cadastro.Controls.Add(btn_gerarQrCode);
            tp_cadastro.Controls.Add(btn_enviaFoto);
            tp_cadastro.Controls.Add(label1);
            tp_cadastro.Controls.Add(btn_AddFoto);
            tp_cadastro.Controls.Add(CPF);
            tp_cadastro.Controls.Add(label2);
            tp_cadastro.Controls.Add(label17);
            tp_cadastro.Controls.Add(label9);
            tp_cadastro.Controls.Add(dateTimePicker1);
            tp_cadastro.Controls.Add(pb_Foto);
            tp_cadastro.Controls.Add(dateTimePicker3);
            tp_cadastro.Controls.Add(label3);
            tp_cadastro.Controls.Add(btn_pagamentos);
            tp_cadastro.Controls.Add(dateTimePicker2);
            tp_cadastro.Controls.Add(label8);
            tp_cadastro.Controls.Add(label6);
            tp_cadastro.Controls.Add(nomeCompleto);
            tp_cadastro.Controls.Add(btn_renovacao);
            tp_cadastro.Controls.Add(Mensalidade);
            tp_cadastro.Controls.Add(label4);
            tp_cadastro.Controls.Add(tb_id);
            tp_cadastro.Controls.Add(label7);
            tp_cadastro.Location = new System.Drawing.Point(154, 4);
            tp_cadastro.Name = "tp_cadastro";
            tp_cadastro.Padding = new System.Windows.Forms.Padding(3);
            tp_cadastro.Size = new System.Drawing.Size(416, 646);
            tp_cadastro.TabIndex = 0;
            tp_cadastro.Text = "Cadastro";
            // 
            // btn_buscarNoPC
            // 
            btn_buscarNoPC.BackColor = System.Drawing.SystemColors.Control;
            btn_buscarNoPC.FlatAppearance.BorderSize = 0;
            btn_buscarNoPC.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_buscarNoPC.Image = global::Acesso_Jallevo.Properties.Resources.pasta_preta;
            btn_buscarNoPC.Location = new System.Drawing.Point(297, 188);
            btn_buscarNoPC.Name = "btn_buscarNoPC";
            btn_buscarNoPC.Size = new System.Drawing.Size(36, 30);
            btn_buscarNoPC.TabIndex = 65;
            btn_buscarNoPC.TabStop = false;
            btn_buscarNoPC.UseVisualStyleBackColor = true;
            btn_buscarNoPC.Click += btn_buscarNoPC_Click;
            // 
            // btn_iniciaLeitorMesa
            // 
            btn_iniciaLeitorMesa.FlatAppearance.BorderSize = 0;
            btn_iniciaLeitorMesa.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_iniciaLeitorMesa.Location = new System.Drawing.Point(129, 325);
            btn_iniciaLeitorMesa.Name = "btn_iniciaLeitorMesa";
            btn_iniciaLeitorMesa.Size = new System.Drawing.Size(122, 45);
            btn_iniciaLeitorMesa.TabIndex = 64;
            btn_iniciaLeitorMesa.TabStop = false;
            btn_iniciaLeitorMesa.Text = "Cadastro biométrico de mesa";
            btn_iniciaLeitorMesa.UseVisualStyleBackColor = true;
            btn_iniciaLeitorMesa.Click += btn_iniciaLeitorMesa_Click;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label23.ForeColor = System.Drawing.Color.Black;
            label23.Location = new System.Drawing.Point(7, 370);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(72, 15);
            label23.TabIndex = 62;
            label23.Text = "Observação:";
            // 
            // tb_observacao
            // 
            tb_observacao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tb_observacao.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            tb_observacao.Location = new System.Drawing.Point(7, 386);
            tb_observacao.Multiline = true;
            tb_observacao.Name = "tb_observacao";
            tb_observacao.Size = new System.Drawing.Size(400, 50);
            tb_observacao.TabIndex = 63;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label22.ForeColor = System.Drawing.Color.Black;
            label22.Location = new System.Drawing.Point(7, 211);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(50, 15);
            label22.TabIndex = 61;
            label22.Text = "Horário:";
            // 
            // cb_horario
            // 
            cb_horario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cb_horario.FormattingEnabled = true;
            cb_horario.Location = new System.Drawing.Point(7, 229);
            cb_horario.Name = "cb_horario";
            cb_horario.Size = new System.Drawing.Size(244, 23);
            cb_horario.TabIndex = 60;
            // 
            // cb_formaDePagamento
            // 
            cb_formaDePagamento.FormattingEnabled = true;
            cb_formaDePagamento.Location = new System.Drawing.Point(155, 147);
            cb_formaDePagamento.Name = "cb_formaDePagamento";
            cb_formaDePagamento.Size = new System.Drawing.Size(97, 23);
            cb_formaDePagamento.TabIndex = 59;
            cb_formaDePagamento.TabStop = false;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label14.Location = new System.Drawing.Point(155, 129);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(124, 15);
            label14.TabIndex = 58;
            label14.Text = "Forma de pagamento:";
            // 
            // tb_senha
            // 
            tb_senha.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tb_senha.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            tb_senha.Location = new System.Drawing.Point(7, 185);
            tb_senha.Name = "tb_senha";
            tb_senha.Size = new System.Drawing.Size(97, 23);
            tb_senha.TabIndex = 7;
            tb_senha.KeyPress += tb_senha_KeyPress;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label21.ForeColor = System.Drawing.Color.Black;
            label21.Location = new System.Drawing.Point(7, 170);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(97, 15);
            label21.TabIndex = 57;
            label21.Text = "Senha de acesso:";
            // 
            // btn_cadastroEquip
            // 
            btn_cadastroEquip.FlatAppearance.BorderSize = 0;
            btn_cadastroEquip.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_cadastroEquip.Location = new System.Drawing.Point(7, 325);
            btn_cadastroEquip.Name = "btn_cadastroEquip";
            btn_cadastroEquip.Size = new System.Drawing.Size(122, 45);
            btn_cadastroEquip.TabIndex = 56;
            btn_cadastroEquip.TabStop = false;
            btn_cadastroEquip.Text = "Cadastro no Equipamento";
            btn_cadastroEquip.UseVisualStyleBackColor = true;
            btn_cadastroEquip.Click += btn_cadastroEquip_Click;
            // 
            // btn_gerarQrCode
            // 
            btn_gerarQrCode.Enabled = false;
            btn_gerarQrCode.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_gerarQrCode.Location = new System.Drawing.Point(155, 176);
            btn_gerarQrCode.Name = "btn_gerarQrCode";
            btn_gerarQrCode.Size = new System.Drawing.Size(97, 32);
            btn_gerarQrCode.TabIndex = 55;
            btn_gerarQrCode.TabStop = false;
            btn_gerarQrCode.Text = "QRcode";
            btn_gerarQrCode.UseVisualStyleBackColor = true;
            btn_gerarQrCode.Visible = false;
            btn_gerarQrCode.Click += btn_gerarQrCode_Click;
            // 
            // btn_enviaFoto
            // 
            btn_enviaFoto.FlatAppearance.BorderSize = 0;
            btn_enviaFoto.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_enviaFoto.Location = new System.Drawing.Point(7, 274);
            btn_enviaFoto.Name = "btn_enviaFoto";
            btn_enviaFoto.Size = new System.Drawing.Size(245, 45);
            btn_enviaFoto.TabIndex = 54;
            btn_enviaFoto.TabStop = false;
            btn_enviaFoto.Text = "Enviar Foto para o Equipamento";
            btn_enviaFoto.UseVisualStyleBackColor = true;
            btn_enviaFoto.Click += btn_enviaFoto_Click_1;
            // 
            // tp_adicionais
            // 
            tp_adicionais.BackColor = System.Drawing.SystemColors.Control;
            tp_adicionais.Controls.Add(btn_enviarAlunoParaTreino);
            tp_adicionais.Controls.Add(tb_email);
            tp_adicionais.Controls.Add(label26);
            tp_adicionais.Controls.Add(label5);
            tp_adicionais.Controls.Add(Cidade);
            tp_adicionais.Controls.Add(Celular);
            tp_adicionais.Controls.Add(label13);
            tp_adicionais.Controls.Add(Complemento);
            tp_adicionais.Controls.Add(label10);
            tp_adicionais.Controls.Add(label12);
            tp_adicionais.Controls.Add(Telefone);
            tp_adicionais.Controls.Add(Endereço);
            tp_adicionais.Controls.Add(Cep);
            tp_adicionais.Controls.Add(label15);
            tp_adicionais.Controls.Add(label11);
            tp_adicionais.Location = new System.Drawing.Point(154, 4);
            tp_adicionais.Name = "tp_adicionais";
            tp_adicionais.Padding = new System.Windows.Forms.Padding(3);
            tp_adicionais.Size = new System.Drawing.Size(416, 646);
            tp_adicionais.TabIndex = 1;
            tp_adicionais.Text = "Adicionais";
            // 
            // btn_enviarAlunoParaTreino
            // 
            btn_enviarAlunoParaTreino.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btn_enviarAlunoParaTreino.FlatAppearance.BorderSize = 0;
            btn_enviarAlunoParaTreino.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_enviarAlunoParaTreino.Location = new System.Drawing.Point(6, 238);
            btn_enviarAlunoParaTreino.Name = "btn_enviarAlunoParaTreino";
            btn_enviarAlunoParaTreino.Size = new System.Drawing.Size(404, 45);
            btn_enviarAlunoParaTreino.TabIndex = 60;
            btn_enviarAlunoParaTreino.TabStop = false;
            btn_enviarAlunoParaTreino.Text = "Enviar aluno para sistema de treino";
            btn_enviarAlunoParaTreino.UseVisualStyleBackColor = true;
            btn_enviarAlunoParaTreino.Click += btn_enviarAlunoParaTreino_Click;
            // 
            // tb_email
            // 
            tb_email.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tb_email.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            tb_email.Location = new System.Drawing.Point(6, 59);
            tb_email.Name = "tb_email";
            tb_email.Size = new System.Drawing.Size(400, 23);
            tb_email.TabIndex = 37;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label26.ForeColor = System.Drawing.Color.Black;
            label26.Location = new System.Drawing.Point(6, 44);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(44, 15);
            label26.TabIndex = 38;
            label26.Text = "E-Mail:";
            // 
            // tp_manutencao
            // 
            tp_manutencao.BackColor = System.Drawing.SystemColors.Control;
            tp_manutencao.Controls.Add(btn_enviarTodos);
            tp_manutencao.Controls.Add(label19);
            tp_manutencao.Controls.Add(tb_nomeEnvio);
            tp_manutencao.Controls.Add(label20);
            tp_manutencao.Controls.Add(tb_idEnvio);
            tp_manutencao.Controls.Add(tb_logEnvio);
            tp_manutencao.Controls.Add(label18);
            tp_manutencao.Controls.Add(dataGridView2);
            tp_manutencao.Controls.Add(btn_enviarAluno);
            tp_manutencao.ForeColor = System.Drawing.SystemColors.ControlText;
            tp_manutencao.Location = new System.Drawing.Point(154, 4);
            tp_manutencao.Name = "tp_manutencao";
            tp_manutencao.Padding = new System.Windows.Forms.Padding(3);
            tp_manutencao.Size = new System.Drawing.Size(416, 646);
            tp_manutencao.TabIndex = 2;
            tp_manutencao.Text = "Manutenção";
            // 
            // btn_enviarTodos
            // 
            btn_enviarTodos.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btn_enviarTodos.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_enviarTodos.Location = new System.Drawing.Point(6, 605);
            btn_enviarTodos.Name = "btn_enviarTodos";
            btn_enviarTodos.Size = new System.Drawing.Size(404, 35);
            btn_enviarTodos.TabIndex = 58;
            btn_enviarTodos.TabStop = false;
            btn_enviarTodos.Text = "Enviar Todos os Alunos";
            btn_enviarTodos.UseVisualStyleBackColor = true;
            btn_enviarTodos.Click += btn_enviarTodos_Click;
            // 
            // label19
            // 
            label19.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label19.ForeColor = System.Drawing.Color.Black;
            label19.Location = new System.Drawing.Point(6, 383);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(97, 15);
            label19.TabIndex = 54;
            label19.Text = "Nome completo:";
            // 
            // tb_nomeEnvio
            // 
            tb_nomeEnvio.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tb_nomeEnvio.Enabled = false;
            tb_nomeEnvio.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            tb_nomeEnvio.Location = new System.Drawing.Point(6, 400);
            tb_nomeEnvio.Name = "tb_nomeEnvio";
            tb_nomeEnvio.Size = new System.Drawing.Size(404, 23);
            tb_nomeEnvio.TabIndex = 55;
            tb_nomeEnvio.TabStop = false;
            // 
            // label20
            // 
            label20.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label20.ForeColor = System.Drawing.Color.Black;
            label20.Location = new System.Drawing.Point(330, 354);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(23, 15);
            label20.TabIndex = 56;
            label20.Text = "ID:";
            // 
            // tb_idEnvio
            // 
            tb_idEnvio.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tb_idEnvio.Enabled = false;
            tb_idEnvio.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            tb_idEnvio.Location = new System.Drawing.Point(330, 371);
            tb_idEnvio.Name = "tb_idEnvio";
            tb_idEnvio.Size = new System.Drawing.Size(80, 23);
            tb_idEnvio.TabIndex = 57;
            tb_idEnvio.TabStop = false;
            tb_idEnvio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_logEnvio
            // 
            tb_logEnvio.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tb_logEnvio.BackColor = System.Drawing.Color.FromArgb(29, 33, 37);
            tb_logEnvio.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tb_logEnvio.ForeColor = System.Drawing.SystemColors.Window;
            tb_logEnvio.Location = new System.Drawing.Point(6, 429);
            tb_logEnvio.Name = "tb_logEnvio";
            tb_logEnvio.Size = new System.Drawing.Size(404, 129);
            tb_logEnvio.TabIndex = 53;
            tb_logEnvio.Text = "";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label18.ForeColor = System.Drawing.Color.Black;
            label18.Location = new System.Drawing.Point(6, 7);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(86, 15);
            label18.TabIndex = 52;
            label18.Text = "Equipamentos:";
            // 
            // dataGridView2
            // 
            dataGridView2.AllowUserToAddRows = false;
            dataGridView2.AllowUserToDeleteRows = false;
            dataGridView2.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            dataGridView2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridView2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            dataGridView2.ColumnHeadersHeight = 30;
            dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { CheckBox });
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridView2.DefaultCellStyle = dataGridViewCellStyle7;
            dataGridView2.EnableHeadersVisualStyles = false;
            dataGridView2.Location = new System.Drawing.Point(6, 25);
            dataGridView2.Name = "dataGridView2";
            dataGridView2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.RowTemplate.Height = 30;
            dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView2.ShowEditingIcon = false;
            dataGridView2.Size = new System.Drawing.Size(404, 326);
            dataGridView2.TabIndex = 52;
            // 
            // CheckBox
            // 
            CheckBox.HeaderText = "Enviar";
            CheckBox.Name = "CheckBox";
            CheckBox.ThreeState = true;
            // 
            // btn_enviarAluno
            // 
            btn_enviarAluno.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btn_enviarAluno.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_enviarAluno.Location = new System.Drawing.Point(6, 564);
            btn_enviarAluno.Name = "btn_enviarAluno";
            btn_enviarAluno.Size = new System.Drawing.Size(404, 35);
            btn_enviarAluno.TabIndex = 49;
            btn_enviarAluno.TabStop = false;
            btn_enviarAluno.Text = "Enviar Aluno";
            btn_enviarAluno.UseVisualStyleBackColor = true;
            btn_enviarAluno.Click += btn_enviarAluno_Click_1;
            // 
            // tp_treino
            // 
            tp_treino.Controls.Add(btn_limparTreino);
            tp_treino.Controls.Add(tb_buscaAlunoTreino);
            tp_treino.Controls.Add(lb_totalTreino);
            tp_treino.Controls.Add(btn_enviarLink);
            tp_treino.Controls.Add(btn_excluirAlunoTreino);
            tp_treino.Controls.Add(label25);
            tp_treino.Controls.Add(tb_idExcluirAlunoTreino);
            tp_treino.Controls.Add(label24);
            tp_treino.Controls.Add(dgv_treino);
            tp_treino.Location = new System.Drawing.Point(154, 4);
            tp_treino.Name = "tp_treino";
            tp_treino.Padding = new System.Windows.Forms.Padding(3);
            tp_treino.Size = new System.Drawing.Size(416, 646);
            tp_treino.TabIndex = 3;
            tp_treino.Text = "Sistema de treino";
            tp_treino.UseVisualStyleBackColor = true;
            // 
            // btn_limparTreino
            // 
            btn_limparTreino.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btn_limparTreino.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_limparTreino.Location = new System.Drawing.Point(242, 20);
            btn_limparTreino.Name = "btn_limparTreino";
            btn_limparTreino.Size = new System.Drawing.Size(71, 23);
            btn_limparTreino.TabIndex = 65;
            btn_limparTreino.TabStop = false;
            btn_limparTreino.Text = "Limpar";
            btn_limparTreino.UseVisualStyleBackColor = true;
            btn_limparTreino.Click += btn_limparTreino_Click;
            // 
            // tb_buscaAlunoTreino
            // 
            tb_buscaAlunoTreino.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tb_buscaAlunoTreino.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tb_buscaAlunoTreino.Location = new System.Drawing.Point(6, 21);
            tb_buscaAlunoTreino.Name = "tb_buscaAlunoTreino";
            tb_buscaAlunoTreino.Size = new System.Drawing.Size(230, 23);
            tb_buscaAlunoTreino.TabIndex = 64;
            tb_buscaAlunoTreino.TabStop = false;
            tb_buscaAlunoTreino.TextChanged += tb_buscaAlunoTreino_TextChanged;
            // 
            // lb_totalTreino
            // 
            lb_totalTreino.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lb_totalTreino.AutoSize = true;
            lb_totalTreino.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            lb_totalTreino.ForeColor = System.Drawing.Color.Black;
            lb_totalTreino.Location = new System.Drawing.Point(319, 24);
            lb_totalTreino.Name = "lb_totalTreino";
            lb_totalTreino.Size = new System.Drawing.Size(36, 15);
            lb_totalTreino.TabIndex = 63;
            lb_totalTreino.Text = "Total:";
            // 
            // btn_enviarLink
            // 
            btn_enviarLink.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btn_enviarLink.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_enviarLink.Location = new System.Drawing.Point(6, 605);
            btn_enviarLink.Name = "btn_enviarLink";
            btn_enviarLink.Size = new System.Drawing.Size(404, 35);
            btn_enviarLink.TabIndex = 62;
            btn_enviarLink.TabStop = false;
            btn_enviarLink.Text = "Enviar link de acesso no E-Mail";
            btn_enviarLink.UseVisualStyleBackColor = true;
            btn_enviarLink.Click += btn_enviarLink_Click;
            // 
            // btn_excluirAlunoTreino
            // 
            btn_excluirAlunoTreino.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btn_excluirAlunoTreino.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_excluirAlunoTreino.Location = new System.Drawing.Point(6, 564);
            btn_excluirAlunoTreino.Name = "btn_excluirAlunoTreino";
            btn_excluirAlunoTreino.Size = new System.Drawing.Size(404, 35);
            btn_excluirAlunoTreino.TabIndex = 61;
            btn_excluirAlunoTreino.TabStop = false;
            btn_excluirAlunoTreino.Text = "Excluir aluno do sistema de treino";
            btn_excluirAlunoTreino.UseVisualStyleBackColor = true;
            btn_excluirAlunoTreino.Click += btn_excluirAlunoTreino_Click;
            // 
            // label25
            // 
            label25.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label25.AutoSize = true;
            label25.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label25.ForeColor = System.Drawing.Color.Black;
            label25.Location = new System.Drawing.Point(6, 517);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(23, 15);
            label25.TabIndex = 59;
            label25.Text = "ID:";
            // 
            // tb_idExcluirAlunoTreino
            // 
            tb_idExcluirAlunoTreino.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tb_idExcluirAlunoTreino.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            tb_idExcluirAlunoTreino.Location = new System.Drawing.Point(6, 535);
            tb_idExcluirAlunoTreino.Name = "tb_idExcluirAlunoTreino";
            tb_idExcluirAlunoTreino.Size = new System.Drawing.Size(110, 23);
            tb_idExcluirAlunoTreino.TabIndex = 60;
            tb_idExcluirAlunoTreino.TabStop = false;
            tb_idExcluirAlunoTreino.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label24
            // 
            label24.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label24.AutoSize = true;
            label24.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label24.ForeColor = System.Drawing.Color.Black;
            label24.Location = new System.Drawing.Point(6, 3);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(113, 15);
            label24.TabIndex = 58;
            label24.Text = "Alunos cadastrados:";
            // 
            // dgv_treino
            // 
            dgv_treino.AllowUserToAddRows = false;
            dgv_treino.AllowUserToDeleteRows = false;
            dgv_treino.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dgv_treino.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            dgv_treino.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgv_treino.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dgv_treino.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv_treino.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            dgv_treino.ColumnHeadersHeight = 30;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgv_treino.DefaultCellStyle = dataGridViewCellStyle11;
            dgv_treino.EnableHeadersVisualStyles = false;
            dgv_treino.Location = new System.Drawing.Point(6, 50);
            dgv_treino.Name = "dgv_treino";
            dgv_treino.ReadOnly = true;
            dgv_treino.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv_treino.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            dgv_treino.RowHeadersVisible = false;
            dgv_treino.RowTemplate.Height = 30;
            dgv_treino.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv_treino.ShowEditingIcon = false;
            dgv_treino.Size = new System.Drawing.Size(404, 464);
            dgv_treino.TabIndex = 57;
            dgv_treino.CellDoubleClick += dgv_treino_CellDoubleClick;
            // 
            // tp_professor
            // 
            tp_professor.Controls.Add(btn_enviarLinkProfessor);
            tp_professor.Controls.Add(mtb_cpfProfessor);
            tp_professor.Controls.Add(label28);
            tp_professor.Controls.Add(label27);
            tp_professor.Controls.Add(tb_emailProfessor);
            tp_professor.Controls.Add(btn_cadastrarProfessor);
            tp_professor.Controls.Add(tb_nomeProfessor);
            tp_professor.Controls.Add(btn_excluirProfessor);
            tp_professor.Controls.Add(label29);
            tp_professor.Controls.Add(dgv_professor);
            tp_professor.Location = new System.Drawing.Point(154, 4);
            tp_professor.Name = "tp_professor";
            tp_professor.Padding = new System.Windows.Forms.Padding(3);
            tp_professor.Size = new System.Drawing.Size(416, 646);
            tp_professor.TabIndex = 4;
            tp_professor.Text = "Sistema do professor";
            tp_professor.UseVisualStyleBackColor = true;
            // 
            // btn_enviarLinkProfessor
            // 
            btn_enviarLinkProfessor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btn_enviarLinkProfessor.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_enviarLinkProfessor.Location = new System.Drawing.Point(6, 605);
            btn_enviarLinkProfessor.Name = "btn_enviarLinkProfessor";
            btn_enviarLinkProfessor.Size = new System.Drawing.Size(404, 35);
            btn_enviarLinkProfessor.TabIndex = 78;
            btn_enviarLinkProfessor.TabStop = false;
            btn_enviarLinkProfessor.Text = "Enviar Link de acesso para o Professor";
            btn_enviarLinkProfessor.UseVisualStyleBackColor = true;
            btn_enviarLinkProfessor.Click += btn_enviarLinkProfessor_Click;
            // 
            // mtb_cpfProfessor
            // 
            mtb_cpfProfessor.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            mtb_cpfProfessor.Location = new System.Drawing.Point(6, 65);
            mtb_cpfProfessor.Mask = "000\\.000\\.000\\-00";
            mtb_cpfProfessor.Name = "mtb_cpfProfessor";
            mtb_cpfProfessor.Size = new System.Drawing.Size(97, 23);
            mtb_cpfProfessor.TabIndex = 76;
            mtb_cpfProfessor.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label28.ForeColor = System.Drawing.Color.Black;
            label28.Location = new System.Drawing.Point(6, 50);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(30, 15);
            label28.TabIndex = 77;
            label28.Text = "CPF:";
            // 
            // label27
            // 
            label27.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label27.AutoSize = true;
            label27.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label27.ForeColor = System.Drawing.Color.Black;
            label27.Location = new System.Drawing.Point(109, 50);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(44, 15);
            label27.TabIndex = 75;
            label27.Text = "E-Mail:";
            // 
            // tb_emailProfessor
            // 
            tb_emailProfessor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tb_emailProfessor.Location = new System.Drawing.Point(109, 65);
            tb_emailProfessor.Name = "tb_emailProfessor";
            tb_emailProfessor.Size = new System.Drawing.Size(224, 23);
            tb_emailProfessor.TabIndex = 74;
            tb_emailProfessor.TabStop = false;
            // 
            // btn_cadastrarProfessor
            // 
            btn_cadastrarProfessor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btn_cadastrarProfessor.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_cadastrarProfessor.Location = new System.Drawing.Point(339, 21);
            btn_cadastrarProfessor.Name = "btn_cadastrarProfessor";
            btn_cadastrarProfessor.Size = new System.Drawing.Size(71, 67);
            btn_cadastrarProfessor.TabIndex = 73;
            btn_cadastrarProfessor.TabStop = false;
            btn_cadastrarProfessor.Text = "Cadastrar";
            btn_cadastrarProfessor.UseVisualStyleBackColor = true;
            btn_cadastrarProfessor.Click += btn_cadastrarProfessor_Click;
            // 
            // tb_nomeProfessor
            // 
            tb_nomeProfessor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tb_nomeProfessor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tb_nomeProfessor.Location = new System.Drawing.Point(6, 21);
            tb_nomeProfessor.Name = "tb_nomeProfessor";
            tb_nomeProfessor.Size = new System.Drawing.Size(327, 23);
            tb_nomeProfessor.TabIndex = 72;
            tb_nomeProfessor.TabStop = false;
            // 
            // btn_excluirProfessor
            // 
            btn_excluirProfessor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btn_excluirProfessor.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_excluirProfessor.Location = new System.Drawing.Point(6, 564);
            btn_excluirProfessor.Name = "btn_excluirProfessor";
            btn_excluirProfessor.Size = new System.Drawing.Size(404, 35);
            btn_excluirProfessor.TabIndex = 70;
            btn_excluirProfessor.TabStop = false;
            btn_excluirProfessor.Text = "Excluir professor do sistema de treino";
            btn_excluirProfessor.UseVisualStyleBackColor = true;
            btn_excluirProfessor.Click += btn_excluirProfessor_Click;
            // 
            // label29
            // 
            label29.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label29.AutoSize = true;
            label29.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label29.ForeColor = System.Drawing.Color.Black;
            label29.Location = new System.Drawing.Point(6, 3);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(136, 15);
            label29.TabIndex = 67;
            label29.Text = "Professores cadastrados:";
            // 
            // dgv_professor
            // 
            dgv_professor.AllowUserToAddRows = false;
            dgv_professor.AllowUserToDeleteRows = false;
            dgv_professor.AllowUserToResizeRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dgv_professor.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            dgv_professor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgv_professor.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dgv_professor.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv_professor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            dgv_professor.ColumnHeadersHeight = 30;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgv_professor.DefaultCellStyle = dataGridViewCellStyle15;
            dgv_professor.EnableHeadersVisualStyles = false;
            dgv_professor.Location = new System.Drawing.Point(6, 94);
            dgv_professor.Name = "dgv_professor";
            dgv_professor.ReadOnly = true;
            dgv_professor.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv_professor.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            dgv_professor.RowHeadersVisible = false;
            dgv_professor.RowTemplate.Height = 30;
            dgv_professor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv_professor.ShowEditingIcon = false;
            dgv_professor.Size = new System.Drawing.Size(404, 464);
            dgv_professor.TabIndex = 66;
            dgv_professor.CellDoubleClick += dgv_professor_CellDoubleClick;
            // 
            // btn_limparBusca
            // 
            btn_limparBusca.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btn_limparBusca.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_limparBusca.Location = new System.Drawing.Point(942, 24);
            btn_limparBusca.Name = "btn_limparBusca";
            btn_limparBusca.Size = new System.Drawing.Size(71, 23);
            btn_limparBusca.TabIndex = 50;
            btn_limparBusca.TabStop = false;
            btn_limparBusca.Text = "Limpar";
            btn_limparBusca.UseVisualStyleBackColor = true;
            btn_limparBusca.Click += btn_limparBusca_Click;
            // 
            // lb_total
            // 
            lb_total.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lb_total.AutoSize = true;
            lb_total.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            lb_total.ForeColor = System.Drawing.Color.Black;
            lb_total.Location = new System.Drawing.Point(1019, 28);
            lb_total.Name = "lb_total";
            lb_total.Size = new System.Drawing.Size(36, 15);
            lb_total.TabIndex = 62;
            lb_total.Text = "Total:";
            // 
            // CadastroAluno
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            Controls.Add(lb_total);
            Controls.Add(btn_limparBusca);
            Controls.Add(guna2TabControl1);
            Controls.Add(cb_BuscaPor);
            Controls.Add(panel1);
            Controls.Add(label16);
            Controls.Add(tb_buscarAluno);
            Controls.Add(dataGridView1);
            Name = "CadastroAluno";
            Size = new System.Drawing.Size(1132, 702);
            Load += CadastroAluno_Load;
            ((System.ComponentModel.ISupportInitialize)pb_Foto).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            guna2TabControl1.ResumeLayout(false);
            tp_cadastro.ResumeLayout(false);
            tp_cadastro.PerformLayout();
            tp_adicionais.ResumeLayout(false);
            tp_adicionais.PerformLayout();
            tp_manutencao.ResumeLayout(false);
            tp_manutencao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
            tp_treino.ResumeLayout(false);
            tp_treino.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgv_treino).EndInit();
            tp_professor.ResumeLayout(false);
            tp_professor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgv_professor).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
