namespace Acesso_Jallevo.UserControls
{
    partial class horarios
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
            this.gb_horarios = new System.Windows.Forms.GroupBox();
            this.gb_faixas = new System.Windows.Forms.GroupBox();
            this.dgv_horarios = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_idHorario = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_nomeHorario = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_novoHorario = new System.Windows.Forms.Button();
            this.btn_salvarHorario = new System.Windows.Forms.Button();
            this.btn_editarHorario = new System.Windows.Forms.Button();
            this.btn_excluirHorario = new System.Windows.Forms.Button();
            this.dgv_faixas = new System.Windows.Forms.DataGridView();
            this.gb_faixa = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp_inicio = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtp_final = new System.Windows.Forms.DateTimePicker();
            this.cb_segunda = new System.Windows.Forms.CheckBox();
            this.cb_terca = new System.Windows.Forms.CheckBox();
            this.cb_quarta = new System.Windows.Forms.CheckBox();
            this.cb_quinta = new System.Windows.Forms.CheckBox();
            this.cb_sexta = new System.Windows.Forms.CheckBox();
            this.cb_sabado = new System.Windows.Forms.CheckBox();
            this.cb_domingo = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_novaFaixa = new System.Windows.Forms.Button();
            this.btn_salvarFaixa = new System.Windows.Forms.Button();
            this.btn_editarFaixa = new System.Windows.Forms.Button();
            this.btn_excluirFaixa = new System.Windows.Forms.Button();
            this.gb_horarios.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gb_faixas.SuspendLayout();
            this.gb_faixa.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_horarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_faixas)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_horarios
            // 
            this.gb_horarios.Controls.Add(this.dgv_horarios);
            this.gb_horarios.Controls.Add(this.label1);
            this.gb_horarios.Controls.Add(this.tb_idHorario);
            this.gb_horarios.Controls.Add(this.label2);
            this.gb_horarios.Controls.Add(this.tb_nomeHorario);
            this.gb_horarios.Controls.Add(this.panel1);
            this.gb_horarios.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.gb_horarios.Location = new System.Drawing.Point(20, 10);
            this.gb_horarios.Name = "gb_horarios";
            this.gb_horarios.Size = new System.Drawing.Size(430, 440);
            this.gb_horarios.TabIndex = 23;
            this.gb_horarios.TabStop = false;
            this.gb_horarios.Text = "Horários";
            // 
            // gb_faixas
            // 
            this.gb_faixas.Controls.Add(this.dgv_faixas);
            this.gb_faixas.Controls.Add(this.gb_faixa);
            this.gb_faixas.Controls.Add(this.panel2);
            this.gb_faixas.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.gb_faixas.Location = new System.Drawing.Point(470, 10);
            this.gb_faixas.Name = "gb_faixas";
            this.gb_faixas.Size = new System.Drawing.Size(530, 440);
            this.gb_faixas.TabIndex = 24;
            this.gb_faixas.TabStop = false;
            this.gb_faixas.Text = "Faixas de horário";
            // 
            // dgv_horarios
            // 
            this.dgv_horarios.AllowUserToAddRows = false;
            this.dgv_horarios.AllowUserToDeleteRows = false;
            this.dgv_horarios.AllowUserToResizeRows = false;
            this.dgv_horarios.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_horarios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_horarios.Location = new System.Drawing.Point(10, 25);
            this.dgv_horarios.MultiSelect = false;
            this.dgv_horarios.Name = "dgv_horarios";
            this.dgv_horarios.ReadOnly = true;
            this.dgv_horarios.RowHeadersVisible = false;
            this.dgv_horarios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_horarios.Size = new System.Drawing.Size(410, 260);
            this.dgv_horarios.TabIndex = 25;
            this.dgv_horarios.TabStop = false;
            this.dgv_horarios.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_horarios_CellClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(10, 295);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "ID:";
            // 
            // tb_idHorario
            // 
            this.tb_idHorario.ReadOnly = true;
            this.tb_idHorario.TabStop = false;
            this.tb_idHorario.Location = new System.Drawing.Point(10, 313);
            this.tb_idHorario.Name = "tb_idHorario";
            this.tb_idHorario.Size = new System.Drawing.Size(60, 23);
            this.tb_idHorario.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label2.Location = new System.Drawing.Point(80, 295);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Nome do horário:";
            // 
            // tb_nomeHorario
            // 
            this.tb_nomeHorario.Location = new System.Drawing.Point(80, 313);
            this.tb_nomeHorario.Name = "tb_nomeHorario";
            this.tb_nomeHorario.Size = new System.Drawing.Size(340, 23);
            this.tb_nomeHorario.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            this.panel1.Controls.Add(this.btn_novoHorario);
            this.panel1.Controls.Add(this.btn_salvarHorario);
            this.panel1.Controls.Add(this.btn_editarHorario);
            this.panel1.Controls.Add(this.btn_excluirHorario);
            this.panel1.Location = new System.Drawing.Point(10, 385);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(410, 40);
            this.panel1.TabIndex = 26;
            // 
            // btn_novoHorario
            // 
            this.btn_novoHorario.FlatAppearance.BorderSize = 0;
            this.btn_novoHorario.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_novoHorario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_novoHorario.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_novoHorario.ForeColor = System.Drawing.Color.White;
            this.btn_novoHorario.Location = new System.Drawing.Point(0, 0);
            this.btn_novoHorario.Name = "btn_novoHorario";
            this.btn_novoHorario.Size = new System.Drawing.Size(100, 40);
            this.btn_novoHorario.TabIndex = 4;
            this.btn_novoHorario.Text = "Novo";
            this.btn_novoHorario.UseVisualStyleBackColor = true;
            this.btn_novoHorario.Click += new System.EventHandler(this.btn_novoHorario_Click);
            // 
            // btn_salvarHorario
            // 
            this.btn_salvarHorario.FlatAppearance.BorderSize = 0;
            this.btn_salvarHorario.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_salvarHorario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_salvarHorario.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_salvarHorario.ForeColor = System.Drawing.Color.White;
            this.btn_salvarHorario.Location = new System.Drawing.Point(103, 0);
            this.btn_salvarHorario.Name = "btn_salvarHorario";
            this.btn_salvarHorario.Size = new System.Drawing.Size(100, 40);
            this.btn_salvarHorario.TabIndex = 5;
            this.btn_salvarHorario.Text = "Salvar";
            this.btn_salvarHorario.UseVisualStyleBackColor = true;
            this.btn_salvarHorario.Click += new System.EventHandler(this.btn_salvarHorario_Click);
            // 
            // btn_editarHorario
            // 
            this.btn_editarHorario.FlatAppearance.BorderSize = 0;
            this.btn_editarHorario.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_editarHorario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_editarHorario.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_editarHorario.ForeColor = System.Drawing.Color.White;
            this.btn_editarHorario.Location = new System.Drawing.Point(206, 0);
            this.btn_editarHorario.Name = "btn_editarHorario";
            this.btn_editarHorario.Size = new System.Drawing.Size(100, 40);
            this.btn_editarHorario.TabIndex = 6;
            this.btn_editarHorario.Text = "Editar";
            this.btn_editarHorario.UseVisualStyleBackColor = true;
            this.btn_editarHorario.Click += new System.EventHandler(this.btn_editarHorario_Click);
            // 
            // btn_excluirHorario
            // 
            this.btn_excluirHorario.FlatAppearance.BorderSize = 0;
            this.btn_excluirHorario.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_excluirHorario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_excluirHorario.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_excluirHorario.ForeColor = System.Drawing.Color.White;
            this.btn_excluirHorario.Location = new System.Drawing.Point(309, 0);
            this.btn_excluirHorario.Name = "btn_excluirHorario";
            this.btn_excluirHorario.Size = new System.Drawing.Size(100, 40);
            this.btn_excluirHorario.TabIndex = 7;
            this.btn_excluirHorario.Text = "Excluir";
            this.btn_excluirHorario.UseVisualStyleBackColor = true;
            this.btn_excluirHorario.Click += new System.EventHandler(this.btn_excluirHorario_Click);
            // 
            // dgv_faixas
            // 
            this.dgv_faixas.AllowUserToAddRows = false;
            this.dgv_faixas.AllowUserToDeleteRows = false;
            this.dgv_faixas.AllowUserToResizeRows = false;
            this.dgv_faixas.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_faixas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_faixas.Location = new System.Drawing.Point(10, 25);
            this.dgv_faixas.MultiSelect = false;
            this.dgv_faixas.Name = "dgv_faixas";
            this.dgv_faixas.ReadOnly = true;
            this.dgv_faixas.RowHeadersVisible = false;
            this.dgv_faixas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_faixas.Size = new System.Drawing.Size(510, 230);
            this.dgv_faixas.TabIndex = 27;
            this.dgv_faixas.TabStop = false;
            this.dgv_faixas.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_faixas_CellClick);
            // 
            // gb_faixa
            // 
            this.gb_faixa.Controls.Add(this.label3);
            this.gb_faixa.Controls.Add(this.dtp_inicio);
            this.gb_faixa.Controls.Add(this.label4);
            this.gb_faixa.Controls.Add(this.dtp_final);
            this.gb_faixa.Controls.Add(this.cb_segunda);
            this.gb_faixa.Controls.Add(this.cb_terca);
            this.gb_faixa.Controls.Add(this.cb_quarta);
            this.gb_faixa.Controls.Add(this.cb_quinta);
            this.gb_faixa.Controls.Add(this.cb_sexta);
            this.gb_faixa.Controls.Add(this.cb_sabado);
            this.gb_faixa.Controls.Add(this.cb_domingo);
            this.gb_faixa.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.gb_faixa.Location = new System.Drawing.Point(10, 262);
            this.gb_faixa.Name = "gb_faixa";
            this.gb_faixa.Size = new System.Drawing.Size(510, 115);
            this.gb_faixa.TabIndex = 28;
            this.gb_faixa.TabStop = false;
            this.gb_faixa.Text = "Faixa";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label3.Location = new System.Drawing.Point(10, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 15);
            this.label3.TabIndex = 8;
            this.label3.Text = "Início:";
            // 
            // dtp_inicio
            // 
            this.dtp_inicio.CustomFormat = "HH:mm";
            this.dtp_inicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_inicio.Location = new System.Drawing.Point(10, 43);
            this.dtp_inicio.Name = "dtp_inicio";
            this.dtp_inicio.ShowUpDown = true;
            this.dtp_inicio.Size = new System.Drawing.Size(80, 23);
            this.dtp_inicio.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label4.Location = new System.Drawing.Point(100, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 15);
            this.label4.TabIndex = 10;
            this.label4.Text = "Final:";
            // 
            // dtp_final
            // 
            this.dtp_final.CustomFormat = "HH:mm";
            this.dtp_final.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_final.Location = new System.Drawing.Point(100, 43);
            this.dtp_final.Name = "dtp_final";
            this.dtp_final.ShowUpDown = true;
            this.dtp_final.Size = new System.Drawing.Size(80, 23);
            this.dtp_final.TabIndex = 11;
            // 
            // cb_segunda
            // 
            this.cb_segunda.AutoSize = true;
            this.cb_segunda.Location = new System.Drawing.Point(10, 80);
            this.cb_segunda.Name = "cb_segunda";
            this.cb_segunda.Size = new System.Drawing.Size(46, 19);
            this.cb_segunda.TabIndex = 12;
            this.cb_segunda.Text = "Seg";
            this.cb_segunda.UseVisualStyleBackColor = true;
            // 
            // cb_terca
            // 
            this.cb_terca.AutoSize = true;
            this.cb_terca.Location = new System.Drawing.Point(80, 80);
            this.cb_terca.Name = "cb_terca";
            this.cb_terca.Size = new System.Drawing.Size(46, 19);
            this.cb_terca.TabIndex = 13;
            this.cb_terca.Text = "Ter";
            this.cb_terca.UseVisualStyleBackColor = true;
            // 
            // cb_quarta
            // 
            this.cb_quarta.AutoSize = true;
            this.cb_quarta.Location = new System.Drawing.Point(150, 80);
            this.cb_quarta.Name = "cb_quarta";
            this.cb_quarta.Size = new System.Drawing.Size(46, 19);
            this.cb_quarta.TabIndex = 14;
            this.cb_quarta.Text = "Qua";
            this.cb_quarta.UseVisualStyleBackColor = true;
            // 
            // cb_quinta
            // 
            this.cb_quinta.AutoSize = true;
            this.cb_quinta.Location = new System.Drawing.Point(220, 80);
            this.cb_quinta.Name = "cb_quinta";
            this.cb_quinta.Size = new System.Drawing.Size(46, 19);
            this.cb_quinta.TabIndex = 15;
            this.cb_quinta.Text = "Qui";
            this.cb_quinta.UseVisualStyleBackColor = true;
            // 
            // cb_sexta
            // 
            this.cb_sexta.AutoSize = true;
            this.cb_sexta.Location = new System.Drawing.Point(290, 80);
            this.cb_sexta.Name = "cb_sexta";
            this.cb_sexta.Size = new System.Drawing.Size(46, 19);
            this.cb_sexta.TabIndex = 16;
            this.cb_sexta.Text = "Sex";
            this.cb_sexta.UseVisualStyleBackColor = true;
            // 
            // cb_sabado
            // 
            this.cb_sabado.AutoSize = true;
            this.cb_sabado.Location = new System.Drawing.Point(360, 80);
            this.cb_sabado.Name = "cb_sabado";
            this.cb_sabado.Size = new System.Drawing.Size(46, 19);
            this.cb_sabado.TabIndex = 17;
            this.cb_sabado.Text = "Sáb";
            this.cb_sabado.UseVisualStyleBackColor = true;
            // 
            // cb_domingo
            // 
            this.cb_domingo.AutoSize = true;
            this.cb_domingo.Location = new System.Drawing.Point(430, 80);
            this.cb_domingo.Name = "cb_domingo";
            this.cb_domingo.Size = new System.Drawing.Size(46, 19);
            this.cb_domingo.TabIndex = 18;
            this.cb_domingo.Text = "Dom";
            this.cb_domingo.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            this.panel2.Controls.Add(this.btn_novaFaixa);
            this.panel2.Controls.Add(this.btn_salvarFaixa);
            this.panel2.Controls.Add(this.btn_editarFaixa);
            this.panel2.Controls.Add(this.btn_excluirFaixa);
            this.panel2.Location = new System.Drawing.Point(10, 385);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(510, 40);
            this.panel2.TabIndex = 29;
            // 
            // btn_novaFaixa
            // 
            this.btn_novaFaixa.FlatAppearance.BorderSize = 0;
            this.btn_novaFaixa.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_novaFaixa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_novaFaixa.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_novaFaixa.ForeColor = System.Drawing.Color.White;
            this.btn_novaFaixa.Location = new System.Drawing.Point(0, 0);
            this.btn_novaFaixa.Name = "btn_novaFaixa";
            this.btn_novaFaixa.Size = new System.Drawing.Size(125, 40);
            this.btn_novaFaixa.TabIndex = 19;
            this.btn_novaFaixa.Text = "Nova";
            this.btn_novaFaixa.UseVisualStyleBackColor = true;
            this.btn_novaFaixa.Click += new System.EventHandler(this.btn_novaFaixa_Click);
            // 
            // btn_salvarFaixa
            // 
            this.btn_salvarFaixa.FlatAppearance.BorderSize = 0;
            this.btn_salvarFaixa.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_salvarFaixa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_salvarFaixa.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_salvarFaixa.ForeColor = System.Drawing.Color.White;
            this.btn_salvarFaixa.Location = new System.Drawing.Point(128, 0);
            this.btn_salvarFaixa.Name = "btn_salvarFaixa";
            this.btn_salvarFaixa.Size = new System.Drawing.Size(125, 40);
            this.btn_salvarFaixa.TabIndex = 20;
            this.btn_salvarFaixa.Text = "Salvar";
            this.btn_salvarFaixa.UseVisualStyleBackColor = true;
            this.btn_salvarFaixa.Click += new System.EventHandler(this.btn_salvarFaixa_Click);
            // 
            // btn_editarFaixa
            // 
            this.btn_editarFaixa.FlatAppearance.BorderSize = 0;
            this.btn_editarFaixa.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_editarFaixa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_editarFaixa.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_editarFaixa.ForeColor = System.Drawing.Color.White;
            this.btn_editarFaixa.Location = new System.Drawing.Point(256, 0);
            this.btn_editarFaixa.Name = "btn_editarFaixa";
            this.btn_editarFaixa.Size = new System.Drawing.Size(125, 40);
            this.btn_editarFaixa.TabIndex = 21;
            this.btn_editarFaixa.Text = "Editar";
            this.btn_editarFaixa.UseVisualStyleBackColor = true;
            this.btn_editarFaixa.Click += new System.EventHandler(this.btn_editarFaixa_Click);
            // 
            // btn_excluirFaixa
            // 
            this.btn_excluirFaixa.FlatAppearance.BorderSize = 0;
            this.btn_excluirFaixa.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_excluirFaixa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_excluirFaixa.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_excluirFaixa.ForeColor = System.Drawing.Color.White;
            this.btn_excluirFaixa.Location = new System.Drawing.Point(384, 0);
            this.btn_excluirFaixa.Name = "btn_excluirFaixa";
            this.btn_excluirFaixa.Size = new System.Drawing.Size(125, 40);
            this.btn_excluirFaixa.TabIndex = 22;
            this.btn_excluirFaixa.Text = "Excluir";
            this.btn_excluirFaixa.UseVisualStyleBackColor = true;
            this.btn_excluirFaixa.Click += new System.EventHandler(this.btn_excluirFaixa_Click);
            // 
            // horarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_faixas);
            this.Controls.Add(this.gb_horarios);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "horarios";
            this.Size = new System.Drawing.Size(1020, 460);
            this.Load += new System.EventHandler(this.horarios_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_horarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_faixas)).EndInit();
            this.gb_horarios.ResumeLayout(false);
            this.gb_horarios.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gb_faixas.ResumeLayout(false);
            this.gb_faixas.PerformLayout();
            this.gb_faixa.ResumeLayout(false);
            this.gb_faixa.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox gb_horarios;
        private System.Windows.Forms.GroupBox gb_faixas;
        private System.Windows.Forms.DataGridView dgv_horarios;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_idHorario;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_nomeHorario;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_novoHorario;
        private System.Windows.Forms.Button btn_salvarHorario;
        private System.Windows.Forms.Button btn_editarHorario;
        private System.Windows.Forms.Button btn_excluirHorario;
        private System.Windows.Forms.DataGridView dgv_faixas;
        private System.Windows.Forms.GroupBox gb_faixa;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtp_inicio;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtp_final;
        private System.Windows.Forms.CheckBox cb_segunda;
        private System.Windows.Forms.CheckBox cb_terca;
        private System.Windows.Forms.CheckBox cb_quarta;
        private System.Windows.Forms.CheckBox cb_quinta;
        private System.Windows.Forms.CheckBox cb_sexta;
        private System.Windows.Forms.CheckBox cb_sabado;
        private System.Windows.Forms.CheckBox cb_domingo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_novaFaixa;
        private System.Windows.Forms.Button btn_salvarFaixa;
        private System.Windows.Forms.Button btn_editarFaixa;
        private System.Windows.Forms.Button btn_excluirFaixa;
    }
}
