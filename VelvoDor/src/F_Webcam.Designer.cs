namespace VelvoDor
{
    partial class F_Webcam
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
            this.pb_Foto = new System.Windows.Forms.PictureBox();
            this.btn_StopWebcam = new System.Windows.Forms.Button();
            this.btn_tirarFoto = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Foto)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Foto
            // 
            this.pb_Foto.BackColor = System.Drawing.SystemColors.Control;
            this.pb_Foto.Dock = System.Windows.Forms.DockStyle.Left;
            this.pb_Foto.Location = new System.Drawing.Point(40, 0);
            this.pb_Foto.Name = "pb_Foto";
            this.pb_Foto.Size = new System.Drawing.Size(600, 600);
            this.pb_Foto.TabIndex = 0;
            this.pb_Foto.TabStop = false;
            // 
            // btn_StopWebcam
            // 
            this.btn_StopWebcam.BackColor = System.Drawing.Color.FromArgb(29, 33, 37);
            this.btn_StopWebcam.FlatAppearance.BorderSize = 0;
            this.btn_StopWebcam.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(36, 41, 46);
            this.btn_StopWebcam.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_StopWebcam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_StopWebcam.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_StopWebcam.ForeColor = System.Drawing.Color.White;
            this.btn_StopWebcam.Location = new System.Drawing.Point(0, 500);
            this.btn_StopWebcam.Margin = new System.Windows.Forms.Padding(0);
            this.btn_StopWebcam.Name = "btn_StopWebcam";
            this.btn_StopWebcam.Size = new System.Drawing.Size(150, 100);
            this.btn_StopWebcam.TabIndex = 1;
            this.btn_StopWebcam.TabStop = false;
            this.btn_StopWebcam.Text = "Fechar";
            this.btn_StopWebcam.UseVisualStyleBackColor = false;
            this.btn_StopWebcam.Click += new System.EventHandler(this.btn_StopWebcam_Click_1);
            // 
            // btn_tirarFoto
            // 
            this.btn_tirarFoto.BackColor = System.Drawing.Color.FromArgb(29, 33, 37);
            this.btn_tirarFoto.FlatAppearance.BorderSize = 0;
            this.btn_tirarFoto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(36, 41, 46);
            this.btn_tirarFoto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            this.btn_tirarFoto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_tirarFoto.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btn_tirarFoto.ForeColor = System.Drawing.Color.White;
            this.btn_tirarFoto.Location = new System.Drawing.Point(0, 0);
            this.btn_tirarFoto.Name = "btn_tirarFoto";
            this.btn_tirarFoto.Size = new System.Drawing.Size(150, 100);
            this.btn_tirarFoto.TabIndex = 2;
            this.btn_tirarFoto.TabStop = false;
            this.btn_tirarFoto.Text = "Tirar Foto";
            this.btn_tirarFoto.UseVisualStyleBackColor = false;
            this.btn_tirarFoto.Click += new System.EventHandler(this.btn_tirarFoto_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(29, 33, 37);
            this.panel1.Controls.Add(this.btn_StopWebcam);
            this.panel1.Controls.Add(this.btn_tirarFoto);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(650, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 600);
            this.panel1.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(25, 38, 92);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(30, 600);
            this.panel2.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(227, 0, 22);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(30, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 600);
            this.panel3.TabIndex = 5;
            // 
            // F_Webcam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pb_Foto);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "F_Webcam";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "F_Webcam";
            this.Load += new System.EventHandler(this.F_Webcam_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_Webcam_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Foto)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pb_Foto;
        private System.Windows.Forms.Button btn_StopWebcam;
        private System.Windows.Forms.Button btn_tirarFoto;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
    }
}
