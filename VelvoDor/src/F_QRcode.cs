/*
 * Mostra o QR Code do aluno selecionado no cadastro, gerado com ZXing a partir do ID pelo qual os
 * equipamentos conhecem o aluno (Globais.idAlunoCadastroEquip). A imagem em pixels e o bitmap do
 * QR Code ficam em Globais.pixelData e Globais.qrCodeBitmap (Base64) enquanto a janela está aberta
 * e são excluídos ao fechar.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZXing;
using ZXing.QrCode;

namespace VelvoDor.Forms
{
    public partial class F_QRcode : Form
    {
        public F_QRcode()
        {
            InitializeComponent();

            Text = "QR Code - Jallevo Block Date " + Globais.versao;
        }

        private void F_QRcode_Load(object sender, EventArgs e)
        {
            lb_aluno.Text = Globais.idAlunoCadastroEquip + " - " + Globais.nomeAlunoCadastroEquip;

            BarcodeWriterPixelData escritor = new BarcodeWriterPixelData
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new QrCodeEncodingOptions
                {
                    Width = pb_QRcode.Width,
                    Height = pb_QRcode.Height,
                    Margin = 1
                }
            };

            var pixelData = escritor.Write(Globais.idAlunoCadastroEquip);

            // Copia os pixels (BGRA) gerados pelo ZXing para um bitmap
            Bitmap qrCodeBitmap = new Bitmap(pixelData.Width, pixelData.Height, PixelFormat.Format32bppRgb);
            BitmapData dadosBitmap = qrCodeBitmap.LockBits(new Rectangle(0, 0, pixelData.Width, pixelData.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            try
            {
                Marshal.Copy(pixelData.Pixels, 0, dadosBitmap.Scan0, pixelData.Pixels.Length);
            }
            finally
            {
                qrCodeBitmap.UnlockBits(dadosBitmap);
            }

            pb_QRcode.Image = qrCodeBitmap;

            Globais.pixelData = Convert.ToBase64String(pixelData.Pixels);
            using (MemoryStream imagem = new MemoryStream())
            {
                qrCodeBitmap.Save(imagem, ImageFormat.Png);
                Globais.qrCodeBitmap = Convert.ToBase64String(imagem.ToArray());
            }
        }

        private void F_QRcode_FormClosed(object sender, FormClosedEventArgs e)
        {
            pb_QRcode.Image?.Dispose();
            pb_QRcode.Image = null;
            Globais.pixelData = "";
            Globais.qrCodeBitmap = "";
        }

        private void btn_fechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
