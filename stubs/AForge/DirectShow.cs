/*
 * Stand-in for AForge.Video.DirectShow (DirectShow webcam capture; a device that is not here).
 * The video input category holds one stand-in camera. Its VideoCaptureDevice raises frames from
 * its own thread about 10 times a second, as a camera does: each a drawn picture with the camera's
 * name, the time and a frame counter, until SignalToStop.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using AForge.Video;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        // DirectShow's CLSID_VideoInputDeviceCategory.
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public FilterInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }

        public string Name { get; }
        public string MonikerString { get; }
    }

    // The devices of one category: the stand-in camera for video inputs, none for any other.
    public class FilterInfoCollection : CollectionBase
    {
        internal const string NomeCamera = "Câmera simulada";
        internal const string MonikerCamera = @"@device:pnp:\\?\stand-in#camera#0";

        public FilterInfoCollection(Guid category)
        {
            if (category == FilterCategory.VideoInputDevice)
                InnerList.Add(new FilterInfo(NomeCamera, MonikerCamera));
        }

        public FilterInfo this[int index] => (FilterInfo)InnerList[index];
    }

    public class VideoCaptureDevice
    {
        const int Largura = 640;
        const int Altura = 480;
        const int IntervaloMs = 100;

        readonly string moniker;
        readonly ManualResetEvent pararEvento = new ManualResetEvent(false);
        Thread thread;

        public VideoCaptureDevice(string deviceMoniker)
        {
            moniker = deviceMoniker;
        }

        public event NewFrameEventHandler NewFrame;

        public bool IsRunning
        {
            get
            {
                Thread t = thread;
                return t != null && t.IsAlive;
            }
        }

        public void Start()
        {
            if (IsRunning)
                return;
            pararEvento.Reset();
            thread = new Thread(Captura) { IsBackground = true, Name = "VideoCaptureDevice " + moniker };
            thread.Start();
        }

        public void SignalToStop()
        {
            pararEvento.Set();
        }

        public void WaitForStop()
        {
            Thread t = thread;
            if (t != null && t != Thread.CurrentThread)
                t.Join();
        }

        void Captura()
        {
            long quadro = 0;
            do
            {
                quadro++;
                using (Bitmap frame = Desenha(quadro))
                    NewFrame?.Invoke(this, new NewFrameEventArgs(frame));
            }
            while (!pararEvento.WaitOne(IntervaloMs));
        }

        // The picture: a backdrop, a head-and-shoulders figure that sways a little, and a caption
        // with the camera's name, the time and the frame number.
        static Bitmap Desenha(long quadro)
        {
            Bitmap frame = new Bitmap(Largura, Altura);
            using (Graphics g = Graphics.FromImage(frame))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (Brush fundo = new LinearGradientBrush(new Rectangle(0, 0, Largura, Altura),
                    Color.FromArgb(70, 90, 120), Color.FromArgb(20, 25, 35), LinearGradientMode.Vertical))
                    g.FillRectangle(fundo, 0, 0, Largura, Altura);

                int desvio = (int)(Math.Sin(quadro / 10.0) * 20);
                using (Brush pessoa = new SolidBrush(Color.FromArgb(200, 170, 140)))
                using (Brush roupa = new SolidBrush(Color.FromArgb(40, 80, 140)))
                {
                    g.FillEllipse(roupa, Largura / 2 - 170 + desvio, Altura - 150, 340, 300);
                    g.FillEllipse(pessoa, Largura / 2 - 75 + desvio, 110, 150, 190);
                }

                using (Font fonte = new Font(FontFamily.GenericSansSerif, 14f))
                using (Brush faixa = new SolidBrush(Color.FromArgb(160, 0, 0, 0)))
                {
                    g.FillRectangle(faixa, 0, 0, Largura, 34);
                    string legenda = FilterInfoCollection.NomeCamera + "   " + DateTime.Now.ToString("HH:mm:ss") + "   quadro " + quadro;
                    g.DrawString(legenda, fonte, Brushes.White, 8, 6);
                }
            }
            return frame;
        }
    }
}
