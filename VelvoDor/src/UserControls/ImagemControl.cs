/*
 * The menu panel's resting logo. Shows the personalised (reseller) image when its file exists,
 * otherwise the default one, the same choice the connection monitor makes for its small logo.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Acesso_Jallevo.UserControls
{
    public partial class ImagemControl : UserControl
    {
        public string CaminhoImagemPadrao { get; set; }
        public string CaminhoImagemPersonalizada { get; set; }

        public ImagemControl()
        {
            InitializeComponent();
        }

        private void ImagemControl_Load(object sender, EventArgs e)
        {
            string caminhoImagem = CaminhoImagemPadrao;
            if (File.Exists(CaminhoImagemPersonalizada))
            {
                caminhoImagem = CaminhoImagemPersonalizada;
            }

            if (File.Exists(caminhoImagem))
            {
                pb_logo.Image = Image.FromFile(caminhoImagem);
            }
        }
    }
}
