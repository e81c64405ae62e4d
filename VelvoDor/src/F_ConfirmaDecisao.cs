/*
 * Modal yes/no question. The caller puts the verb in Globais.nomeCampo and the object in
 * Globais.nomeForm ("excluir" + "o usuário" asks "Deseja excluir o usuário?") and reads
 * Globais.confirmaDecisao afterwards: true only when "Sim" was clicked.
 */
using System;
using System.Windows.Forms;

namespace VelvoDor
{
    public partial class F_ConfirmaDecisao : Form
    {
        public F_ConfirmaDecisao()
        {
            InitializeComponent();
            Globais.confirmaDecisao = false;
            lb_pergunta.Text = $"Deseja {Globais.nomeCampo} {Globais.nomeForm}?";
        }

        private void btn_sim_Click(object sender, EventArgs e)
        {
            Globais.confirmaDecisao = true;
            Close();
        }

        private void btn_nao_Click(object sender, EventArgs e)
        {
            Globais.confirmaDecisao = false;
            Close();
        }
    }
}
