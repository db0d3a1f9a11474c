/*
 * Checks a camera control through TestCamera on a CanvasControl by feeding frames by hand and
 * drawing into a 100 x 100 surface prefilled with green, so any pixel the camera leaves undrawn
 * stays green. xUnit builds a fresh instance for each test, and Dispose releases the camera and
 * the canvas, so no state passes from one test to the next. Feed posts motion notices, and the
 * tests let them run with Application.DoEvents before they check the collected notices list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using GalvoNor.Camera;
using GalvoNor.Controls;
using Xunit;

namespace GalvoNor.Drawing.Tests
{
    public class CameraTests : IDisposable
    {
        private readonly CanvasControl canvas = new CanvasControl();
        private readonly TestCamera camera;
        private readonly List<MotionEventArgs> notices = new List<MotionEventArgs>();

        public CameraTests()
        {
            camera = new TestCamera(canvas);
            camera.Motion += (s, e) => notices.Add(e);
            camera.SetViewportSize(new Size(100, 100), 0);
        }

        public void Dispose()
        {
            camera.Dispose();
            canvas.Dispose();
        }

        private Surface Draw()
        {
            var surface = new Surface(100, 100, Color.Green);
            camera.Draw(surface.Args);
            return surface;
        }

        private void ShowFrame(Bitmap frame)
        {
            camera.IsShown = true;
            // IsShown is set before feeding because a frame fed while hidden posts no notice and
            // makes no live bitmap, as the motion test shows.
            camera.Feed(frame, 1);
            // Runs the notices the feed posted, so their handlers have run before the caller draws
            // or asserts.
            Application.DoEvents();
        }

        [Fact]
        public void ViewfinderPaintsTheNewestFrameInEachDrawMode()
        {
            // The frame is 200 x 100, red on its left half and blue on its right, as the Full and
            // Capture checks below show.
            ShowFrame(TestCamera.MakeFrame(200, 100, Color.Red, Color.Blue));

            using (var surface = Draw())
            {
                // Clipped: the left square of the frame fills the viewport (its edge is smoothed).
                Assert.Equal(98 * 98, surface.Count(Color.Red, new Rectangle(1, 1, 98, 98)));
            }

            canvas.Guide.Style = ReadingGuideStyle.HorizontalBlinds;
            using (var surface = Draw())
            {
                Assert.Equal(Color.Black.ToArgb(), surface[50, 10].ToArgb());
                Assert.Equal(Color.Red.ToArgb(), surface[50, 50].ToArgb());
            }
            canvas.Guide.Style = ReadingGuideStyle.None;

            foreach (var mode in new[] { CameraImageDrawMode.Full, CameraImageDrawMode.Capture })
            {
                // Both modes fit the 200 x 100 frame to the 100-pixel width, so the scale is 0.5,
                // the picture is 100 x 50, and it is centred at Y (100 - 50) / 2 = 25.
                camera.SetDrawMode(mode);
                using (var surface = Draw())
                {
                    // Letterboxed into 100 x 50 at Y 25; the bars are not painted.
                    Assert.Equal(Color.Green.ToArgb(), surface[50, 10].ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), surface[25, 50].ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), surface[75, 50].ToArgb());
                    Assert.Equal(Color.Green.ToArgb(), surface[50, 90].ToArgb());
                }
            }

            camera.SetDrawMode(CameraImageDrawMode.VirtualXY);
            camera.SetZoom(2);
            camera.SetLocation(new PointF(80, 0));
            using (var surface = Draw())
            {
                // Image pixels 80 to 130 across, twice as large: red up to X 40, then blue.
                Assert.Equal(Color.Red.ToArgb(), surface[10, 50].ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), surface[90, 50].ToArgb());
            }

            // A new frame replaces the old one. Still in VirtualXY at zoom 2, image pixels 80 to
            // 130 are now all lime, so the inner square is lime.
            camera.Feed(TestCamera.MakeFrame(200, 100, Color.Lime, Color.Lime), 1);
            Application.DoEvents();
            using (var surface = Draw())
            {
                Assert.Equal(98 * 98, surface.Count(Color.Lime, new Rectangle(1, 1, 98, 98)));
            }
        }

        [Fact]
        public void WithoutCameraOrFrameTheViewportIsCleared()
        {
            // With the camera disconnected, no pixel is left green: the viewport is cleared to
            // black and something white is drawn on it.
            camera.Connected = false;
            using (var surface = Draw())
            {
                Assert.Equal(Color.Black.ToArgb(), surface[0, 0].ToArgb());
                Assert.True(surface.Count(Color.White, new Rectangle(0, 0, 100, 100)) > 0);
                Assert.Equal(0, surface.Count(Color.Green, new Rectangle(0, 0, 100, 100)));
            }

            camera.Connected = true;
            using (var surface = Draw())
            {
                Assert.Equal(10000, surface.Count(Color.Black, new Rectangle(0, 0, 100, 100)));
            }
        }

        [Fact]
        public void FramesAreRotatedAndBuffersReused()
        {
            // A 180-degree turn moves the blue right half to the left, so the Clipped view shows
            // blue where it showed red before.
            camera.SetManualRotation(RotateFlipType.Rotate180FlipNone);
            for (int i = 0; i < 4; i++)
            {
                ShowFrame(TestCamera.MakeFrame(200, 100, Color.Red, Color.Blue));
                Draw().Dispose();
            }
            Assert.True(camera.LiveBitmapsUpdated > 0);
            using (var surface = Draw())
            {
                Assert.Equal(98 * 98, surface.Count(Color.Blue, new Rectangle(1, 1, 98, 98)));
            }

            // A frame of another size makes the update refuse the old buffer; a new one is made.
            int made = camera.LiveBitmapsMade;
            // Under Rotate180FlipNone the 100 x 200 frame keeps its shape, so it cannot reuse the
            // 200 x 100 buffer. The view is still Clipped, whose scroll bounds are empty.
            ShowFrame(TestCamera.MakeFrame(100, 200, Color.Red, Color.Blue));
            Assert.Equal(made + 1, camera.LiveBitmapsMade);
            Assert.Equal(new SizeF(0, 0), camera.ScrollBounds.Size);
        }

        [Fact]
        public void MotionIsPostedWhileShownWithItsInvalidateFlag()
        {
            var frame = TestCamera.MakeFrame(200, 100, Color.Red, Color.Blue);
            camera.Feed(frame, 1);
            Application.DoEvents();
            Assert.Empty(notices);
            Assert.Equal(0, camera.LiveBitmapsMade);

            camera.IsShown = true;
            camera.Feed(frame, 0.5f);
            camera.Feed(frame, 0);
            Application.DoEvents();
            Assert.Equal(new[] { 0.5f, 0f }, notices.ConvertAll(n => n.Motion));
            Assert.True(notices[0].Invalidate);
            Assert.True(notices[1].Invalidate, "within the redraw span");

            // After 600 ms the first check shows that the redraw span has ended. The two feeds
            // place the threshold above 0.05 and at most 0.1.
            Thread.Sleep(600);
            notices.Clear();
            camera.Feed(frame, 0.05f);
            camera.Feed(frame, 0.1f);
            Application.DoEvents();
            Assert.False(notices[0].Invalidate, "below the threshold, after the redraw span");
            Assert.True(notices[1].Invalidate, "at the threshold");
        }

        [Fact]
        public void TargetAndRotationChangesForceThreeUpdates()
        {
            var frame = TestCamera.MakeFrame(200, 100, Color.Red, Color.Blue);
            camera.IsShown = true;
            // Each change forces the next three notices to invalidate, although 0.05 is below the
            // threshold; the fourth notice falls back to the threshold and does not invalidate.
            foreach (Action change in new Action[]
                {
                    () => camera.SetCameraTarget(CameraTarget.Distance),
                    () => camera.SetManualRotation(RotateFlipType.Rotate90FlipNone),
                })
            {
                notices.Clear();
                change();
                for (int i = 0; i < 4; i++)
                {
                    camera.Feed(frame, 0.05f);
                    Application.DoEvents();
                }
                Assert.Equal(new[] { true, true, true, false }, notices.ConvertAll(n => n.Invalidate));
            }
        }

        [Fact]
        public void StillMotionIsDroppedWhileThreeNoticesAreQueued()
        {
            var frame = TestCamera.MakeFrame(20, 10, Color.Red, Color.Blue);
            camera.IsShown = true;
            // Five still frames are fed before DoEvents: three zero notices are queued, the fourth
            // and fifth are dropped, and the 0.01 notice is kept because it is not still.
            for (int i = 0; i < 5; i++)
            {
                camera.Feed(frame, 0);
            }
            camera.Feed(frame, 0.01f);
            Application.DoEvents();
            Assert.Equal(new[] { 0f, 0f, 0f, 0.01f }, notices.ConvertAll(n => n.Motion));
        }

        [Fact]
        public void ZoomAndPanFollowTheScrollBounds()
        {
            ShowFrame(TestCamera.MakeFrame(200, 100, Color.Red, Color.Blue));
            int changes = 0;
            camera.ScrollBoundsChanged += (s, e) => changes++;
            camera.SetDrawMode(CameraImageDrawMode.VirtualXY);
            camera.SetViewportSize(new Size(100, 100), 10);
            camera.SetZoom(2);
            // The mode, the viewport and the zoom each raise ScrollBoundsChanged once, which gives
            // the count of 3.
            Assert.Equal(3, changes);
            // The numbers fit a viewport of 100 - 10 = 90 pixels, which shows 45 image pixels at
            // zoom 2, so the bounds end at 200 - 45 = 155 and 100 - 45 = 55. VisibleFraction uses
            // the full 100 pixels: 50 of 200 and 50 of 100 image pixels.
            Assert.Equal(RectangleF.FromLTRB(0, 0, 155, 55), camera.ScrollBounds);
            Assert.Equal(new SizeF(0.25f, 0.5f), camera.VisibleFraction);

            camera.SetLocation(new PointF(500, -5));
            Assert.Equal(new PointF(155, 0), camera.ScrollLocation);
            // Offsets are halved at zoom 2. (-20, 20) moves by (-10, 10) to (145, 10) with nothing
            // left over. (100, 0) asks for 50 more, only 10 fit below 155, and the other 40 are
            // returned.
            Assert.Equal(PointF.Empty, camera.OffsetScrollLocation(new PointF(-20, 20)));
            Assert.Equal(new PointF(145, 10), camera.ScrollLocation);
            Assert.Equal(new PointF(40, 0), camera.OffsetScrollLocation(new PointF(100, 0)));
            Assert.Equal(new PointF(155, 10), camera.ScrollLocation);

            // An image smaller than the viewport can be moved within it.
            camera.SetZoom(1);
            // At zoom 1 the 200 x 100 image is smaller than the 300 x 300 viewport on both axes,
            // so the bounds run from 200 - 300 = -100 and 100 - 300 = -200 up to 0, and the old
            // location is clamped to (0, 0).
            camera.SetViewportSize(new Size(300, 300), 0);
            Assert.Equal(RectangleF.FromLTRB(-100, -200, 0, 0), camera.ScrollBounds);
            Assert.Equal(new PointF(0, 0), camera.ScrollLocation);
        }

        [Fact]
        public void ZoomIsRangeCheckedAndOtherModesHaveNoBounds()
        {
            ShowFrame(TestCamera.MakeFrame(200, 100, Color.Red, Color.Blue));
            // The allowed zoom range excludes 0.5 and 4.5 and includes 3, and SetZoomPreview
            // refuses the same two values.
            Assert.Throws<ArgumentOutOfRangeException>(() => camera.SetZoom(0.5f));
            Assert.Throws<ArgumentOutOfRangeException>(() => camera.SetZoom(4.5f));
            Assert.Throws<ArgumentOutOfRangeException>(() => camera.SetZoomPreview(0.5f));
            Assert.Throws<ArgumentOutOfRangeException>(() => camera.SetZoomPreview(4.5f));
            camera.SetZoomPreview(3);
            Assert.Equal(3, camera.ZoomPreview);

            camera.SetDrawMode(CameraImageDrawMode.VirtualXY);
            camera.SetLocation(new PointF(50, 50));
            // Clipped mode has no bounds, ignores SetLocation and returns no remainder. It keeps
            // the (50, 0) that the VirtualXY location (50, 50) was clamped to.
            camera.SetDrawMode(CameraImageDrawMode.Clipped);
            Assert.Equal(RectangleF.Empty, camera.ScrollBounds);
            camera.SetLocation(new PointF(10, 10));
            Assert.Equal(new PointF(50, 0), camera.ScrollLocation);
            Assert.Equal(PointF.Empty, camera.OffsetScrollLocation(new PointF(10, 10)));
        }

        [Fact]
        public void CaptureStillGivesAJpegAtItsStart()
        {
            Assert.Null(camera.CaptureStill());
            camera.Still = TestCamera.MakeFrame(64, 48, Color.Red, Color.Blue);
            using (var stream = camera.CaptureStill())
            {
                // The stream is rewound to 0, so Image.FromStream reads it without seeking.
                Assert.Equal(0, stream.Position);
                using (var image = Image.FromStream(stream))
                {
                    Assert.Equal(ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
                    Assert.Equal(new Size(64, 48), image.Size);
                }
            }
            camera.Connected = false;
            Assert.Null(camera.CaptureStill());
        }

        [Fact]
        public void AdjustmentsKeepTheirRanges()
        {
            // Before SetRanges, 1 is out of range for brightness. After SetRanges(-100, 100), both
            // ends are accepted and 101 and -101 are refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => camera.SetBrightness(1));
            camera.SetRanges(-100, 100);
            camera.SetBrightness(-100);
            camera.SetContrast(100);
            camera.SetSaturation(50);
            Assert.Equal(new[] { -100, 100, 50 }, new[] { camera.Brightness, camera.Contrast, camera.Saturation });
            Assert.Equal("brightness", Assert.Throws<ArgumentOutOfRangeException>(() => camera.SetBrightness(101)).ParamName);
            Assert.Equal("contrast", Assert.Throws<ArgumentOutOfRangeException>(() => camera.SetContrast(-101)).ParamName);
            Assert.Equal("saturation", Assert.Throws<ArgumentOutOfRangeException>(() => camera.SetSaturation(101)).ParamName);

            // The grayscale contrast accepts 15 and 85 but not 14 or 86, and a percentile of 0 is
            // refused. The second call leaves percentile 31 and contrast 85.
            camera.SetGrayscaleContrast(30, 15);
            camera.SetGrayscaleContrast(31, 85);
            Assert.Equal(31, camera.ContrastPercentile);
            Assert.Equal(85, camera.GrayscaleContrast);
            Assert.Equal("percentile", Assert.Throws<ArgumentOutOfRangeException>(() => camera.SetGrayscaleContrast(0, 50)).ParamName);
            Assert.Equal("contrast", Assert.Throws<ArgumentOutOfRangeException>(() => camera.SetGrayscaleContrast(30, 14)).ParamName);
            Assert.Equal("contrast", Assert.Throws<ArgumentOutOfRangeException>(() => camera.SetGrayscaleContrast(30, 86)).ParamName);

            // The offsets take -255 and 255 and refuse 256 and -256, and the tint amount takes
            // 500.
            camera.SetContrastOffset(-255);
            camera.SetThresholdOffset(255);
            Assert.Throws<ArgumentOutOfRangeException>(() => camera.SetContrastOffset(256));
            Assert.Throws<ArgumentOutOfRangeException>(() => camera.SetThresholdOffset(-256));
            camera.SetTintAmount(500);
            Assert.Equal(new[] { -255, 255, 500 }, new[] { camera.ContrastOffset, camera.ThresholdOffset, camera.TintAmount });
        }

        [Fact]
        public void ImageColoursFollowComboInversionAndMode()
        {
            Assert.Equal(Color.White.ToArgb(), camera.ImageForeColor.ToArgb());
            Assert.Equal(Color.Black.ToArgb(), camera.ImageBackColor.ToArgb());

            camera.SetColorCombo(new ColorCombo(Color.FromArgb(255, 200, 0), Color.FromArgb(0, 0, 128), Color.Red));
            // Inverted in Color mode, each channel is complemented: (255, 200, 0) becomes (0, 55,
            // 255) and (0, 0, 128) becomes (255, 255, 127). In Binary the combo's two colours swap
            // instead.
            camera.SetColorInverted(true);
            Assert.Equal(Color.FromArgb(0, 55, 255).ToArgb(), camera.ImageForeColor.ToArgb());
            Assert.Equal(Color.FromArgb(255, 255, 127).ToArgb(), camera.ImageBackColor.ToArgb());

            camera.SetColorMode(ColorMode.Binary);
            Assert.Equal(Color.FromArgb(0, 0, 128).ToArgb(), camera.ImageForeColor.ToArgb());
            Assert.Equal(Color.FromArgb(255, 200, 0).ToArgb(), camera.ImageBackColor.ToArgb());

            camera.SetColorInverted(false);
            Assert.Equal(Color.FromArgb(255, 200, 0).ToArgb(), camera.ImageForeColor.ToArgb());
            Assert.Throws<ArgumentNullException>(() => camera.SetColorCombo(null));
        }

        [Fact]
        public void TargetFallsBackAndRotationsCombine()
        {
            Assert.Equal(CameraTarget.Document, camera.EffectiveTarget);
            // Automatic falls back to Document until Detect reports a target, and a manual Self
            // then overrides the detected Distance.
            camera.SetCameraTarget(CameraTarget.Automatic);
            Assert.Equal(CameraTarget.Document, camera.EffectiveTarget);
            camera.Detect(CameraTarget.Distance);
            Assert.Equal(CameraTarget.Distance, camera.EffectiveTarget);
            camera.SetCameraTarget(CameraTarget.Self);
            Assert.Equal(CameraTarget.Self, camera.EffectiveTarget);

            camera.DeviceRotation = RotateFlipType.Rotate90FlipNone;
            camera.SetCameraTarget(CameraTarget.Document);
            camera.SetManualRotation(RotateFlipType.Rotate180FlipNone);
            // Device Rotate90FlipNone and manual Rotate180FlipNone add up to 270 in either order
            // because neither is flipped.
            Assert.Equal(RotateFlipType.Rotate270FlipNone, camera.CombinedRotateFlipType);
        }

        [Fact]
        public void DeviceCallsOfTheBaseAreNotImplemented()
        {
            // StartVideo comes from a plain CameraControlBase and the other calls from the test
            // camera. Each must throw NotImplementedException with this exact message.
            var calls = new Action[]
            {
                new CameraControlBase(canvas, Surface.Combo).StartVideo,
                camera.StopVideo,
                camera.Refocus,
                camera.TriggerStillCapture,
                () => camera.SetContinuousAutofocus(true),
                () => camera.SetCameraFocus(1),
            };
            foreach (var call in calls)
            {
                var e = Assert.Throws<NotImplementedException>(call);
                Assert.Equal("The camera does not support this operation.", e.Message);
            }
        }
    }
}
