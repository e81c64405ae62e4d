/*
 * About box opened from the menu's "Sobre" label: the program's name as its windows show it and
 * the running version (Globais.versao).
 */
using System;
using System.Windows.Forms;

namespace VelvoDor
{
    public partial class F_sobre : Form
    {
        public F_sobre()
        {
            InitializeComponent();
            this.Text = "Sobre - Jallevo Block Date " + Globais.versao;
            lb_nome.Text = "Jallevo Block Date";
            lb_versao.Text = "Versão: " + Globais.versao.TrimStart('-', ' ');
        }

        private void btn_fechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
