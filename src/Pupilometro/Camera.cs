/*
 * Wraps a DirectShow capture device and processes its frames. A vertical offset in position, moved
 * by an asynchronous loop, decides where CutArea crops, and DrawTarget overlays a fixed reticle.
 * Calibration stores an accepted dark circular blob's rectangle in pupilRectangle, and Tracker
 * then accepts only blobs of similar size, so Calibration must succeed first. Tracker returns the
 * blob centre's pixel distance from the image centre, or -1 when no blob is accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AForge.Video.DirectShow;
using System.Drawing;
using System.Drawing.Imaging;

using AForge.Video;
using AForge.Controls;
using AForge.Imaging.Filters;
using AForge.Imaging;
using AForge.Math.Geometry;


namespace ServiceSolaris
{
    public class Camera
    {
        /// <summary>
        /// Stays empty until Calibration accepts a blob. With zero size, Tracker's window only
        /// admits blobs narrower or shorter than 10 pixels.
        /// </summary>
        private Rectangle pupilRectangle;

        public enum Movimment { Stoped, GoingUp, GoingDown }

        public Movimment StatusMov { get; private set; }

        public FilterInfoCollection VideoDevices { get; set; }
        public VideoCaptureDevice VideoDevice { get; set; }

        private int Tick { get; set; }
        /// <summary>
        /// Vertical crop offset in pixels from the centre, where a negative value moves the crop
        /// up. The movement loop changes it, and CutArea nudges it back at the edges.
        /// </summary>
        public int position = 0;

        public Camera()
        {
            VideoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            Tick = 1;
            pupilRectangle = new Rectangle();
            StatusMov = Movimment.Stoped;
        }

        /// <summary>
        /// Uses the last enumerated device whose moniker contains the text; if none matches,
        /// VideoDevice stays null and StartCamera throws. Tick is set only inside the loop, so with
        /// no devices it stays 0.
        /// </summary>
        public Camera(string monikerString)
        {
            VideoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            foreach (FilterInfo info in VideoDevices)
            {
                if (info.MonikerString.Contains(monikerString))
                    VideoDevice = new VideoCaptureDevice(info.MonikerString);
                Tick = 1;
                pupilRectangle = new Rectangle();
            }
            StatusMov = Movimment.Stoped;
        }

        public void StartCamera()
        {
            if (VideoDevice == null) throw new Exception("A camera não foi encontrada.");
            if (VideoDevice.IsRunning) throw new Exception("A camera já está sendo usada.");
            VideoDevice.Start();
        }

        public void StopCamera()
        {
            if (VideoDevice == null) throw new Exception("A camera não foi iniciada.");
            VideoDevice.SignalToStop();
            VideoDevice.WaitForStop();
            VideoDevice.Stop();
        }

        /// <summary>
        /// Only a call that finds the camera stopped starts the loop; a call made during movement
        /// just changes the direction the running loop reads. Because it is async void, callers
        /// cannot await it.
        /// </summary>
        public async void UpRegionCamera()
        {
            bool parada = StatusMov == Movimment.Stoped;
            StatusMov = Movimment.GoingUp;
            if (parada)
                await ChangeRegionCamera();
        }


        public async void DownRegionCamera()
        {
            bool parada = StatusMov == Movimment.Stoped;
            StatusMov = Movimment.GoingDown;
            if (parada)
                await ChangeRegionCamera();
        }

        public void StopMovimment()
        {
            StatusMov = Movimment.Stoped;
        }

        /// <summary>
        /// Every 10 ms this shifts position by Tick in the current direction until StopMovimment
        /// sets Stoped. For example, moving up for about 100 ms with Tick 1 lowers position by
        /// about 10.
        /// </summary>
        private async Task ChangeRegionCamera()
        {
            while (StatusMov != Movimment.Stoped)
            {
                if (StatusMov == Movimment.GoingUp)
                    position -= Tick;
                else position += Tick;
                await Task.Delay(10);
            }
        }

        /// <summary>
        /// Crops a width×height area centred horizontally and shifted vertically by position.
        /// Example: a 480-high image with height 200 and position 0 gives y = 140. At an edge the
        /// crop is clamped and position steps back by one, so a loop that is still running keeps
        /// pushing against the limit.
        /// </summary>
        public void CutArea(int width, int height, ref Bitmap image)
        {
            Point newPoint = new Point();
            int y = image.Height / 2 - height / 2 + position;
            newPoint.X = image.Width / 2 - width / 2;

            if (y > 0 && y < image.Height - height)
                newPoint.Y = y;
            else if (y <= 0)
            {
                newPoint.Y = 0;
                position++;
            }
            else if (y >= image.Height - height)
            {
                newPoint.Y = image.Height - height;
                position--;
            }

            Crop filterCrop = new Crop(new Rectangle(newPoint.X, newPoint.Y, width, height));
            image = filterCrop.Apply(image);
        }

        /// <summary>
        /// Draws an 80×60 ellipse centred on the image, with an 80-pixel horizontal line and a
        /// 30-pixel vertical line through the centre.
        /// </summary>
        public void DrawTarget(ref Bitmap image)
        {
            int x, y;
            Graphics g = Graphics.FromImage(image);
            x = image.Width / 2;
            y = image.Height / 2;
            int len = 30;
            int width = 40;
            g.DrawEllipse(Pens.Yellow,new Rectangle(new Point(x - width, y - len), new Size(width * 2, len * 2)));
            g.DrawLine(Pens.Yellow, x - width, y, x + width, y);
            g.DrawLine(Pens.Yellow, x, y - len / 2, x, y + len / 2);
            g.Dispose();
        }

        public double Tracker(ref Bitmap image, int radiusColor)
        {
            // The caller gets back this untouched clone, with the detection outline drawn on it.
            Bitmap imagemP = (Bitmap)image.Clone();
            Point centerOriginal = new Point(imagemP.Width / 2, imagemP.Height / 2);
            EuclideanColorFiltering filter = new EuclideanColorFiltering(
           new AForge.Imaging.RGB(System.Drawing.Color.Black), (short)radiusColor);

            Bitmap img = image;
            // Filters the caller's bitmap in place, keeping colours within radiusColor of black;
            // img and image are the same object.
            filter.ApplyInPlace(image);

            BitmapData data = img.LockBits(
                     new Rectangle(0, 0, image.Width, image.Height),
                     ImageLockMode.ReadOnly, image.PixelFormat);

            UnmanagedImage unmanaged = Grayscale.CommonAlgorithms.Y.Apply(
                               new UnmanagedImage(data));

            // Binarizes the grayscale copy at level 20. The bitmap can be unlocked afterwards
            // because both filters return new images.
            UnmanagedImage im = new AForge.Imaging.Filters.Threshold(20).
                           Apply(unmanaged);

            img.UnlockBits(data);

            BlobCounter blobCounter = new BlobCounter();

            blobCounter.ProcessImage(im);
            Blob[] blobs = blobCounter.GetObjectsInformation();
            Blob blob = null;
            if (blobs != null && blobs.Count() > 0)
            {
                blob = blobs.Where(delegate (Blob b)
                {
                    return b.Rectangle.Width == blobs.Max(
                      delegate (Blob x)
                      { return x.Rectangle.Width; });
                }).First();
                List<AForge.IntPoint> edges = blobCounter.GetBlobsEdgePoints(blob);
                SimpleShapeChecker shapeChecker = new SimpleShapeChecker();
                shapeChecker.RelativeDistortionLimit = 0.09f;
                
                // Accepts the blob only if it is circular within 0.09 relative distortion and its
                // width or height lies strictly within 10 pixels of the calibrated size. For
                // example, a calibrated width of 40 admits widths 31 to 49.
                if (shapeChecker.IsCircle(edges) &&
                     ((blob.Rectangle.Width > pupilRectangle.Width - 10 &&
                     blob.Rectangle.Width < pupilRectangle.Width + 10) ||
                     (blob.Rectangle.Height > pupilRectangle.Height - 10 &&
                     blob.Rectangle.Height < pupilRectangle.Height + 10)))
                {
                    Graphics g = Graphics.FromImage(imagemP);
                    g.DrawEllipse(Pens.Cyan, blob.Rectangle);
                    g.Dispose();

                
                }
                else
                {
                    blob = null;
                }
            }
            image = imagemP;
            if(blob != null)
            {
                Point blobCenter = new Point(blob.Rectangle.X + blob.Rectangle.Width / 2, blob.Rectangle.Y + blob.Rectangle.Height / 2);
                // Distance in pixels. Example: in a 640×480 image the centre is (320,240), and a
                // blob rectangle (300,230,40,40) has centre (320,250), giving 10.
                double distanciaEuclidiana = Math.Sqrt(Math.Pow((centerOriginal.X - blobCenter.X), 2) + Math.Pow((centerOriginal.Y - blobCenter.Y), 2));
                return distanciaEuclidiana;
            }
            return -1;
        }

        /// <summary>
        /// Runs Tracker's filter and grayscale steps but counts blobs without thresholding, and
        /// accepts a circular blob narrower than 60 pixels within 0.1 relative distortion. On
        /// success it marks the centre with a red 6×6 dot, outlines the blob and stores its
        /// rectangle; otherwise pupilRectangle keeps its previous value.
        /// </summary>
        public void Calibration(ref Bitmap image, int radiusColor)
        {
            Bitmap imagemP = (Bitmap)image.Clone();
            EuclideanColorFiltering filter = new EuclideanColorFiltering(
          new AForge.Imaging.RGB(System.Drawing.Color.Black), (short)radiusColor);

            Bitmap img = image;
            filter.ApplyInPlace(image);

            BitmapData data = img.LockBits(
                     new Rectangle(0, 0, image.Width, image.Height),
                     ImageLockMode.ReadOnly, image.PixelFormat);

            UnmanagedImage unmanaged = Grayscale.CommonAlgorithms.Y.Apply(
                               new UnmanagedImage(data));

            img.UnlockBits(data);

            BlobCounter blobCounter = new BlobCounter();

            blobCounter.ProcessImage(unmanaged);
            Blob[] blobs = blobCounter.GetObjectsInformation();

            if (blobs != null && blobs.Count() > 0)
            {
                Blob blob;

                blob = blobs.Where(delegate (Blob b)
                {
                    return b.Rectangle.Width == blobs.Max(
                      delegate (Blob x)
                      { return x.Rectangle.Width; });
                }).First();

                List<AForge.IntPoint> edges = blobCounter.GetBlobsEdgePoints(blob);

                SimpleShapeChecker shapeChecker = new SimpleShapeChecker();
                shapeChecker.RelativeDistortionLimit = 0.1f;

                if (shapeChecker.IsCircle(edges) && blob.Rectangle.Width < 60)
                {
                    Graphics g = Graphics.FromImage(imagemP);
                    g.FillEllipse(Brushes.Red, new Rectangle(new Point(blob.Rectangle.Width / 2 + blob.Rectangle.X - 3, blob.Rectangle.Height / 2 + blob.Rectangle.Y - 3), new Size(6, 6)));
                    g.DrawEllipse(Pens.Cyan, blob.Rectangle);
                    g.Dispose();
                    pupilRectangle = blob.Rectangle;
                }
            }
            image = imagemP;
        }
    }
}
