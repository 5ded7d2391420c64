// Stand-in for AForge.Video and AForge.Video.DirectShow (AForge.NET is not served by the package
// registry, and there is no camera here): one simulated camera that sends synthetic pictures of an
// eye (skin, a light iris and a dark round pupil 30 px wide whose centre sits 12 px right of and
// 5 px below the picture's centre) about ten times a second. Written from this project's callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

namespace AForge.Video
{
    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame) { Frame = frame; }
        public Bitmap Frame { get; private set; }
    }

    public interface IVideoSource
    {
        event NewFrameEventHandler NewFrame;
        string Source { get; }
        bool IsRunning { get; }
        void Start();
        void SignalToStop();
        void WaitForStop();
        void Stop();
    }
}

namespace AForge.Video.DirectShow
{
    using AForge.Video;

    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("a1b2c3d4-0000-4000-8000-00000000ca11");
    }

    public class FilterInfo
    {
        public FilterInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }

        public string Name { get; private set; }
        public string MonikerString { get; private set; }
    }

    public class FilterInfoCollection : ReadOnlyCollection<FilterInfo>
    {
        internal const string NomeSimulada = "Camera Solaris (simulada)";
        internal const string MonikerSimulada = @"@device:sim:\\?\usb#vid_0000&pid_0000#camera-simulada#solaris-cam-1";

        /// <summary>
        /// Always holds the one simulated device for the video-input category and none for any
        /// other. AForge instead lists the DirectShow devices installed on the system.
        /// </summary>
        public FilterInfoCollection(Guid category)
            : base(category == FilterCategory.VideoInputDevice
                ? new List<FilterInfo> { new FilterInfo(NomeSimulada, MonikerSimulada) }
                : new List<FilterInfo>())
        {
        }
    }

    public class VideoCapabilities
    {
        internal VideoCapabilities(int width, int height) { FrameSize = new Size(width, height); }
        public Size FrameSize { get; private set; }
    }

    public class VideoCaptureDevice : IVideoSource
    {
        private Thread thread;
        private volatile bool parar;

        public event NewFrameEventHandler NewFrame;

        public VideoCaptureDevice(string deviceMoniker)
        {
            Source = deviceMoniker;
            // These sizes are fixed here, while AForge reads them from the device. Any other
            // moniker gets no capabilities, so Start throws.
            VideoCapabilities = deviceMoniker == FilterInfoCollection.MonikerSimulada
                ? new[] { new VideoCapabilities(640, 480), new VideoCapabilities(320, 240) }
                : new VideoCapabilities[0];
        }

        public string Source { get; private set; }
        public VideoCapabilities[] VideoCapabilities { get; private set; }
        public VideoCapabilities VideoResolution { get; set; }
        public bool IsRunning { get { return thread != null && thread.IsAlive; } }

        public void Start()
        {
            if (IsRunning)
                return;
            if (VideoCapabilities.Length == 0)
                throw new InvalidOperationException("Dispositivo de video nao encontrado: " + Source);
            parar = false;
            thread = new Thread(Capturar) { IsBackground = true };
            thread.Start();
        }

        public void SignalToStop() { parar = true; }

        public void WaitForStop()
        {
            if (thread != null && thread != Thread.CurrentThread)
                thread.Join();
        }

        public void Stop()
        {
            SignalToStop();
            WaitForStop();
            thread = null;
        }

        /// <summary>
        /// The stub shows a message box with the resolution and ignores parentWindow. AForge opens
        /// the device's own DirectShow property page.
        /// </summary>
        public void DisplayPropertyPage(IntPtr parentWindow)
        {
            Size tamanho = (VideoResolution ?? VideoCapabilities[0]).FrameSize;
            MessageBox.Show(FilterInfoCollection.NomeSimulada + "\nResolucao: " + tamanho.Width + " x " + tamanho.Height,
                "Propriedades da camera");
        }

        private void Capturar()
        {
            while (!parar)
            {
                // Each frame is drawn here about every 100 ms, not taken from a camera, and is
                // disposed once the handlers return.
                using (Bitmap quadro = DesenharOlho((VideoResolution ?? VideoCapabilities[0]).FrameSize))
                {
                    NewFrameEventHandler evento = NewFrame;
                    if (evento != null)
                        evento(this, new NewFrameEventArgs(quadro));
                }
                Thread.Sleep(100);
            }
        }

        internal static Bitmap DesenharOlho(Size tamanho)
        {
            Bitmap bmp = new Bitmap(tamanho.Width, tamanho.Height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush pele = new SolidBrush(Color.FromArgb(220, 180, 160)))
            using (Brush iris = new SolidBrush(Color.FromArgb(150, 120, 90)))
            using (Brush pupila = new SolidBrush(Color.FromArgb(25, 25, 25)))
            {
                int cx = tamanho.Width / 2 + 12, cy = tamanho.Height / 2 + 5;
                g.FillRectangle(pele, 0, 0, tamanho.Width, tamanho.Height);
                g.FillEllipse(iris, cx - 45, cy - 45, 90, 90);
                g.FillEllipse(pupila, cx - 15, cy - 15, 30, 30);
            }
            return bmp;
        }
    }
}
