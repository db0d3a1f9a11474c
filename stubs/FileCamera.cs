// Stand-in for a camera device, which these machines lack: a camera control that takes its frames
// from the image files of a folder, one after another, as a live feed would hand them in.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalvoNor.Controls;
using GalvoNor.Drawing;

namespace GalvoNor.Stubs
{
    /// <summary>
    /// A camera control whose frames are the image files of a folder.
    /// </summary>
    public class FileCamera : CameraControlBase
    {
        private static readonly string[] Extensions = { ".bmp", ".gif", ".jpeg", ".jpg", ".png", ".tif", ".tiff" };

        private readonly string[] files;
        private readonly Timer timer;
        private int index = -1;
        private Bitmap frame;

        public FileCamera(CanvasControl canvas, ColorCombo combo, string folder)
            : base(canvas, combo)
        {
            files = Directory.GetFiles(folder)
                .Where(f => Extensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f, StringComparer.Ordinal)
                .ToArray();
            MaxZoom = 8.0F;
            timer = new Timer { Interval = 1000 };
            timer.Tick += (s, e) => NextFrame();
        }

        public override bool IsConnected
        {
            get { return files.Length > 0; }
        }

        public override void StartVideo()
        {
            IsVideoRunning = true;
            NextFrame();
            timer.Start();
        }

        public override void StopVideo()
        {
            timer.Stop();
            IsVideoRunning = false;
        }

        /// <summary>
        /// Moves to the next file, as a new frame arriving from the device.
        /// </summary>
        private void NextFrame()
        {
            if (files.Length == 0)
            {
                return;
            }
            int next = (index + 1) % files.Length;
            bool changed = next != index;
            if (changed)
            {
                using (var image = Image.FromFile(files[next]))
                {
                    if (frame != null)
                    {
                        frame.Dispose();
                    }
                    frame = new Bitmap(image);
                }
                index = next;
            }
            HandleFrameMotion(changed ? 1 : 0);
        }

        // The base rotates and disposes the bitmaps it gets, so each is a copy of the frame.
        protected override Bitmap GetLiveBitmap()
        {
            return frame == null ? null : new Bitmap(frame);
        }

        protected override void UpdateLiveBitmap(Bitmap bitmap)
        {
            if (frame == null || bitmap.Size != frame.Size)
            {
                throw new ArgumentException("The buffer does not fit the frame.", "bitmap");
            }
            using (var g = Graphics.FromImage(bitmap))
            {
                g.DrawImage(frame, 0, 0, frame.Width, frame.Height);
            }
        }

        protected override Bitmap GetStillBitmap()
        {
            return GetLiveBitmap();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
                if (frame != null)
                {
                    frame.Dispose();
                    frame = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
