namespace VelvoDor.Forms
{
    partial class F_QRcode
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
            this.lb_aluno = new System.Windows.Forms.Label();
            this.pb_QRcode = new System.Windows.Forms.PictureBox();
            this.btn_fechar = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_QRcode)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_aluno
            // 
            this.lb_aluno.AutoSize = true;
            this.lb_aluno.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lb_aluno.Location = new System.Drawing.Point(60, 20);
            this.lb_aluno.Name = "lb_aluno";
            this.lb_aluno.Size = new System.Drawing.Size(41, 15);
            this.lb_aluno.TabIndex = 0;
            this.lb_aluno.Text = "Aluno";
            // 
            // pb_QRcode
            // 
            this.pb_QRcode.BackColor = System.Drawing.Color.White;
            this.pb_QRcode.Location = new System.Drawing.Point(60, 45);
            this.pb_QRcode.Name = "pb_QRcode";
            this.pb_QRcode.Size = new System.Drawing.Size(300, 300);
            this.pb_QRcode.TabIndex = 1;
            this.pb_QRcode.TabStop = false;
            // 
            // btn_fechar
            // 
            this.btn_fechar.BackColor = System.Drawing.Color.FromArgb(29, 33, 37);
            this.btn_fechar.FlatAppearance.BorderSize = 0;
            this.btn_fechar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(36, 41, 46);
            this.btn_fechar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_fechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_fechar.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_fechar.ForeColor = System.Drawing.Color.White;
            this.btn_fechar.Location = new System.Drawing.Point(255, 360);
            this.btn_fechar.Name = "btn_fechar";
            this.btn_fechar.Size = new System.Drawing.Size(105, 35);
            this.btn_fechar.TabIndex = 2;
            this.btn_fechar.Text = "Fechar";
            this.btn_fechar.UseVisualStyleBackColor = false;
            this.btn_fechar.Click += new System.EventHandler(this.btn_fechar_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(25, 38, 92);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(30, 410);
            this.panel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(227, 0, 22);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(30, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 410);
            this.panel3.TabIndex = 4;
            // 
            // F_QRcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(380, 410);
            this.Controls.Add(this.btn_fechar);
            this.Controls.Add(this.pb_QRcode);
            this.Controls.Add(this.lb_aluno);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_QRcode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "F_QRcode";
            this.Load += new System.EventHandler(this.F_QRcode_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_QRcode_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pb_QRcode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lb_aluno;
        private System.Windows.Forms.PictureBox pb_QRcode;
        private System.Windows.Forms.Button btn_fechar;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
    }
}
