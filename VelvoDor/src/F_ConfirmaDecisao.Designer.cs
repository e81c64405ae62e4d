namespace VelvoDor
{
    partial class F_ConfirmaDecisao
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
            this.lb_pergunta = new System.Windows.Forms.Label();
            this.btn_sim = new System.Windows.Forms.Button();
            this.btn_nao = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_pergunta
            // 
            this.lb_pergunta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_pergunta.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lb_pergunta.Location = new System.Drawing.Point(0, 0);
            this.lb_pergunta.Name = "lb_pergunta";
            this.lb_pergunta.Size = new System.Drawing.Size(340, 90);
            this.lb_pergunta.TabIndex = 0;
            this.lb_pergunta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_sim
            // 
            this.btn_sim.FlatAppearance.BorderSize = 0;
            this.btn_sim.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_sim.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_sim.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_sim.ForeColor = System.Drawing.Color.White;
            this.btn_sim.Location = new System.Drawing.Point(0, 0);
            this.btn_sim.Name = "btn_sim";
            this.btn_sim.Size = new System.Drawing.Size(150, 40);
            this.btn_sim.TabIndex = 1;
            this.btn_sim.Text = "Sim";
            this.btn_sim.UseVisualStyleBackColor = true;
            this.btn_sim.Click += new System.EventHandler(this.btn_sim_Click);
            // 
            // btn_nao
            // 
            this.btn_nao.FlatAppearance.BorderSize = 0;
            this.btn_nao.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_nao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_nao.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_nao.ForeColor = System.Drawing.Color.White;
            this.btn_nao.Location = new System.Drawing.Point(190, 0);
            this.btn_nao.Name = "btn_nao";
            this.btn_nao.Size = new System.Drawing.Size(150, 40);
            this.btn_nao.TabIndex = 2;
            this.btn_nao.Text = "Não";
            this.btn_nao.UseVisualStyleBackColor = true;
            this.btn_nao.Click += new System.EventHandler(this.btn_nao_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            this.panel1.Controls.Add(this.btn_sim);
            this.panel1.Controls.Add(this.btn_nao);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(340, 40);
            this.panel1.TabIndex = 3;
            // 
            // F_ConfirmaDecisao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_nao;
            this.ClientSize = new System.Drawing.Size(340, 130);
            this.Controls.Add(this.lb_pergunta);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_ConfirmaDecisao";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Confirmação";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lb_pergunta;
        private System.Windows.Forms.Button btn_sim;
        private System.Windows.Forms.Button btn_nao;
        private System.Windows.Forms.Panel panel1;
    }
}
