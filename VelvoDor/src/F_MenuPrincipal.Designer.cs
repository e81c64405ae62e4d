namespace VelvoDor
{
    partial class F_MenuPrincipal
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
            components = new System.ComponentModel.Container();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges1 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges2 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges3 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges4 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges5 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_MenuPrincipal));
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges6 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges7 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges8 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges9 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges10 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges11 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges12 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges13 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges14 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges15 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges16 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            panel2 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            label_Registro = new System.Windows.Forms.Label();
            lb_NomeUsuario = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            Relogio = new System.Windows.Forms.Timer(components);
            PainelPrincipal = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            btn_relatorioPessoal = new Guna.UI2.WinForms.Guna2Button();
            btn_visitante = new Guna.UI2.WinForms.Guna2Button();
            btn_acessos = new Guna.UI2.WinForms.Guna2Button();
            btn_relatorio = new Guna.UI2.WinForms.Guna2Button();
            btn_liberarAcesso = new Guna.UI2.WinForms.Guna2Button();
            btn_aluno = new Guna.UI2.WinForms.Guna2Button();
            btn_sair = new Guna.UI2.WinForms.Guna2Button();
            btn_fechar = new Guna.UI2.WinForms.Guna2Button();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            cadastroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            empresaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            alunoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            horariosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            liberarAcessoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            usuáriosDoSistemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            manutençãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            equipamentosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            configuraçõesGeraisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cadastrarDiáriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.FromArgb(25, 38, 92);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(label_Registro);
            panel2.Controls.Add(lb_NomeUsuario);
            panel2.Controls.Add(label7);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 632);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1239, 37);
            panel2.TabIndex = 12;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(1187, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(43, 17);
            label1.TabIndex = 3;
            label1.Text = "Sobre";
            label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            label1.Click += new System.EventHandler(label1_Click);
            // 
            // label_Registro
            // 
            label_Registro.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label_Registro.AutoSize = true;
            label_Registro.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            label_Registro.ForeColor = System.Drawing.Color.White;
            label_Registro.Location = new System.Drawing.Point(345, 9);
            label_Registro.Name = "label_Registro";
            label_Registro.Size = new System.Drawing.Size(58, 17);
            label_Registro.TabIndex = 2;
            label_Registro.Text = "Registro";
            label_Registro.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lb_NomeUsuario
            // 
            lb_NomeUsuario.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lb_NomeUsuario.AutoSize = true;
            lb_NomeUsuario.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            lb_NomeUsuario.ForeColor = System.Drawing.Color.White;
            lb_NomeUsuario.Location = new System.Drawing.Point(66, 9);
            lb_NomeUsuario.Name = "lb_NomeUsuario";
            lb_NomeUsuario.Size = new System.Drawing.Size(95, 17);
            lb_NomeUsuario.TabIndex = 1;
            lb_NomeUsuario.Text = "Nome Usuário";
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            label7.ForeColor = System.Drawing.Color.White;
            label7.Location = new System.Drawing.Point(12, 9);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(57, 17);
            label7.TabIndex = 0;
            label7.Text = "Usuário:";
            // 
            // Relogio
            // 
            Relogio.Enabled = true;
            Relogio.Tick += new System.EventHandler(Relogio_Tick);
            // 
            // PainelPrincipal
            // 
            PainelPrincipal.BackColor = System.Drawing.SystemColors.Control;
            PainelPrincipal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            PainelPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            PainelPrincipal.Location = new System.Drawing.Point(0, 159);
            PainelPrincipal.Name = "PainelPrincipal";
            PainelPrincipal.Size = new System.Drawing.Size(1239, 466);
            PainelPrincipal.TabIndex = 13;
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.FromArgb(227, 0, 22);
            panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel4.Location = new System.Drawing.Point(0, 625);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(1239, 7);
            panel4.TabIndex = 0;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb(227, 0, 22);
            panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 128);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(1239, 7);
            panel3.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(25, 38, 92);
            panel1.Controls.Add(btn_relatorioPessoal);
            panel1.Controls.Add(btn_visitante);
            panel1.Controls.Add(btn_acessos);
            panel1.Controls.Add(btn_relatorio);
            panel1.Controls.Add(btn_liberarAcesso);
            panel1.Controls.Add(btn_aluno);
            panel1.Controls.Add(btn_sair);
            panel1.Controls.Add(btn_fechar);
            panel1.Controls.Add(panel3);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 24);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1239, 135);
            panel1.TabIndex = 1;
            // 
            // btn_relatorioPessoal
            // 
            btn_relatorioPessoal.BackColor = System.Drawing.Color.Transparent;
            btn_relatorioPessoal.BorderColor = System.Drawing.Color.Silver;
            btn_relatorioPessoal.BorderRadius = 10;
            btn_relatorioPessoal.CheckedState.FillColor = System.Drawing.Color.Transparent;
            btn_relatorioPessoal.CustomizableEdges = customizableEdges1;
            btn_relatorioPessoal.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            btn_relatorioPessoal.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            btn_relatorioPessoal.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            btn_relatorioPessoal.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            btn_relatorioPessoal.FillColor = System.Drawing.Color.Transparent;
            btn_relatorioPessoal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btn_relatorioPessoal.ForeColor = System.Drawing.Color.White;
            btn_relatorioPessoal.HoverState.FillColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_relatorioPessoal.Image = Acesso_Jallevo.Properties.Resources.frequencia_120x120;
            btn_relatorioPessoal.ImageSize = new System.Drawing.Size(100, 100);
            btn_relatorioPessoal.Location = new System.Drawing.Point(507, 3);
            btn_relatorioPessoal.Name = "btn_relatorioPessoal";
            btn_relatorioPessoal.ShadowDecoration.CustomizableEdges = customizableEdges2;
            btn_relatorioPessoal.Size = new System.Drawing.Size(120, 120);
            btn_relatorioPessoal.TabIndex = 11;
            btn_relatorioPessoal.TabStop = false;
            btn_relatorioPessoal.Click += new System.EventHandler(btn_relatorioPessoal_Click);
            // 
            // btn_visitante
            // 
            btn_visitante.BackColor = System.Drawing.Color.Transparent;
            btn_visitante.BorderColor = System.Drawing.Color.Silver;
            btn_visitante.BorderRadius = 10;
            btn_visitante.CheckedState.FillColor = System.Drawing.Color.Transparent;
            btn_visitante.CustomizableEdges = customizableEdges3;
            btn_visitante.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            btn_visitante.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            btn_visitante.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            btn_visitante.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            btn_visitante.Enabled = false;
            btn_visitante.FillColor = System.Drawing.Color.Transparent;
            btn_visitante.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btn_visitante.ForeColor = System.Drawing.Color.White;
            btn_visitante.HoverState.FillColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_visitante.ImageSize = new System.Drawing.Size(100, 100);
            btn_visitante.Location = new System.Drawing.Point(633, 3);
            btn_visitante.Name = "btn_visitante";
            btn_visitante.ShadowDecoration.CustomizableEdges = customizableEdges4;
            btn_visitante.Size = new System.Drawing.Size(120, 120);
            btn_visitante.TabIndex = 10;
            btn_visitante.TabStop = false;
            btn_visitante.Text = "VISITANTE";
            btn_visitante.Visible = false;
            btn_visitante.Click += new System.EventHandler(btn_visitante_Click);
            // 
            // btn_acessos
            // 
            btn_acessos.BackColor = System.Drawing.Color.Transparent;
            btn_acessos.BorderColor = System.Drawing.Color.Silver;
            btn_acessos.BorderRadius = 10;
            btn_acessos.CheckedState.FillColor = System.Drawing.Color.Transparent;
            btn_acessos.CustomizableEdges = customizableEdges5;
            btn_acessos.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            btn_acessos.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            btn_acessos.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            btn_acessos.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            btn_acessos.FillColor = System.Drawing.Color.Transparent;
            btn_acessos.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btn_acessos.ForeColor = System.Drawing.Color.White;
            btn_acessos.HoverState.FillColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_acessos.Image = (System.Drawing.Image)resources.GetObject("btn_acessos.Image");
            btn_acessos.ImageSize = new System.Drawing.Size(100, 100);
            btn_acessos.Location = new System.Drawing.Point(381, 3);
            btn_acessos.Name = "btn_acessos";
            btn_acessos.ShadowDecoration.CustomizableEdges = customizableEdges6;
            btn_acessos.Size = new System.Drawing.Size(120, 120);
            btn_acessos.TabIndex = 9;
            btn_acessos.TabStop = false;
            btn_acessos.Click += new System.EventHandler(btn_acessos_Click);
            // 
            // btn_relatorio
            // 
            btn_relatorio.BackColor = System.Drawing.Color.Transparent;
            btn_relatorio.BorderColor = System.Drawing.Color.Silver;
            btn_relatorio.BorderRadius = 10;
            btn_relatorio.CheckedState.FillColor = System.Drawing.Color.Transparent;
            btn_relatorio.CustomizableEdges = customizableEdges7;
            btn_relatorio.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            btn_relatorio.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            btn_relatorio.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            btn_relatorio.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            btn_relatorio.FillColor = System.Drawing.Color.Transparent;
            btn_relatorio.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btn_relatorio.ForeColor = System.Drawing.Color.White;
            btn_relatorio.HoverState.FillColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_relatorio.Image = (System.Drawing.Image)resources.GetObject("btn_relatorio.Image");
            btn_relatorio.ImageSize = new System.Drawing.Size(100, 100);
            btn_relatorio.Location = new System.Drawing.Point(255, 3);
            btn_relatorio.Name = "btn_relatorio";
            btn_relatorio.ShadowDecoration.CustomizableEdges = customizableEdges8;
            btn_relatorio.Size = new System.Drawing.Size(120, 120);
            btn_relatorio.TabIndex = 8;
            btn_relatorio.TabStop = false;
            btn_relatorio.Click += new System.EventHandler(btn_relatorio_Click);
            // 
            // btn_liberarAcesso
            // 
            btn_liberarAcesso.BackColor = System.Drawing.Color.Transparent;
            btn_liberarAcesso.BorderColor = System.Drawing.Color.Silver;
            btn_liberarAcesso.BorderRadius = 10;
            btn_liberarAcesso.CheckedState.FillColor = System.Drawing.Color.Transparent;
            btn_liberarAcesso.CustomizableEdges = customizableEdges9;
            btn_liberarAcesso.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            btn_liberarAcesso.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            btn_liberarAcesso.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            btn_liberarAcesso.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            btn_liberarAcesso.FillColor = System.Drawing.Color.Transparent;
            btn_liberarAcesso.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btn_liberarAcesso.ForeColor = System.Drawing.Color.White;
            btn_liberarAcesso.HoverState.FillColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_liberarAcesso.Image = (System.Drawing.Image)resources.GetObject("btn_liberarAcesso.Image");
            btn_liberarAcesso.ImageSize = new System.Drawing.Size(100, 100);
            btn_liberarAcesso.Location = new System.Drawing.Point(129, 3);
            btn_liberarAcesso.Name = "btn_liberarAcesso";
            btn_liberarAcesso.ShadowDecoration.CustomizableEdges = customizableEdges10;
            btn_liberarAcesso.Size = new System.Drawing.Size(120, 120);
            btn_liberarAcesso.TabIndex = 6;
            btn_liberarAcesso.TabStop = false;
            btn_liberarAcesso.Click += new System.EventHandler(btn_liberarAcesso_Click);
            // 
            // btn_aluno
            // 
            btn_aluno.BackColor = System.Drawing.Color.Transparent;
            btn_aluno.BorderColor = System.Drawing.Color.Silver;
            btn_aluno.BorderRadius = 10;
            btn_aluno.CheckedState.FillColor = System.Drawing.Color.Transparent;
            btn_aluno.CustomizableEdges = customizableEdges11;
            btn_aluno.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            btn_aluno.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            btn_aluno.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            btn_aluno.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            btn_aluno.FillColor = System.Drawing.Color.Transparent;
            btn_aluno.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btn_aluno.ForeColor = System.Drawing.Color.White;
            btn_aluno.HoverState.FillColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_aluno.Image = (System.Drawing.Image)resources.GetObject("btn_aluno.Image");
            btn_aluno.ImageSize = new System.Drawing.Size(100, 100);
            btn_aluno.Location = new System.Drawing.Point(3, 3);
            btn_aluno.Name = "btn_aluno";
            btn_aluno.ShadowDecoration.CustomizableEdges = customizableEdges12;
            btn_aluno.Size = new System.Drawing.Size(120, 120);
            btn_aluno.TabIndex = 0;
            btn_aluno.TabStop = false;
            btn_aluno.Click += new System.EventHandler(btn_aluno_Click);
            // 
            // btn_sair
            // 
            btn_sair.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btn_sair.BackColor = System.Drawing.Color.Transparent;
            btn_sair.BorderColor = System.Drawing.Color.Silver;
            btn_sair.BorderRadius = 10;
            btn_sair.CheckedState.FillColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_sair.CustomizableEdges = customizableEdges13;
            btn_sair.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            btn_sair.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            btn_sair.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            btn_sair.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            btn_sair.FillColor = System.Drawing.Color.Transparent;
            btn_sair.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btn_sair.ForeColor = System.Drawing.Color.White;
            btn_sair.HoverState.FillColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_sair.Image = (System.Drawing.Image)resources.GetObject("btn_sair.Image");
            btn_sair.ImageSize = new System.Drawing.Size(100, 100);
            btn_sair.Location = new System.Drawing.Point(1117, 2);
            btn_sair.Name = "btn_sair";
            btn_sair.ShadowDecoration.CustomizableEdges = customizableEdges14;
            btn_sair.Size = new System.Drawing.Size(120, 120);
            btn_sair.TabIndex = 5;
            btn_sair.TabStop = false;
            btn_sair.Click += new System.EventHandler(btn_sair_Click);
            // 
            // btn_fechar
            // 
            btn_fechar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btn_fechar.BackColor = System.Drawing.Color.Transparent;
            btn_fechar.BorderColor = System.Drawing.Color.Silver;
            btn_fechar.BorderRadius = 10;
            btn_fechar.CheckedState.FillColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_fechar.CustomizableEdges = customizableEdges15;
            btn_fechar.DisabledState.BorderColor = System.Drawing.Color.DarkGray;
            btn_fechar.DisabledState.CustomBorderColor = System.Drawing.Color.DarkGray;
            btn_fechar.DisabledState.FillColor = System.Drawing.Color.FromArgb(169, 169, 169);
            btn_fechar.DisabledState.ForeColor = System.Drawing.Color.FromArgb(141, 141, 141);
            btn_fechar.FillColor = System.Drawing.Color.Transparent;
            btn_fechar.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            btn_fechar.ForeColor = System.Drawing.Color.White;
            btn_fechar.HoverState.FillColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_fechar.Image = (System.Drawing.Image)resources.GetObject("btn_fechar.Image");
            btn_fechar.ImageSize = new System.Drawing.Size(100, 100);
            btn_fechar.Location = new System.Drawing.Point(991, 2);
            btn_fechar.Name = "btn_fechar";
            btn_fechar.ShadowDecoration.CustomizableEdges = customizableEdges16;
            btn_fechar.Size = new System.Drawing.Size(120, 120);
            btn_fechar.TabIndex = 7;
            btn_fechar.TabStop = false;
            btn_fechar.Click += new System.EventHandler(btn_fechar_Click);
            // 
            // menuStrip1
            // 
            menuStrip1.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            menuStrip1.ImageScalingSize = new System.Drawing.Size(0, 0);
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cadastroToolStripMenuItem, manutençãoToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(1239, 24);
            menuStrip1.TabIndex = 14;
            menuStrip1.Text = "menuStrip1";
            // 
            // cadastroToolStripMenuItem
            // 
            cadastroToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { empresaToolStripMenuItem, alunoToolStripMenuItem, cadastrarDiáriaToolStripMenuItem, horariosToolStripMenuItem, liberarAcessoToolStripMenuItem, usuáriosDoSistemaToolStripMenuItem });
            cadastroToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            cadastroToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            cadastroToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            cadastroToolStripMenuItem.Name = "cadastroToolStripMenuItem";
            cadastroToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            cadastroToolStripMenuItem.Text = "Cadastro";
            cadastroToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // empresaToolStripMenuItem
            // 
            empresaToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            empresaToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            empresaToolStripMenuItem.Name = "empresaToolStripMenuItem";
            empresaToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            empresaToolStripMenuItem.Text = "Empresa";
            empresaToolStripMenuItem.Click += new System.EventHandler(empresaToolStripMenuItem_Click_1);
            // 
            // alunoToolStripMenuItem
            // 
            alunoToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            alunoToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            alunoToolStripMenuItem.Name = "alunoToolStripMenuItem";
            alunoToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            alunoToolStripMenuItem.Text = "Aluno";
            alunoToolStripMenuItem.Click += new System.EventHandler(alunoToolStripMenuItem_Click);
            // 
            // horariosToolStripMenuItem
            // 
            horariosToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            horariosToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            horariosToolStripMenuItem.Name = "horariosToolStripMenuItem";
            horariosToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            horariosToolStripMenuItem.Text = "Horários";
            horariosToolStripMenuItem.Click += new System.EventHandler(horariosToolStripMenuItem_Click);
            // 
            // liberarAcessoToolStripMenuItem
            // 
            liberarAcessoToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            liberarAcessoToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            liberarAcessoToolStripMenuItem.Name = "liberarAcessoToolStripMenuItem";
            liberarAcessoToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            liberarAcessoToolStripMenuItem.Text = "Liberar Acesso";
            liberarAcessoToolStripMenuItem.Click += new System.EventHandler(liberarAcessoToolStripMenuItem_Click);
            // 
            // usuáriosDoSistemaToolStripMenuItem
            // 
            usuáriosDoSistemaToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            usuáriosDoSistemaToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            usuáriosDoSistemaToolStripMenuItem.Name = "usuáriosDoSistemaToolStripMenuItem";
            usuáriosDoSistemaToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            usuáriosDoSistemaToolStripMenuItem.Text = "Usuários do sistema";
            usuáriosDoSistemaToolStripMenuItem.Click += new System.EventHandler(usuáriosDoSistemaToolStripMenuItem_Click);
            // 
            // manutençãoToolStripMenuItem
            // 
            manutençãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { equipamentosToolStripMenuItem, configuraçõesGeraisToolStripMenuItem });
            manutençãoToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            manutençãoToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            manutençãoToolStripMenuItem.Name = "manutençãoToolStripMenuItem";
            manutençãoToolStripMenuItem.Size = new System.Drawing.Size(88, 20);
            manutençãoToolStripMenuItem.Text = "Manutenção";
            // 
            // equipamentosToolStripMenuItem
            // 
            equipamentosToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            equipamentosToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            equipamentosToolStripMenuItem.Name = "equipamentosToolStripMenuItem";
            equipamentosToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            equipamentosToolStripMenuItem.Text = "Equipamentos";
            equipamentosToolStripMenuItem.Click += new System.EventHandler(equipamentosToolStripMenuItem_Click);
            // 
            // configuraçõesGeraisToolStripMenuItem
            // 
            configuraçõesGeraisToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            configuraçõesGeraisToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            configuraçõesGeraisToolStripMenuItem.Name = "configuraçõesGeraisToolStripMenuItem";
            configuraçõesGeraisToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            configuraçõesGeraisToolStripMenuItem.Text = "Configurações Gerais";
            configuraçõesGeraisToolStripMenuItem.Click += new System.EventHandler(configuraçõesGeraisToolStripMenuItem_Click_1);
            // 
            // cadastrarDiáriaToolStripMenuItem
            // 
            cadastrarDiáriaToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            cadastrarDiáriaToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            cadastrarDiáriaToolStripMenuItem.Name = "cadastrarDiáriaToolStripMenuItem";
            cadastrarDiáriaToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            cadastrarDiáriaToolStripMenuItem.Text = "Cadastrar diária";
            cadastrarDiáriaToolStripMenuItem.Click += new System.EventHandler(cadastrarDiáriaToolStripMenuItem_Click);
            // 
            // F_MenuPrincipal
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            ClientSize = new System.Drawing.Size(1239, 669);
            Controls.Add(PainelPrincipal);
            Controls.Add(panel4);
            Controls.Add(panel1);
            Controls.Add(panel2);
            Controls.Add(menuStrip1);
            Name = "F_MenuPrincipal";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Menu Principal";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(F_MenuPrincipal_FormClosing);
            Load += new System.EventHandler(F_MenuPrincipal_Load_1);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel1.ResumeLayout(false);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lb_NomeUsuario;
        private System.Windows.Forms.Timer Relogio;
        public System.Windows.Forms.Panel PainelPrincipal;
        private System.Windows.Forms.Panel panel1;
        private Guna.UI2.WinForms.Guna2Button btn_sair;
        private Guna.UI2.WinForms.Guna2Button btn_aluno;
        private Guna.UI2.WinForms.Guna2Button btn_liberarAcesso;
        private Guna.UI2.WinForms.Guna2Button btn_fechar;
        private Guna.UI2.WinForms.Guna2Button btn_relatorio;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cadastroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem empresaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alunoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usuáriosDoSistemaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manutençãoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem equipamentosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configuraçõesGeraisToolStripMenuItem;
        private System.Windows.Forms.Panel panel3;
        private Guna.UI2.WinForms.Guna2Button btn_acessos;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label_Registro;
        private System.Windows.Forms.ToolStripMenuItem liberarAcessoToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private Guna.UI2.WinForms.Guna2Button btn_visitante;
        private Guna.UI2.WinForms.Guna2Button btn_relatorioPessoal;
        private System.Windows.Forms.ToolStripMenuItem horariosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cadastrarDiáriaToolStripMenuItem;
    }
}
