namespace VelvoDor
{
    partial class F_UsuariosSistema
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.Usuario = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Senha = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ConfirmarSenha = new System.Windows.Forms.TextBox();
            this.Nivel = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_salvar = new System.Windows.Forms.Button();
            this.btn_cancelar = new System.Windows.Forms.Button();
            this.btn_excluir = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tab_permissoes = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cb_enviarTodos = new System.Windows.Forms.CheckBox();
            this.cb_webcam = new System.Windows.Forms.CheckBox();
            this.cb_enviarAluno = new System.Windows.Forms.CheckBox();
            this.cb_cadastroRemoto = new System.Windows.Forms.CheckBox();
            this.cb_adicionarFoto = new System.Windows.Forms.CheckBox();
            this.cb_enviarFoto = new System.Windows.Forms.CheckBox();
            this.cb_recibos = new System.Windows.Forms.CheckBox();
            this.cb_renovacao = new System.Windows.Forms.CheckBox();
            this.cb_excluirAluno = new System.Windows.Forms.CheckBox();
            this.cb_editarAluno = new System.Windows.Forms.CheckBox();
            this.cb_salvarAluno = new System.Windows.Forms.CheckBox();
            this.cb_novoAluno = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cb_liberarGiro = new System.Windows.Forms.CheckBox();
            this.cb_liberarAluno = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cb_excluirFaixa = new System.Windows.Forms.CheckBox();
            this.cb_editarFaixa = new System.Windows.Forms.CheckBox();
            this.cb_salvarFaixa = new System.Windows.Forms.CheckBox();
            this.cb_novaFaixa = new System.Windows.Forms.CheckBox();
            this.cb_excluirHorario = new System.Windows.Forms.CheckBox();
            this.cb_editarHorario = new System.Windows.Forms.CheckBox();
            this.cb_salvarHorario = new System.Windows.Forms.CheckBox();
            this.cb_novoHorario = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.cb_empresa = new System.Windows.Forms.CheckBox();
            this.cb_cadastroAlunos = new System.Windows.Forms.CheckBox();
            this.cb_configGerais = new System.Windows.Forms.CheckBox();
            this.cb_liberacaoGiro = new System.Windows.Forms.CheckBox();
            this.cb_equipamentos = new System.Windows.Forms.CheckBox();
            this.cb_usuariosSistema = new System.Windows.Forms.CheckBox();
            this.cb_relatorioFrequencia = new System.Windows.Forms.CheckBox();
            this.cb_horarios = new System.Windows.Forms.CheckBox();
            this.cb_relatorioAcessos = new System.Windows.Forms.CheckBox();
            this.cb_relatorioMensalidades = new System.Windows.Forms.CheckBox();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tab_permissoes.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(56, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Usuário:";
            // 
            // Usuario
            // 
            this.Usuario.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Usuario.Location = new System.Drawing.Point(56, 27);
            this.Usuario.Name = "Usuario";
            this.Usuario.Size = new System.Drawing.Size(150, 23);
            this.Usuario.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label2.Location = new System.Drawing.Point(56, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Senha:";
            // 
            // Senha
            // 
            this.Senha.Location = new System.Drawing.Point(56, 71);
            this.Senha.Name = "Senha";
            this.Senha.PasswordChar = '*';
            this.Senha.Size = new System.Drawing.Size(150, 23);
            this.Senha.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label3.Location = new System.Drawing.Point(56, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Confirmar Senha:";
            // 
            // ConfirmarSenha
            // 
            this.ConfirmarSenha.Location = new System.Drawing.Point(56, 115);
            this.ConfirmarSenha.Name = "ConfirmarSenha";
            this.ConfirmarSenha.PasswordChar = '*';
            this.ConfirmarSenha.Size = new System.Drawing.Size(150, 23);
            this.ConfirmarSenha.TabIndex = 5;
            // 
            // Nivel
            // 
            this.Nivel.FormattingEnabled = true;
            this.Nivel.Location = new System.Drawing.Point(241, 27);
            this.Nivel.Name = "Nivel";
            this.Nivel.Size = new System.Drawing.Size(100, 23);
            this.Nivel.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label4.Location = new System.Drawing.Point(241, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "Nivel de Acesso:";
            // 
            // btn_salvar
            // 
            this.btn_salvar.FlatAppearance.BorderSize = 0;
            this.btn_salvar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_salvar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_salvar.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_salvar.ForeColor = System.Drawing.Color.White;
            this.btn_salvar.Location = new System.Drawing.Point(0, 0);
            this.btn_salvar.Name = "btn_salvar";
            this.btn_salvar.Size = new System.Drawing.Size(150, 40);
            this.btn_salvar.TabIndex = 8;
            this.btn_salvar.Text = "Salvar";
            this.btn_salvar.UseVisualStyleBackColor = true;
            this.btn_salvar.Click += new System.EventHandler(this.btn_salvar_Click);
            // 
            // btn_cancelar
            // 
            this.btn_cancelar.FlatAppearance.BorderSize = 0;
            this.btn_cancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_cancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cancelar.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_cancelar.ForeColor = System.Drawing.Color.White;
            this.btn_cancelar.Location = new System.Drawing.Point(505, 0);
            this.btn_cancelar.Name = "btn_cancelar";
            this.btn_cancelar.Size = new System.Drawing.Size(150, 40);
            this.btn_cancelar.TabIndex = 9;
            this.btn_cancelar.Text = "Cancelar";
            this.btn_cancelar.UseVisualStyleBackColor = true;
            this.btn_cancelar.Click += new System.EventHandler(this.btn_cancelar_Click);
            // 
            // btn_excluir
            // 
            this.btn_excluir.FlatAppearance.BorderSize = 0;
            this.btn_excluir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_excluir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_excluir.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_excluir.ForeColor = System.Drawing.Color.White;
            this.btn_excluir.Location = new System.Drawing.Point(156, 0);
            this.btn_excluir.Name = "btn_excluir";
            this.btn_excluir.Size = new System.Drawing.Size(150, 40);
            this.btn_excluir.TabIndex = 10;
            this.btn_excluir.Text = "Excluir";
            this.btn_excluir.UseVisualStyleBackColor = true;
            this.btn_excluir.Click += new System.EventHandler(this.btn_excluir_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label5.Location = new System.Drawing.Point(241, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 15);
            this.label5.TabIndex = 12;
            this.label5.Text = "ID:";
            // 
            // ID
            // 
            this.ID.Enabled = false;
            this.ID.Location = new System.Drawing.Point(241, 71);
            this.ID.Name = "ID";
            this.ID.Size = new System.Drawing.Size(50, 23);
            this.ID.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(25, 38, 92);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(40, 416);
            this.panel1.TabIndex = 14;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(25, 38, 92);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(612, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(40, 416);
            this.panel2.TabIndex = 15;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(227, 0, 22);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(40, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 416);
            this.panel3.TabIndex = 16;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(227, 0, 22);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(602, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 416);
            this.panel4.TabIndex = 17;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            this.panel5.Controls.Add(this.btn_salvar);
            this.panel5.Controls.Add(this.btn_excluir);
            this.panel5.Controls.Add(this.btn_cancelar);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 416);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(652, 40);
            this.panel5.TabIndex = 18;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 30;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(350, 9);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(10, 3, 10, 10);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.Size = new System.Drawing.Size(240, 398);
            this.dataGridView1.TabIndex = 51;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick_1);
            // 
            // tab_permissoes
            // 
            this.tab_permissoes.Controls.Add(this.tabPage1);
            this.tab_permissoes.Controls.Add(this.tabPage2);
            this.tab_permissoes.Controls.Add(this.tabPage3);
            this.tab_permissoes.Controls.Add(this.tabPage4);
            this.tab_permissoes.Location = new System.Drawing.Point(56, 144);
            this.tab_permissoes.Name = "tab_permissoes";
            this.tab_permissoes.SelectedIndex = 0;
            this.tab_permissoes.Size = new System.Drawing.Size(285, 267);
            this.tab_permissoes.TabIndex = 52;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cb_enviarTodos);
            this.tabPage1.Controls.Add(this.cb_webcam);
            this.tabPage1.Controls.Add(this.cb_enviarAluno);
            this.tabPage1.Controls.Add(this.cb_cadastroRemoto);
            this.tabPage1.Controls.Add(this.cb_adicionarFoto);
            this.tabPage1.Controls.Add(this.cb_enviarFoto);
            this.tabPage1.Controls.Add(this.cb_recibos);
            this.tabPage1.Controls.Add(this.cb_renovacao);
            this.tabPage1.Controls.Add(this.cb_excluirAluno);
            this.tabPage1.Controls.Add(this.cb_editarAluno);
            this.tabPage1.Controls.Add(this.cb_salvarAluno);
            this.tabPage1.Controls.Add(this.cb_novoAluno);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(277, 239);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Alunos";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cb_enviarTodos
            // 
            this.cb_enviarTodos.AutoSize = true;
            this.cb_enviarTodos.Location = new System.Drawing.Point(135, 31);
            this.cb_enviarTodos.Name = "cb_enviarTodos";
            this.cb_enviarTodos.Size = new System.Drawing.Size(92, 19);
            this.cb_enviarTodos.TabIndex = 11;
            this.cb_enviarTodos.Text = "Enviar Todos";
            this.cb_enviarTodos.UseVisualStyleBackColor = true;
            // 
            // cb_webcam
            // 
            this.cb_webcam.AutoSize = true;
            this.cb_webcam.Location = new System.Drawing.Point(135, 56);
            this.cb_webcam.Name = "cb_webcam";
            this.cb_webcam.Size = new System.Drawing.Size(73, 19);
            this.cb_webcam.TabIndex = 10;
            this.cb_webcam.Text = "Webcam";
            this.cb_webcam.UseVisualStyleBackColor = true;
            // 
            // cb_enviarAluno
            // 
            this.cb_enviarAluno.AutoSize = true;
            this.cb_enviarAluno.Location = new System.Drawing.Point(135, 6);
            this.cb_enviarAluno.Name = "cb_enviarAluno";
            this.cb_enviarAluno.Size = new System.Drawing.Size(93, 19);
            this.cb_enviarAluno.TabIndex = 9;
            this.cb_enviarAluno.Text = "Enviar Aluno";
            this.cb_enviarAluno.UseVisualStyleBackColor = true;
            // 
            // cb_cadastroRemoto
            // 
            this.cb_cadastroRemoto.AutoSize = true;
            this.cb_cadastroRemoto.Location = new System.Drawing.Point(135, 131);
            this.cb_cadastroRemoto.Name = "cb_cadastroRemoto";
            this.cb_cadastroRemoto.Size = new System.Drawing.Size(118, 19);
            this.cb_cadastroRemoto.TabIndex = 8;
            this.cb_cadastroRemoto.Text = "Cadastro Remoto";
            this.cb_cadastroRemoto.UseVisualStyleBackColor = true;
            // 
            // cb_adicionarFoto
            // 
            this.cb_adicionarFoto.AutoSize = true;
            this.cb_adicionarFoto.Location = new System.Drawing.Point(135, 106);
            this.cb_adicionarFoto.Name = "cb_adicionarFoto";
            this.cb_adicionarFoto.Size = new System.Drawing.Size(104, 19);
            this.cb_adicionarFoto.TabIndex = 7;
            this.cb_adicionarFoto.Text = "Adicionar Foto";
            this.cb_adicionarFoto.UseVisualStyleBackColor = true;
            // 
            // cb_enviarFoto
            // 
            this.cb_enviarFoto.AutoSize = true;
            this.cb_enviarFoto.Location = new System.Drawing.Point(135, 81);
            this.cb_enviarFoto.Name = "cb_enviarFoto";
            this.cb_enviarFoto.Size = new System.Drawing.Size(85, 19);
            this.cb_enviarFoto.TabIndex = 6;
            this.cb_enviarFoto.Text = "Enviar Foto";
            this.cb_enviarFoto.UseVisualStyleBackColor = true;
            // 
            // cb_recibos
            // 
            this.cb_recibos.AutoSize = true;
            this.cb_recibos.Location = new System.Drawing.Point(6, 131);
            this.cb_recibos.Name = "cb_recibos";
            this.cb_recibos.Size = new System.Drawing.Size(67, 19);
            this.cb_recibos.TabIndex = 5;
            this.cb_recibos.Text = "Recibos";
            this.cb_recibos.UseVisualStyleBackColor = true;
            // 
            // cb_renovacao
            // 
            this.cb_renovacao.AutoSize = true;
            this.cb_renovacao.Location = new System.Drawing.Point(6, 106);
            this.cb_renovacao.Name = "cb_renovacao";
            this.cb_renovacao.Size = new System.Drawing.Size(84, 19);
            this.cb_renovacao.TabIndex = 4;
            this.cb_renovacao.Text = "Renovação";
            this.cb_renovacao.UseVisualStyleBackColor = true;
            // 
            // cb_excluirAluno
            // 
            this.cb_excluirAluno.AutoSize = true;
            this.cb_excluirAluno.Location = new System.Drawing.Point(6, 81);
            this.cb_excluirAluno.Name = "cb_excluirAluno";
            this.cb_excluirAluno.Size = new System.Drawing.Size(96, 19);
            this.cb_excluirAluno.TabIndex = 3;
            this.cb_excluirAluno.Text = "Excluir Aluno";
            this.cb_excluirAluno.UseVisualStyleBackColor = true;
            // 
            // cb_editarAluno
            // 
            this.cb_editarAluno.AutoSize = true;
            this.cb_editarAluno.Location = new System.Drawing.Point(6, 56);
            this.cb_editarAluno.Name = "cb_editarAluno";
            this.cb_editarAluno.Size = new System.Drawing.Size(91, 19);
            this.cb_editarAluno.TabIndex = 2;
            this.cb_editarAluno.Text = "Editar Aluno";
            this.cb_editarAluno.UseVisualStyleBackColor = true;
            // 
            // cb_salvarAluno
            // 
            this.cb_salvarAluno.AutoSize = true;
            this.cb_salvarAluno.Location = new System.Drawing.Point(6, 31);
            this.cb_salvarAluno.Name = "cb_salvarAluno";
            this.cb_salvarAluno.Size = new System.Drawing.Size(92, 19);
            this.cb_salvarAluno.TabIndex = 1;
            this.cb_salvarAluno.Text = "Salvar Aluno";
            this.cb_salvarAluno.UseVisualStyleBackColor = true;
            // 
            // cb_novoAluno
            // 
            this.cb_novoAluno.AutoSize = true;
            this.cb_novoAluno.Location = new System.Drawing.Point(6, 6);
            this.cb_novoAluno.Name = "cb_novoAluno";
            this.cb_novoAluno.Size = new System.Drawing.Size(90, 19);
            this.cb_novoAluno.TabIndex = 0;
            this.cb_novoAluno.Text = "Novo Aluno";
            this.cb_novoAluno.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cb_liberarGiro);
            this.tabPage2.Controls.Add(this.cb_liberarAluno);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(277, 239);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Liberação";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cb_liberarGiro
            // 
            this.cb_liberarGiro.AutoSize = true;
            this.cb_liberarGiro.Location = new System.Drawing.Point(6, 31);
            this.cb_liberarGiro.Name = "cb_liberarGiro";
            this.cb_liberarGiro.Size = new System.Drawing.Size(87, 19);
            this.cb_liberarGiro.TabIndex = 3;
            this.cb_liberarGiro.Text = "Liberar Giro";
            this.cb_liberarGiro.UseVisualStyleBackColor = true;
            // 
            // cb_liberarAluno
            // 
            this.cb_liberarAluno.AutoSize = true;
            this.cb_liberarAluno.Location = new System.Drawing.Point(6, 6);
            this.cb_liberarAluno.Name = "cb_liberarAluno";
            this.cb_liberarAluno.Size = new System.Drawing.Size(97, 19);
            this.cb_liberarAluno.TabIndex = 2;
            this.cb_liberarAluno.Text = "Liberar Aluno";
            this.cb_liberarAluno.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.cb_excluirFaixa);
            this.tabPage3.Controls.Add(this.cb_editarFaixa);
            this.tabPage3.Controls.Add(this.cb_salvarFaixa);
            this.tabPage3.Controls.Add(this.cb_novaFaixa);
            this.tabPage3.Controls.Add(this.cb_excluirHorario);
            this.tabPage3.Controls.Add(this.cb_editarHorario);
            this.tabPage3.Controls.Add(this.cb_salvarHorario);
            this.tabPage3.Controls.Add(this.cb_novoHorario);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(277, 239);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Horários";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // cb_excluirFaixa
            // 
            this.cb_excluirFaixa.AutoSize = true;
            this.cb_excluirFaixa.Location = new System.Drawing.Point(135, 81);
            this.cb_excluirFaixa.Name = "cb_excluirFaixa";
            this.cb_excluirFaixa.Size = new System.Drawing.Size(91, 19);
            this.cb_excluirFaixa.TabIndex = 12;
            this.cb_excluirFaixa.Text = "Excluir Faixa";
            this.cb_excluirFaixa.UseVisualStyleBackColor = true;
            // 
            // cb_editarFaixa
            // 
            this.cb_editarFaixa.AutoSize = true;
            this.cb_editarFaixa.Location = new System.Drawing.Point(135, 56);
            this.cb_editarFaixa.Name = "cb_editarFaixa";
            this.cb_editarFaixa.Size = new System.Drawing.Size(86, 19);
            this.cb_editarFaixa.TabIndex = 11;
            this.cb_editarFaixa.Text = "Editar Faixa";
            this.cb_editarFaixa.UseVisualStyleBackColor = true;
            // 
            // cb_salvarFaixa
            // 
            this.cb_salvarFaixa.AutoSize = true;
            this.cb_salvarFaixa.Location = new System.Drawing.Point(135, 31);
            this.cb_salvarFaixa.Name = "cb_salvarFaixa";
            this.cb_salvarFaixa.Size = new System.Drawing.Size(87, 19);
            this.cb_salvarFaixa.TabIndex = 10;
            this.cb_salvarFaixa.Text = "Salvar Faixa";
            this.cb_salvarFaixa.UseVisualStyleBackColor = true;
            // 
            // cb_novaFaixa
            // 
            this.cb_novaFaixa.AutoSize = true;
            this.cb_novaFaixa.Location = new System.Drawing.Point(135, 6);
            this.cb_novaFaixa.Name = "cb_novaFaixa";
            this.cb_novaFaixa.Size = new System.Drawing.Size(84, 19);
            this.cb_novaFaixa.TabIndex = 9;
            this.cb_novaFaixa.Text = "Nova Faixa";
            this.cb_novaFaixa.UseVisualStyleBackColor = true;
            // 
            // cb_excluirHorario
            // 
            this.cb_excluirHorario.AutoSize = true;
            this.cb_excluirHorario.Location = new System.Drawing.Point(6, 81);
            this.cb_excluirHorario.Name = "cb_excluirHorario";
            this.cb_excluirHorario.Size = new System.Drawing.Size(104, 19);
            this.cb_excluirHorario.TabIndex = 8;
            this.cb_excluirHorario.Text = "Excluir Horário";
            this.cb_excluirHorario.UseVisualStyleBackColor = true;
            // 
            // cb_editarHorario
            // 
            this.cb_editarHorario.AutoSize = true;
            this.cb_editarHorario.Location = new System.Drawing.Point(6, 56);
            this.cb_editarHorario.Name = "cb_editarHorario";
            this.cb_editarHorario.Size = new System.Drawing.Size(99, 19);
            this.cb_editarHorario.TabIndex = 7;
            this.cb_editarHorario.Text = "Editar Horário";
            this.cb_editarHorario.UseVisualStyleBackColor = true;
            // 
            // cb_salvarHorario
            // 
            this.cb_salvarHorario.AutoSize = true;
            this.cb_salvarHorario.Location = new System.Drawing.Point(6, 31);
            this.cb_salvarHorario.Name = "cb_salvarHorario";
            this.cb_salvarHorario.Size = new System.Drawing.Size(100, 19);
            this.cb_salvarHorario.TabIndex = 6;
            this.cb_salvarHorario.Text = "Salvar Horário";
            this.cb_salvarHorario.UseVisualStyleBackColor = true;
            // 
            // cb_novoHorario
            // 
            this.cb_novoHorario.AutoSize = true;
            this.cb_novoHorario.Location = new System.Drawing.Point(6, 6);
            this.cb_novoHorario.Name = "cb_novoHorario";
            this.cb_novoHorario.Size = new System.Drawing.Size(98, 19);
            this.cb_novoHorario.TabIndex = 5;
            this.cb_novoHorario.Text = "Novo Horário";
            this.cb_novoHorario.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.cb_empresa);
            this.tabPage4.Controls.Add(this.cb_cadastroAlunos);
            this.tabPage4.Controls.Add(this.cb_configGerais);
            this.tabPage4.Controls.Add(this.cb_liberacaoGiro);
            this.tabPage4.Controls.Add(this.cb_equipamentos);
            this.tabPage4.Controls.Add(this.cb_usuariosSistema);
            this.tabPage4.Controls.Add(this.cb_relatorioFrequencia);
            this.tabPage4.Controls.Add(this.cb_horarios);
            this.tabPage4.Controls.Add(this.cb_relatorioAcessos);
            this.tabPage4.Controls.Add(this.cb_relatorioMensalidades);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabPage4.Size = new System.Drawing.Size(277, 239);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Páginas";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // cb_empresa
            // 
            this.cb_empresa.AutoSize = true;
            this.cb_empresa.Location = new System.Drawing.Point(6, 6);
            this.cb_empresa.Name = "cb_empresa";
            this.cb_empresa.Size = new System.Drawing.Size(71, 19);
            this.cb_empresa.TabIndex = 54;
            this.cb_empresa.Text = "Empresa";
            this.cb_empresa.UseVisualStyleBackColor = true;
            // 
            // cb_cadastroAlunos
            // 
            this.cb_cadastroAlunos.AutoSize = true;
            this.cb_cadastroAlunos.Location = new System.Drawing.Point(6, 31);
            this.cb_cadastroAlunos.Name = "cb_cadastroAlunos";
            this.cb_cadastroAlunos.Size = new System.Drawing.Size(129, 19);
            this.cb_cadastroAlunos.TabIndex = 53;
            this.cb_cadastroAlunos.Text = "Cadastro de Alunos";
            this.cb_cadastroAlunos.UseVisualStyleBackColor = true;
            // 
            // cb_configGerais
            // 
            this.cb_configGerais.AutoSize = true;
            this.cb_configGerais.Location = new System.Drawing.Point(169, 6);
            this.cb_configGerais.Name = "cb_configGerais";
            this.cb_configGerais.Size = new System.Drawing.Size(100, 19);
            this.cb_configGerais.TabIndex = 10;
            this.cb_configGerais.Text = "Config. Gerais";
            this.cb_configGerais.UseVisualStyleBackColor = true;
            // 
            // cb_liberacaoGiro
            // 
            this.cb_liberacaoGiro.AutoSize = true;
            this.cb_liberacaoGiro.Location = new System.Drawing.Point(6, 56);
            this.cb_liberacaoGiro.Name = "cb_liberacaoGiro";
            this.cb_liberacaoGiro.Size = new System.Drawing.Size(118, 19);
            this.cb_liberacaoGiro.TabIndex = 1;
            this.cb_liberacaoGiro.Text = "Liberação de Giro";
            this.cb_liberacaoGiro.UseVisualStyleBackColor = true;
            // 
            // cb_equipamentos
            // 
            this.cb_equipamentos.AutoSize = true;
            this.cb_equipamentos.Location = new System.Drawing.Point(6, 206);
            this.cb_equipamentos.Name = "cb_equipamentos";
            this.cb_equipamentos.Size = new System.Drawing.Size(102, 19);
            this.cb_equipamentos.TabIndex = 9;
            this.cb_equipamentos.Text = "Equipamentos";
            this.cb_equipamentos.UseVisualStyleBackColor = true;
            // 
            // cb_usuariosSistema
            // 
            this.cb_usuariosSistema.AutoSize = true;
            this.cb_usuariosSistema.Location = new System.Drawing.Point(6, 181);
            this.cb_usuariosSistema.Name = "cb_usuariosSistema";
            this.cb_usuariosSistema.Size = new System.Drawing.Size(132, 19);
            this.cb_usuariosSistema.TabIndex = 8;
            this.cb_usuariosSistema.Text = "Usuários do Sistema";
            this.cb_usuariosSistema.UseVisualStyleBackColor = true;
            // 
            // cb_relatorioFrequencia
            // 
            this.cb_relatorioFrequencia.AutoSize = true;
            this.cb_relatorioFrequencia.Location = new System.Drawing.Point(6, 156);
            this.cb_relatorioFrequencia.Name = "cb_relatorioFrequencia";
            this.cb_relatorioFrequencia.Size = new System.Drawing.Size(150, 19);
            this.cb_relatorioFrequencia.TabIndex = 7;
            this.cb_relatorioFrequencia.Text = "Relatório de Frequência";
            this.cb_relatorioFrequencia.UseVisualStyleBackColor = true;
            // 
            // cb_horarios
            // 
            this.cb_horarios.AutoSize = true;
            this.cb_horarios.Location = new System.Drawing.Point(6, 81);
            this.cb_horarios.Name = "cb_horarios";
            this.cb_horarios.Size = new System.Drawing.Size(71, 19);
            this.cb_horarios.TabIndex = 4;
            this.cb_horarios.Text = "Horários";
            this.cb_horarios.UseVisualStyleBackColor = true;
            // 
            // cb_relatorioAcessos
            // 
            this.cb_relatorioAcessos.AutoSize = true;
            this.cb_relatorioAcessos.Location = new System.Drawing.Point(6, 131);
            this.cb_relatorioAcessos.Name = "cb_relatorioAcessos";
            this.cb_relatorioAcessos.Size = new System.Drawing.Size(134, 19);
            this.cb_relatorioAcessos.TabIndex = 6;
            this.cb_relatorioAcessos.Text = "Relatório de Acessos";
            this.cb_relatorioAcessos.UseVisualStyleBackColor = true;
            // 
            // cb_relatorioMensalidades
            // 
            this.cb_relatorioMensalidades.AutoSize = true;
            this.cb_relatorioMensalidades.Location = new System.Drawing.Point(6, 106);
            this.cb_relatorioMensalidades.Name = "cb_relatorioMensalidades";
            this.cb_relatorioMensalidades.Size = new System.Drawing.Size(164, 19);
            this.cb_relatorioMensalidades.TabIndex = 5;
            this.cb_relatorioMensalidades.Text = "Relatório de Mensalidades";
            this.cb_relatorioMensalidades.UseVisualStyleBackColor = true;
            // 
            // F_UsuariosSistema
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 456);
            this.Controls.Add(this.tab_permissoes);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Nivel);
            this.Controls.Add(this.ConfirmarSenha);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Senha);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Usuario);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_UsuariosSistema";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Usuários do Sistema";
            this.Load += new System.EventHandler(this.F_UsuariosSistema_Load);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tab_permissoes.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Usuario;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Senha;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ConfirmarSenha;
        private System.Windows.Forms.ComboBox Nivel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_salvar;
        private System.Windows.Forms.Button btn_cancelar;
        private System.Windows.Forms.Button btn_excluir;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabControl tab_permissoes;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.CheckBox cb_cadastroRemoto;
        private System.Windows.Forms.CheckBox cb_adicionarFoto;
        private System.Windows.Forms.CheckBox cb_enviarFoto;
        private System.Windows.Forms.CheckBox cb_recibos;
        private System.Windows.Forms.CheckBox cb_renovacao;
        private System.Windows.Forms.CheckBox cb_excluirAluno;
        private System.Windows.Forms.CheckBox cb_editarAluno;
        private System.Windows.Forms.CheckBox cb_salvarAluno;
        private System.Windows.Forms.CheckBox cb_novoAluno;
        private System.Windows.Forms.CheckBox cb_liberarGiro;
        private System.Windows.Forms.CheckBox cb_liberarAluno;
        private System.Windows.Forms.CheckBox cb_liberacaoGiro;
        private System.Windows.Forms.CheckBox cb_editarHorario;
        private System.Windows.Forms.CheckBox cb_salvarHorario;
        private System.Windows.Forms.CheckBox cb_novoHorario;
        private System.Windows.Forms.CheckBox cb_horarios;
        private System.Windows.Forms.CheckBox cb_excluirHorario;
        private System.Windows.Forms.CheckBox cb_configGerais;
        private System.Windows.Forms.CheckBox cb_equipamentos;
        private System.Windows.Forms.CheckBox cb_usuariosSistema;
        private System.Windows.Forms.CheckBox cb_relatorioFrequencia;
        private System.Windows.Forms.CheckBox cb_relatorioAcessos;
        private System.Windows.Forms.CheckBox cb_relatorioMensalidades;
        private System.Windows.Forms.CheckBox cb_cadastroAlunos;
        private System.Windows.Forms.CheckBox cb_enviarAluno;
        private System.Windows.Forms.CheckBox cb_empresa;
        private System.Windows.Forms.CheckBox cb_enviarTodos;
        private System.Windows.Forms.CheckBox cb_webcam;
        private System.Windows.Forms.CheckBox cb_novaFaixa;
        private System.Windows.Forms.CheckBox cb_excluirFaixa;
        private System.Windows.Forms.CheckBox cb_editarFaixa;
        private System.Windows.Forms.CheckBox cb_salvarFaixa;
    }
}
