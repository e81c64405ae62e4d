namespace VelvoDor.UserControls
{
    partial class relatorioAcessos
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btn_periodoSelecionado = new System.Windows.Forms.Button();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.tb_IDinicial = new System.Windows.Forms.TextBox();
            this.cb_gravaIDinicial = new System.Windows.Forms.CheckBox();
            this.btn_gravaInicial = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.barraDeProgresso = new System.Windows.Forms.ProgressBar();
            this.tb_logEnvio = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_liberado = new System.Windows.Forms.CheckBox();
            this.cb_bloqueado = new System.Windows.Forms.CheckBox();
            this.cb_offline = new System.Windows.Forms.CheckBox();
            this.btn_gerarPDF = new System.Windows.Forms.Button();
            this.cb_equipamento = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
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
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.dataGridView1.Location = new System.Drawing.Point(10, 87);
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
            this.dataGridView1.Size = new System.Drawing.Size(670, 567);
            this.dataGridView1.TabIndex = 49;
            // 
            // btn_periodoSelecionado
            // 
            this.btn_periodoSelecionado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_periodoSelecionado.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_periodoSelecionado.Location = new System.Drawing.Point(700, 40);
            this.btn_periodoSelecionado.Name = "btn_periodoSelecionado";
            this.btn_periodoSelecionado.Size = new System.Drawing.Size(399, 42);
            this.btn_periodoSelecionado.TabIndex = 54;
            this.btn_periodoSelecionado.Text = "Receber acessos";
            this.btn_periodoSelecionado.UseVisualStyleBackColor = true;
            this.btn_periodoSelecionado.Click += new System.EventHandler(this.btn_periodoSelecionado_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(241, 14);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(140, 23);
            this.dateTimePicker2.TabIndex = 52;
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label3.Location = new System.Drawing.Point(210, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 15);
            this.label3.TabIndex = 51;
            this.label3.Text = "Até";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(64, 14);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(140, 23);
            this.dateTimePicker1.TabIndex = 50;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged_1);
            // 
            // tb_IDinicial
            // 
            this.tb_IDinicial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_IDinicial.Location = new System.Drawing.Point(833, 14);
            this.tb_IDinicial.Name = "tb_IDinicial";
            this.tb_IDinicial.Size = new System.Drawing.Size(130, 23);
            this.tb_IDinicial.TabIndex = 57;
            this.tb_IDinicial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_IDinicial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_IDinicial_KeyPress);
            // 
            // cb_gravaIDinicial
            // 
            this.cb_gravaIDinicial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_gravaIDinicial.AutoSize = true;
            this.cb_gravaIDinicial.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.cb_gravaIDinicial.Location = new System.Drawing.Point(700, 16);
            this.cb_gravaIDinicial.Name = "cb_gravaIDinicial";
            this.cb_gravaIDinicial.Size = new System.Drawing.Size(127, 19);
            this.cb_gravaIDinicial.TabIndex = 60;
            this.cb_gravaIDinicial.Text = "ID inicial da coleta:";
            this.cb_gravaIDinicial.UseVisualStyleBackColor = true;
            this.cb_gravaIDinicial.CheckedChanged += new System.EventHandler(this.cb_gravaIDinicial_CheckedChanged);
            // 
            // btn_gravaInicial
            // 
            this.btn_gravaInicial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_gravaInicial.BackColor = System.Drawing.SystemColors.Control;
            this.btn_gravaInicial.FlatAppearance.BorderSize = 0;
            this.btn_gravaInicial.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_gravaInicial.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_gravaInicial.Location = new System.Drawing.Point(969, 14);
            this.btn_gravaInicial.Name = "btn_gravaInicial";
            this.btn_gravaInicial.Size = new System.Drawing.Size(130, 23);
            this.btn_gravaInicial.TabIndex = 61;
            this.btn_gravaInicial.Text = "Gravar ID inicial";
            this.btn_gravaInicial.UseVisualStyleBackColor = false;
            this.btn_gravaInicial.Click += new System.EventHandler(this.btn_gravaInicial_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView2.ColumnHeadersHeight = 30;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cb_equipamento});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.Location = new System.Drawing.Point(700, 87);
            this.dataGridView2.Margin = new System.Windows.Forms.Padding(10, 3, 10, 10);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.Height = 30;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.ShowEditingIcon = false;
            this.dataGridView2.Size = new System.Drawing.Size(399, 350);
            this.dataGridView2.TabIndex = 62;
            // 
            // barraDeProgresso
            // 
            this.barraDeProgresso.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barraDeProgresso.Location = new System.Drawing.Point(0, 667);
            this.barraDeProgresso.Name = "barraDeProgresso";
            this.barraDeProgresso.Size = new System.Drawing.Size(1109, 20);
            this.barraDeProgresso.TabIndex = 63;
            // 
            // tb_logEnvio
            // 
            this.tb_logEnvio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_logEnvio.BackColor = System.Drawing.Color.FromArgb(29, 33, 37);
            this.tb_logEnvio.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_logEnvio.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.tb_logEnvio.ForeColor = System.Drawing.Color.White;
            this.tb_logEnvio.Location = new System.Drawing.Point(700, 450);
            this.tb_logEnvio.Name = "tb_logEnvio";
            this.tb_logEnvio.Size = new System.Drawing.Size(399, 204);
            this.tb_logEnvio.TabIndex = 64;
            this.tb_logEnvio.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(10, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 15);
            this.label1.TabIndex = 65;
            this.label1.Text = "Período:";
            // 
            // cb_liberado
            // 
            this.cb_liberado.AutoSize = true;
            this.cb_liberado.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.cb_liberado.Location = new System.Drawing.Point(398, 17);
            this.cb_liberado.Name = "cb_liberado";
            this.cb_liberado.Size = new System.Drawing.Size(72, 19);
            this.cb_liberado.TabIndex = 66;
            this.cb_liberado.Text = "Liberado";
            this.cb_liberado.UseVisualStyleBackColor = true;
            this.cb_liberado.CheckedChanged += new System.EventHandler(this.cb_liberado_CheckedChanged);
            // 
            // cb_bloqueado
            // 
            this.cb_bloqueado.AutoSize = true;
            this.cb_bloqueado.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.cb_bloqueado.Location = new System.Drawing.Point(398, 42);
            this.cb_bloqueado.Name = "cb_bloqueado";
            this.cb_bloqueado.Size = new System.Drawing.Size(83, 19);
            this.cb_bloqueado.TabIndex = 67;
            this.cb_bloqueado.Text = "Bloqueado";
            this.cb_bloqueado.UseVisualStyleBackColor = true;
            this.cb_bloqueado.CheckedChanged += new System.EventHandler(this.cb_bloqueado_CheckedChanged);
            // 
            // cb_offline
            // 
            this.cb_offline.AutoSize = true;
            this.cb_offline.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.cb_offline.Location = new System.Drawing.Point(499, 18);
            this.cb_offline.Name = "cb_offline";
            this.cb_offline.Size = new System.Drawing.Size(62, 19);
            this.cb_offline.TabIndex = 68;
            this.cb_offline.Text = "Offline";
            this.cb_offline.UseVisualStyleBackColor = true;
            this.cb_offline.CheckedChanged += new System.EventHandler(this.cb_offline_CheckedChanged);
            // 
            // btn_gerarPDF
            // 
            this.btn_gerarPDF.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_gerarPDF.Location = new System.Drawing.Point(10, 40);
            this.btn_gerarPDF.Name = "btn_gerarPDF";
            this.btn_gerarPDF.Size = new System.Drawing.Size(371, 42);
            this.btn_gerarPDF.TabIndex = 69;
            this.btn_gerarPDF.Text = "Gerar PDF";
            this.btn_gerarPDF.UseVisualStyleBackColor = true;
            this.btn_gerarPDF.Click += new System.EventHandler(this.btn_gerarPDF_Click);
            // 
            // cb_equipamento
            // 
            this.cb_equipamento.HeaderText = "Receber";
            this.cb_equipamento.Name = "cb_equipamento";
            // 
            // relatorioAcessos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_gerarPDF);
            this.Controls.Add(this.cb_offline);
            this.Controls.Add(this.cb_bloqueado);
            this.Controls.Add(this.cb_liberado);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_logEnvio);
            this.Controls.Add(this.barraDeProgresso);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.btn_gravaInicial);
            this.Controls.Add(this.cb_gravaIDinicial);
            this.Controls.Add(this.tb_IDinicial);
            this.Controls.Add(this.btn_periodoSelecionado);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "relatorioAcessos";
            this.Size = new System.Drawing.Size(1109, 687);
            this.Load += new System.EventHandler(this.relatorioAcessos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btn_periodoSelecionado;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.TextBox tb_IDinicial;
        private System.Windows.Forms.CheckBox cb_gravaIDinicial;
        private System.Windows.Forms.Button btn_gravaInicial;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.ProgressBar barraDeProgresso;
        private System.Windows.Forms.RichTextBox tb_logEnvio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cb_liberado;
        private System.Windows.Forms.CheckBox cb_bloqueado;
        private System.Windows.Forms.CheckBox cb_offline;
        private System.Windows.Forms.Button btn_gerarPDF;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cb_equipamento;
    }
}
