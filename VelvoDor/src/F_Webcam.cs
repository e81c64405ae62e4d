/*
 * Streams the first DirectShow video input into pb_Foto, stretching every frame to the box's size,
 * and saves the frame on show as a file under DADOS\WEBCAM in the working directory. The file name
 * joins Globais.idAlunoCadastroEquip and Globais.cpfAlunoCadastroEquip, so the caller must set
 * both before opening the window. A saved image goes to NovaFotoCapturada subscribers and the
 * window closes. The close button stops the feed and clears the box instead.
 */
using AForge.Video;
using AForge.Video.DirectShow;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelvoDor
{
    public partial class F_Webcam : Form
    {
        private FilterInfoCollection videoDevices;
        /// <summary>
        /// Stays null when no device is found, which is why both button handlers test it before
        /// stopping.
        /// </summary>
        private VideoCaptureDevice videoSource;
        private bool capturingPhoto = false;
        private bool webcamRunning = false;
        /// <summary>
        /// Relative to the current directory, not the executable's folder. The path ends in a
        /// separator, and Path.Combine appends the file name later.
        /// </summary>
        string webcamCapturePath = System.IO.Path.Combine(Environment.CurrentDirectory, "DADOS", "WEBCAM") + System.IO.Path.DirectorySeparatorChar;
        public F_Webcam()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised with the very Image object pb_Foto held at save time, after the file is written.
        /// </summary>
        public event Action<Image> NovaFotoCapturada;

        /// <summary>
        /// Always opens the first enumerated device. With none, videoSource stays null and
        /// webcamRunning stays false, so the box stays empty and the photo button does nothing.
        /// </summary>
        private void InitializeWebcam()
        {
            videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);

            if (videoDevices.Count > 0)
            {
                videoSource = new VideoCaptureDevice(videoDevices[0].MonikerString);
                videoSource.NewFrame += new NewFrameEventHandler(videoSource_NewFrame);
                videoSource.Start();
                webcamRunning = true;
            }
            else
            {
                MessageBox.Show("Nenhum dispositivo de vídeo encontrado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs for each frame the device raises, on the capture thread. The clone is disposed by
        /// the using block, and only the scaled copy is kept. Example: a 1280x720 frame drawn into
        /// the 600x600 box set in the designer is stretched, and its aspect ratio is not kept.
        /// </summary>
        private void videoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            // Clonar o frame
            using (Bitmap tempBitmap = (Bitmap)eventArgs.Frame.Clone())
            {
                // Redimensionar o frame para corresponder ao tamanho da PictureBox
                Bitmap resizedBitmap = new Bitmap(pb_Foto.Width, pb_Foto.Height);

                // Desenhar o frame clonado na nova imagem redimensionada
                using (Graphics g = Graphics.FromImage(resizedBitmap))
                {
                    g.DrawImage(tempBitmap, 0, 0, pb_Foto.Width, pb_Foto.Height);
                }

                // Atualizar a imagem na PictureBox, na thread da tela; a anterior é liberada.
                // Depois do clique da foto ou da parada, o quadro é descartado.
                BeginInvoke((Action)(() =>
                {
                    if (!webcamRunning || capturingPhoto)
                    {
                        resizedBitmap.Dispose();
                        return;
                    }
                    Image anterior = pb_Foto.Image;
                    pb_Foto.Image = resizedBitmap;
                    anterior?.Dispose();
                }));
            }
        }


        private void F_Webcam_Load(object sender, EventArgs e)
        {
            InitializeWebcam();
        }

        private void F_Webcam_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Desconectar a webcam ao fechar o formulário
            if (webcamRunning)
            {
                StopWebcam();
            }
        }

        /// <summary>
        /// WaitForStop blocks until the capture thread ends. Clearing the flag afterwards makes
        /// later calls do nothing.
        /// </summary>
        private void StopWebcam()
        {
            // Desconectar a webcam e liberar recursos
            if (webcamRunning)
            {
                videoSource.SignalToStop();
                videoSource.WaitForStop();
                webcamRunning = false;
            }
        }

        /// <summary>
        /// Signals the stop and clears the box; closing then waits for the capture thread.
        /// </summary>
        private void btn_StopWebcam_Click_1(object sender, EventArgs e)
        {
            // Parar a transmissão da câmera e desconectar para cancelar a captura da foto
            if (videoSource != null && videoSource.IsRunning)
                videoSource.SignalToStop();

            // Limpar o PictureBox para indicar que a foto não foi capturada
            pb_Foto.Image = null;

            this.Close();
        }

        /// <summary>
        /// A click before any frame has arrived is ignored.
        /// </summary>
        private void btn_tirarFoto_Click(object sender, EventArgs e)
        {
            if (pb_Foto.Image != null)
            {
                capturingPhoto = true;
                // Example: id 7 and tax number 111 give DADOS\WEBCAM\7_111.jpg. A second capture
                // for the same member replaces the file.
                string caminhoFoto = System.IO.Path.Combine(webcamCapturePath, Globais.idAlunoCadastroEquip + "_" + Globais.cpfAlunoCadastroEquip + ".jpg");

                // Verificar se a foto anterior existe e excluí-la, se necessário
                if (System.IO.File.Exists(caminhoFoto))
                {
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        System.IO.File.Delete(caminhoFoto);
                    }
                    catch (Exception ex)
                    {
                        // Returns without saving, so the old file and the live feed both remain.
                        MessageBox.Show("Erro ao excluir a foto anterior: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Salvar a nova foto na pasta
                try
                {
                    // Frames that arrive after the click are dropped, so this is the frame that was
                    // showing at the click.
                    Image imagemAtual = pb_Foto.Image;
                    imagemAtual.Save(caminhoFoto, System.Drawing.Imaging.ImageFormat.Jpeg);
                    MessageBox.Show("Nova foto capturada e salva com sucesso.", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Chamar o evento para informar ao formulário pai sobre a nova foto
                    NovaFotoCapturada?.Invoke(imagemAtual);

                    // Fechar o formulário de captura após salvar a nova foto
                    this.Close();
                }
                catch (Exception ex)
                {
                    // After a failed save the window stays open. The stop below still runs, so the
                    // last frame stays frozen and the user can click again to retry with it.
                    MessageBox.Show("Erro ao salvar a nova foto: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Parar a transmissão da câmera após tirar a foto
                if (videoSource != null && videoSource.IsRunning)
                    videoSource.SignalToStop();
            }
            else
                return;
        }
    }
}
