using System.Drawing;

namespace VelvoDor
{
    partial class F_Pagamentos
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            label1 = new Label();
            label2 = new Label();
            tb_nomeCompleto = new TextBox();
            label3 = new Label();
            tb_id = new TextBox();
            btn_fechar = new Button();
            dataGridView1 = new DataGridView();
            panel1 = new Panel();
            panel2 = new Panel();
            panel3 = new Panel();
            panel4 = new Panel();
            btn_gerarReciboLinha = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
            label1.Location = new Point(63, 53);
            label1.Name = "label1";
            label1.Size = new Size(120, 15);
            label1.TabIndex = 1;
            label1.Text = "Últimos pagamentos:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
            label2.Location = new Point(63, 9);
            label2.Name = "label2";
            label2.Size = new Size(93, 15);
            label2.TabIndex = 2;
            label2.Text = "Nome do aluno:";
            // 
            // tb_nomeCompleto
            // 
            tb_nomeCompleto.Location = new Point(63, 27);
            tb_nomeCompleto.Name = "tb_nomeCompleto";
            tb_nomeCompleto.ReadOnly = true;
            tb_nomeCompleto.Size = new Size(560, 23);
            tb_nomeCompleto.TabIndex = 3;
            tb_nomeCompleto.TabStop = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
            label3.Location = new Point(636, 9);
            label3.Name = "label3";
            label3.Size = new Size(23, 15);
            label3.TabIndex = 4;
            label3.Text = "ID:";
            // 
            // tb_id
            // 
            tb_id.Location = new Point(636, 27);
            tb_id.Name = "tb_id";
            tb_id.ReadOnly = true;
            tb_id.Size = new Size(148, 23);
            tb_id.TabIndex = 5;
            tb_id.TabStop = false;
            tb_id.TextAlign = HorizontalAlignment.Center;
            // 
            // btn_fechar
            // 
            btn_fechar.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
            btn_fechar.Location = new Point(636, 299);
            btn_fechar.Name = "btn_fechar";
            btn_fechar.Size = new Size(148, 50);
            btn_fechar.TabIndex = 6;
            btn_fechar.TabStop = false;
            btn_fechar.Text = "Fechar";
            btn_fechar.UseVisualStyleBackColor = true;
            btn_fechar.Click += btn_fechar_Click;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.BackColor = Color.White;
            dataGridViewCellStyle8.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle8.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = SystemColors.Control;
            dataGridViewCellStyle9.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            dataGridView1.ColumnHeadersHeight = 30;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = SystemColors.Window;
            dataGridViewCellStyle10.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle10.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle = dataGridViewCellStyle10;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.Location = new Point(63, 71);
            dataGridView1.Margin = new Padding(10, 3, 10, 10);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = SystemColors.Window;
            dataGridViewCellStyle11.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle11.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle11.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.True;
            dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.RowTemplate.Height = 30;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.ShowEditingIcon = false;
            dataGridView1.Size = new Size(560, 278);
            dataGridView1.TabIndex = 50;
            dataGridView1.TabStop = false;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(25, 38, 92);
            panel1.Dock = DockStyle.Right;
            panel1.Location = new Point(800, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(40, 361);
            panel1.TabIndex = 51;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(227, 0, 22);
            panel2.Dock = DockStyle.Left;
            panel2.Location = new Point(40, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(10, 361);
            panel2.TabIndex = 52;
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(227, 0, 22);
            panel3.Dock = DockStyle.Right;
            panel3.Location = new Point(790, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(10, 361);
            panel3.TabIndex = 53;
            // 
            // panel4
            // 
            panel4.BackColor = Color.FromArgb(25, 38, 92);
            panel4.Dock = DockStyle.Left;
            panel4.Location = new Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new Size(40, 361);
            panel4.TabIndex = 52;
            // 
            // btn_gerarReciboLinha
            // 
            btn_gerarReciboLinha.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
            btn_gerarReciboLinha.Location = new Point(636, 71);
            btn_gerarReciboLinha.Name = "btn_gerarReciboLinha";
            btn_gerarReciboLinha.Size = new Size(148, 50);
            btn_gerarReciboLinha.TabIndex = 54;
            btn_gerarReciboLinha.TabStop = false;
            btn_gerarReciboLinha.Text = "Gerar Recibo Linha Selecionada";
            btn_gerarReciboLinha.UseVisualStyleBackColor = true;
            btn_gerarReciboLinha.Click += btn_gerarReciboLinha_Click;
            // 
            // F_Pagamentos
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(840, 361);
            Controls.Add(btn_gerarReciboLinha);
            Controls.Add(panel2);
            Controls.Add(panel4);
            Controls.Add(panel3);
            Controls.Add(panel1);
            Controls.Add(dataGridView1);
            Controls.Add(btn_fechar);
            Controls.Add(tb_id);
            Controls.Add(label3);
            Controls.Add(tb_nomeCompleto);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "F_Pagamentos";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Recibos";
            FormClosed += F_Pagamentos_FormClosed;
            Load += F_Pagamentos_Load;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private Label label2;
        private TextBox tb_nomeCompleto;
        private Label label3;
        private TextBox tb_id;
        private Button btn_fechar;
        private DataGridView dataGridView1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Button btn_gerarReciboLinha;
    }
}
