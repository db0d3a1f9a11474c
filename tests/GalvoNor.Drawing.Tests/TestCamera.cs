/*
 * Derives a camera control whose frames, still image, connection state and device rotation are set
 * by the test and handed back to the base class through the overrides. Counters record how often a
 * live bitmap was made and how often one was redrawn in place. Feed stores the frame before it
 * passes the motion to the base, so any live-bitmap call that follows sees that frame. MakeFrame
 * builds frames in two colours, so a test can read orientation from the pixels.
 */
using System;
using System.Drawing;
using GalvoNor.Camera;
using GalvoNor.Controls;

namespace GalvoNor.Drawing.Tests
{
    /// <summary>
    /// A camera control as a program derives it: it hands in the frames a test gives it.
    /// </summary>
    internal sealed class TestCamera : CameraControlBase
    {
        public TestCamera(CanvasControl canvas)
            : base(canvas, Surface.Combo)
        {
            MaxZoom = 4;
            Connected = true;
        }

        public bool Connected { get; set; }

        public Bitmap Frame { get; set; }

        public Bitmap Still { get; set; }

        public RotateFlipType DeviceRotation { get; set; }

        public int LiveBitmapsMade { get; private set; }

        public int LiveBitmapsUpdated { get; private set; }

        public override bool IsConnected
        {
            get { return Connected; }
        }

        protected override RotateFlipType CameraRotateFlipType
        {
            get { return DeviceRotation; }
        }

        /// <summary>
        /// Hands in a frame with its motion, as a capture thread does.
        /// </summary>
        public void Feed(Bitmap frame, float motion)
        {
            Frame = frame;
            HandleFrameMotion(motion);
        }

        public void SetRanges(int min, int max)
        {
            MinBrightness = MinContrast = MinSaturation = min;
            MaxBrightness = MaxContrast = MaxSaturation = max;
        }

        public void Detect(CameraTarget target)
        {
            AutomaticTarget = target;
        }

        protected override Bitmap GetLiveBitmap()
        {
            LiveBitmapsMade++;
            // Returns a copy, so the caller can own and dispose it without touching Frame; with no
            // frame set it returns null.
            return Frame == null ? null : new Bitmap(Frame);
        }

        protected override void UpdateLiveBitmap(Bitmap bitmap)
        {
            // The bitmap passed in must match the current frame's size; a frame of another size
            // throws rather than being drawn into a bitmap of the old size.
            if (bitmap.Size != Frame.Size)
            {
                throw new ArgumentException("The frame size changed.", "bitmap");
            }
            LiveBitmapsUpdated++;
            using (var g = Graphics.FromImage(bitmap))
            {
                g.DrawImage(Frame, 0, 0, Frame.Width, Frame.Height);
            }
        }

        protected override Bitmap GetStillBitmap()
        {
            return Still == null ? null : new Bitmap(Still);
        }

        /// <summary>
        /// Makes a frame whose left half is one colour and right half another.
        /// </summary>
        public static Bitmap MakeFrame(int width, int height, Color left, Color right)
        {
            var frame = new Bitmap(width, height);
            using (var g = Graphics.FromImage(frame))
            using (var brush = new SolidBrush(right))
            {
                g.Clear(left);
                // The right half starts at width / 2 and is width - width / 2 wide, so for a width
                // of 5 the left gets 2 columns and the right gets 3.
                g.FillRectangle(brush, width / 2, 0, width - width / 2, height);
            }
            return frame;
        }
    }
}
