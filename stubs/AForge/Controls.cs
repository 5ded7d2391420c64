// Stand-in for AForge.Controls.VideoSourcePlayer (AForge.NET is not served by the package
// registry): a control that shows the frames of its VideoSource, raising NewFrame before it draws
// each one. Written from this project's callers.
using System;
using System.Drawing;
using System.Windows.Forms;
using AForge.Video;

namespace AForge.Controls
{
    public class VideoSourcePlayer : Control
    {
        public delegate void NewFrameHandler(object sender, ref Bitmap image);

        private IVideoSource videoSource;
        private Bitmap quadroAtual;
        private readonly object trava = new object();

        public event NewFrameHandler NewFrame;

        public VideoSourcePlayer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Black;
        }

        public bool AutoSizeControl { get; set; }

        public IVideoSource VideoSource
        {
            get { return videoSource; }
            set
            {
                if (videoSource != null)
                    videoSource.NewFrame -= videoSource_NewFrame;
                videoSource = value;
                if (videoSource != null)
                    videoSource.NewFrame += videoSource_NewFrame;
            }
        }

        private void videoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            Bitmap imagem = (Bitmap)eventArgs.Frame.Clone();
            NewFrameHandler evento = NewFrame;
            if (evento != null)
                evento(this, ref imagem);
            lock (trava)
            {
                if (quadroAtual != null)
                    quadroAtual.Dispose();
                quadroAtual = imagem;
            }
            try
            {
                if (IsHandleCreated && !IsDisposed)
                    BeginInvoke((MethodInvoker)delegate
                    {
                        if (AutoSizeControl)
                        {
                            // sized to the frame, the player stays centred in its parent
                            Size = new Size(imagem.Width + 2, imagem.Height + 2);
                            if (Parent != null)
                                Location = new Point((Parent.ClientSize.Width - Width) / 2, (Parent.ClientSize.Height - Height) / 2);
                        }
                        Invalidate();
                    });
            }
            catch (InvalidOperationException)
            {
                // a janela fechou enquanto chegava o quadro
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            lock (trava)
            {
                if (quadroAtual != null)
                    e.Graphics.DrawImage(quadroAtual, 1, 1, ClientSize.Width - 2, ClientSize.Height - 2);
            }
        }
    }
}
