namespace VelvoDor.UserControls
{
    partial class relatorioMensalidades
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
            btn_periodoSelecionado = new System.Windows.Forms.Button();
            periodoDE = new System.Windows.Forms.CheckBox();
            dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            label3 = new System.Windows.Forms.Label();
            dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            labelResultado = new System.Windows.Forms.Label();
            btn_imprimirRelatorio = new System.Windows.Forms.Button();
            progressBar = new System.Windows.Forms.ProgressBar();
            cb_emDia = new System.Windows.Forms.CheckBox();
            cb_proximosVencimentos = new System.Windows.Forms.CheckBox();
            cb_vencidos = new System.Windows.Forms.CheckBox();
            btn_config = new System.Windows.Forms.Button();
            cb_formaDePagamento = new System.Windows.Forms.ComboBox();
            lb_formaDePagamento = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            lb_outro = new System.Windows.Forms.Label();
            lb_boleto = new System.Windows.Forms.Label();
            lb_credito = new System.Windows.Forms.Label();
            lb_debito = new System.Windows.Forms.Label();
            lb_pix = new System.Windows.Forms.Label();
            lb_dinheiro = new System.Windows.Forms.Label();
            lb_todas = new System.Windows.Forms.Label();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            tabPage2 = new System.Windows.Forms.TabPage();
            panel3 = new System.Windows.Forms.Panel();
            cartesianChart1 = new LiveCharts.WinForms.CartesianChart();
            pieChart1 = new LiveCharts.WinForms.PieChart();
            tabPage3 = new System.Windows.Forms.TabPage();
            label_diarias = new System.Windows.Forms.Label();
            dataGridView2 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            panel1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            panel3.SuspendLayout();
            tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
            SuspendLayout();
            // 
            // btn_periodoSelecionado
            // 
            btn_periodoSelecionado.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_periodoSelecionado.Location = new System.Drawing.Point(10, 38);
            btn_periodoSelecionado.Name = "btn_periodoSelecionado";
            btn_periodoSelecionado.Size = new System.Drawing.Size(283, 42);
            btn_periodoSelecionado.TabIndex = 18;
            btn_periodoSelecionado.Text = "Gerar relatório do período selecionado";
            btn_periodoSelecionado.UseVisualStyleBackColor = true;
            btn_periodoSelecionado.Click += new System.EventHandler(btn_periodoSelecionado_Click);
            // 
            // periodoDE
            // 
            periodoDE.AutoSize = true;
            periodoDE.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            periodoDE.Location = new System.Drawing.Point(10, 15);
            periodoDE.Name = "periodoDE";
            periodoDE.Size = new System.Drawing.Size(83, 19);
            periodoDE.TabIndex = 17;
            periodoDE.Text = "Período de";
            periodoDE.UseVisualStyleBackColor = true;
            periodoDE.CheckedChanged += new System.EventHandler(periodoDE_CheckedChanged);
            // 
            // dateTimePicker2
            // 
            dateTimePicker2.Location = new System.Drawing.Point(213, 11);
            dateTimePicker2.Name = "dateTimePicker2";
            dateTimePicker2.Size = new System.Drawing.Size(80, 23);
            dateTimePicker2.TabIndex = 16;
            dateTimePicker2.ValueChanged += new System.EventHandler(dateTimePicker2_ValueChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label3.Location = new System.Drawing.Point(182, 17);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(25, 15);
            label3.TabIndex = 15;
            label3.Text = "Até";
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.Location = new System.Drawing.Point(96, 11);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new System.Drawing.Size(80, 23);
            dateTimePicker1.TabIndex = 14;
            dateTimePicker1.ValueChanged += new System.EventHandler(dateTimePicker1_ValueChanged);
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
            dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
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
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.Location = new System.Drawing.Point(3, 3);
            dataGridView1.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            dataGridView1.Name = "dataGridView1";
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
            dataGridView1.Size = new System.Drawing.Size(1256, 470);
            dataGridView1.TabIndex = 48;
            // 
            // labelResultado
            // 
            labelResultado.AutoSize = true;
            labelResultado.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Bold);
            labelResultado.Location = new System.Drawing.Point(712, 17);
            labelResultado.Name = "labelResultado";
            labelResultado.Size = new System.Drawing.Size(293, 45);
            labelResultado.TabIndex = 49;
            labelResultado.Text = "Total Mensalidade";
            // 
            // btn_imprimirRelatorio
            // 
            btn_imprimirRelatorio.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_imprimirRelatorio.Location = new System.Drawing.Point(1134, 11);
            btn_imprimirRelatorio.Name = "btn_imprimirRelatorio";
            btn_imprimirRelatorio.Size = new System.Drawing.Size(70, 70);
            btn_imprimirRelatorio.TabIndex = 50;
            btn_imprimirRelatorio.Text = "Imprimir";
            btn_imprimirRelatorio.UseVisualStyleBackColor = true;
            btn_imprimirRelatorio.Click += new System.EventHandler(btn_imprimirRelatorio_Click);
            // 
            // progressBar
            // 
            progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            progressBar.Location = new System.Drawing.Point(0, 638);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(1290, 20);
            progressBar.TabIndex = 51;
            // 
            // cb_emDia
            // 
            cb_emDia.AutoSize = true;
            cb_emDia.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            cb_emDia.Location = new System.Drawing.Point(312, 11);
            cb_emDia.Name = "cb_emDia";
            cb_emDia.Size = new System.Drawing.Size(62, 19);
            cb_emDia.TabIndex = 52;
            cb_emDia.Text = "Em dia";
            cb_emDia.UseVisualStyleBackColor = true;
            cb_emDia.CheckedChanged += new System.EventHandler(cb_emDia_CheckedChanged);
            // 
            // cb_proximosVencimentos
            // 
            cb_proximosVencimentos.AutoSize = true;
            cb_proximosVencimentos.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            cb_proximosVencimentos.Location = new System.Drawing.Point(312, 36);
            cb_proximosVencimentos.Name = "cb_proximosVencimentos";
            cb_proximosVencimentos.Size = new System.Drawing.Size(159, 19);
            cb_proximosVencimentos.TabIndex = 53;
            cb_proximosVencimentos.Text = "Próximos do vencimento";
            cb_proximosVencimentos.UseVisualStyleBackColor = true;
            cb_proximosVencimentos.CheckedChanged += new System.EventHandler(cb_proximosVencimentos_CheckedChanged);
            // 
            // cb_vencidos
            // 
            cb_vencidos.AutoSize = true;
            cb_vencidos.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            cb_vencidos.Location = new System.Drawing.Point(312, 61);
            cb_vencidos.Name = "cb_vencidos";
            cb_vencidos.Size = new System.Drawing.Size(74, 19);
            cb_vencidos.TabIndex = 54;
            cb_vencidos.Text = "Vencidos";
            cb_vencidos.UseVisualStyleBackColor = true;
            cb_vencidos.CheckedChanged += new System.EventHandler(cb_vencidos_CheckedChanged);
            // 
            // btn_config
            // 
            btn_config.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_config.Location = new System.Drawing.Point(1210, 11);
            btn_config.Name = "btn_config";
            btn_config.Size = new System.Drawing.Size(70, 70);
            btn_config.TabIndex = 55;
            btn_config.Text = "Config";
            btn_config.UseVisualStyleBackColor = true;
            btn_config.Click += new System.EventHandler(btn_config_Click);
            // 
            // cb_formaDePagamento
            // 
            cb_formaDePagamento.FormattingEnabled = true;
            cb_formaDePagamento.Location = new System.Drawing.Point(493, 57);
            cb_formaDePagamento.Name = "cb_formaDePagamento";
            cb_formaDePagamento.Size = new System.Drawing.Size(124, 23);
            cb_formaDePagamento.TabIndex = 57;
            cb_formaDePagamento.TabStop = false;
            cb_formaDePagamento.SelectedIndexChanged += new System.EventHandler(cb_formaDePagamento_SelectedIndexChanged);
            // 
            // lb_formaDePagamento
            // 
            lb_formaDePagamento.AutoSize = true;
            lb_formaDePagamento.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            lb_formaDePagamento.Location = new System.Drawing.Point(493, 37);
            lb_formaDePagamento.Name = "lb_formaDePagamento";
            lb_formaDePagamento.Size = new System.Drawing.Size(124, 15);
            lb_formaDePagamento.TabIndex = 56;
            lb_formaDePagamento.Text = "Forma de pagamento:";
            // 
            // panel1
            // 
            panel1.Controls.Add(lb_outro);
            panel1.Controls.Add(lb_boleto);
            panel1.Controls.Add(lb_credito);
            panel1.Controls.Add(lb_debito);
            panel1.Controls.Add(lb_pix);
            panel1.Controls.Add(lb_dinheiro);
            panel1.Controls.Add(lb_todas);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 598);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1290, 40);
            panel1.TabIndex = 58;
            // 
            // lb_outro
            // 
            lb_outro.AutoSize = true;
            lb_outro.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            lb_outro.Location = new System.Drawing.Point(995, 10);
            lb_outro.Name = "lb_outro";
            lb_outro.Size = new System.Drawing.Size(102, 20);
            lb_outro.TabIndex = 63;
            lb_outro.Text = "Outro: R$0,00";
            // 
            // lb_boleto
            // 
            lb_boleto.AutoSize = true;
            lb_boleto.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            lb_boleto.Location = new System.Drawing.Point(777, 10);
            lb_boleto.Name = "lb_boleto";
            lb_boleto.Size = new System.Drawing.Size(170, 20);
            lb_boleto.TabIndex = 62;
            lb_boleto.Text = "Boleto Bancário: R$0,00";
            // 
            // lb_credito
            // 
            lb_credito.AutoSize = true;
            lb_credito.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            lb_credito.Location = new System.Drawing.Point(617, 10);
            lb_credito.Name = "lb_credito";
            lb_credito.Size = new System.Drawing.Size(112, 20);
            lb_credito.TabIndex = 61;
            lb_credito.Text = "Crédito: R$0,00";
            // 
            // lb_debito
            // 
            lb_debito.AutoSize = true;
            lb_debito.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            lb_debito.Location = new System.Drawing.Point(461, 10);
            lb_debito.Name = "lb_debito";
            lb_debito.Size = new System.Drawing.Size(108, 20);
            lb_debito.TabIndex = 60;
            lb_debito.Text = "Débito: R$0,00";
            // 
            // lb_pix
            // 
            lb_pix.AutoSize = true;
            lb_pix.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            lb_pix.Location = new System.Drawing.Point(329, 10);
            lb_pix.Name = "lb_pix";
            lb_pix.Size = new System.Drawing.Size(84, 20);
            lb_pix.TabIndex = 59;
            lb_pix.Text = "PIX: R$0,00";
            // 
            // lb_dinheiro
            // 
            lb_dinheiro.AutoSize = true;
            lb_dinheiro.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            lb_dinheiro.Location = new System.Drawing.Point(159, 10);
            lb_dinheiro.Name = "lb_dinheiro";
            lb_dinheiro.Size = new System.Drawing.Size(122, 20);
            lb_dinheiro.TabIndex = 58;
            lb_dinheiro.Text = "Dinheiro: R$0,00";
            // 
            // lb_todas
            // 
            lb_todas.AutoSize = true;
            lb_todas.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            lb_todas.Location = new System.Drawing.Point(10, 10);
            lb_todas.Name = "lb_todas";
            lb_todas.Size = new System.Drawing.Size(101, 20);
            lb_todas.TabIndex = 57;
            lb_todas.Text = "Todas: R$0,00";
            // 
            // tabControl1
            // 
            tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            tabControl1.Location = new System.Drawing.Point(10, 86);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(1270, 506);
            tabControl1.TabIndex = 59;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(dataGridView1);
            tabPage1.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            tabPage1.Location = new System.Drawing.Point(4, 26);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(1262, 476);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Relatório em Lista";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(panel3);
            tabPage2.Controls.Add(pieChart1);
            tabPage2.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold);
            tabPage2.Location = new System.Drawing.Point(4, 26);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(1262, 476);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Gráfico";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.Gainsboro;
            panel3.Controls.Add(cartesianChart1);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(3, 3);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(874, 470);
            panel3.TabIndex = 3;
            // 
            // cartesianChart1
            // 
            cartesianChart1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cartesianChart1.BackColor = System.Drawing.Color.WhiteSmoke;
            cartesianChart1.Location = new System.Drawing.Point(3, 3);
            cartesianChart1.Name = "cartesianChart1";
            cartesianChart1.Size = new System.Drawing.Size(868, 464);
            cartesianChart1.TabIndex = 0;
            cartesianChart1.Text = "cartesianChart1";
            // 
            // pieChart1
            // 
            pieChart1.BackColor = System.Drawing.Color.WhiteSmoke;
            pieChart1.Dock = System.Windows.Forms.DockStyle.Right;
            pieChart1.Location = new System.Drawing.Point(877, 3);
            pieChart1.Name = "pieChart1";
            pieChart1.Size = new System.Drawing.Size(382, 470);
            pieChart1.TabIndex = 1;
            pieChart1.Text = "pieChart1";
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(label_diarias);
            tabPage3.Controls.Add(dataGridView2);
            tabPage3.Location = new System.Drawing.Point(4, 26);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new System.Drawing.Size(1262, 476);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Diárias";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // label_diarias
            // 
            label_diarias.AutoSize = true;
            label_diarias.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label_diarias.Location = new System.Drawing.Point(3, 0);
            label_diarias.Name = "label_diarias";
            label_diarias.Size = new System.Drawing.Size(77, 32);
            label_diarias.TabIndex = 75;
            label_diarias.Text = "Total:";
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
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridView2.DefaultCellStyle = dataGridViewCellStyle7;
            dataGridView2.EnableHeadersVisualStyles = false;
            dataGridView2.Location = new System.Drawing.Point(3, 35);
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
            dataGridView2.Size = new System.Drawing.Size(1256, 438);
            dataGridView2.TabIndex = 74;
            // 
            // relatorioMensalidades
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tabControl1);
            Controls.Add(panel1);
            Controls.Add(cb_formaDePagamento);
            Controls.Add(lb_formaDePagamento);
            Controls.Add(btn_config);
            Controls.Add(cb_vencidos);
            Controls.Add(cb_proximosVencimentos);
            Controls.Add(cb_emDia);
            Controls.Add(progressBar);
            Controls.Add(btn_imprimirRelatorio);
            Controls.Add(labelResultado);
            Controls.Add(btn_periodoSelecionado);
            Controls.Add(periodoDE);
            Controls.Add(dateTimePicker2);
            Controls.Add(label3);
            Controls.Add(dateTimePicker1);
            Name = "relatorioMensalidades";
            Size = new System.Drawing.Size(1290, 658);
            Load += new System.EventHandler(relatorios_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.CheckBox cb_ProximosVencimentos;
        private System.Windows.Forms.CheckBox cb_Vencidos;
        private System.Windows.Forms.CheckBox cb_PagamentosRealizados;
        private System.Windows.Forms.Button btn_periodoSelecionado;
        private System.Windows.Forms.CheckBox periodoDE;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label labelResultado;
        private System.Windows.Forms.Button btn_imprimirRelatorio;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.CheckBox cb_emDia;
        private System.Windows.Forms.CheckBox cb_proximosVencimentos;
        private System.Windows.Forms.CheckBox cb_vencidos;
        private System.Windows.Forms.Button btn_config;
        private System.Windows.Forms.ComboBox cb_formaDePagamento;
        private System.Windows.Forms.Label lb_formaDePagamento;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lb_todas;
        private System.Windows.Forms.Label lb_pix;
        private System.Windows.Forms.Label lb_dinheiro;
        private System.Windows.Forms.Label lb_boleto;
        private System.Windows.Forms.Label lb_credito;
        private System.Windows.Forms.Label lb_debito;
        private System.Windows.Forms.Label lb_outro;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private LiveCharts.WinForms.CartesianChart cartesianChart1;
        private LiveCharts.WinForms.PieChart pieChart1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Label label_diarias;
    }
}
