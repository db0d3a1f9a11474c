/*
 * Drives a canvas control through a private subclass that calls its protected paint, mouse-wheel
 * and preview-key handlers directly, with no window or message loop. xUnit builds a new class
 * instance for each test, so each test gets its own 400 by 300 canvas from the field initializer,
 * and Dispose releases it after letting go of any held modifier keys. Modifier keys are faked by
 * writing into Mono's X11 keyboard state through reflection, so the wheel test depends on Mono's
 * Windows Forms. The tests cover wheel panning against zooming, clamping of the scroll position,
 * arrow keys as input keys, and painting in split-screen and reading-guide modes.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GalvoNor.Controls;
using Xunit;

namespace GalvoNor.Drawing.Tests
{
    public class CanvasTests : IDisposable
    {
        /// <summary>
        /// Makes protected handlers public; each builds the event arguments that Windows Forms
        /// would otherwise pass in.
        /// </summary>
        private sealed class TestCanvas : CanvasControl
        {
            public void PaintTo(Graphics g)
            {
                OnPaint(new PaintEventArgs(g, ClientRectangle));
            }

            public void Wheel(int delta)
            {
                // The event has no button and zero clicks and sits at (10, 10); one notch is 120,
                // and a negative delta scrolls down.
                OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 10, 10, delta));
            }

            public bool IsInput(Keys key)
            {
                var e = new PreviewKeyDownEventArgs(key);
                OnPreviewKeyDown(e);
                // The handler may set IsInputKey on the arguments, so it is read back only after
                // the handler has run.
                return e.IsInputKey;
            }
        }

        private readonly TestCanvas canvas = new TestCanvas { Size = new Size(400, 300) };

        public void Dispose()
        {
            // The keyboard state is static and shared, so it is cleared before the next test; a
            // held Control or Shift would otherwise change that test's wheel handling.
            HoldKeys(Keys.None);
            canvas.Dispose();
        }

        /// <summary>
        /// Holds modifier keys down in Mono's X11 keyboard state, which Control.ModifierKeys reads.
        /// </summary>
        private static void HoldKeys(Keys keys)
        {
            var keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var state = (byte[])keyboard.GetType()
                .GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            // The high bit, 0x80, marks a key as down. Control and Shift are each set or cleared,
            // so Keys.None lets go of both.
            state[(int)Keys.ControlKey] = (byte)(keys.HasFlag(Keys.Control) ? 0x80 : 0);
            state[(int)Keys.ShiftKey] = (byte)(keys.HasFlag(Keys.Shift) ? 0x80 : 0);
        }

        [Fact]
        public void WheelZoomsWithControlAndOtherwisePans()
        {
            int zooms = 0;
            canvas.MouseWheelZoom += (s, e) => zooms++;
            canvas.SetScrollBarsVisible(true);
            // Against a 400 by 300 control this gives both a horizontal and a vertical range to
            // scroll through.
            canvas.ScrollBounds = new Rectangle(0, 0, 500, 300);

            // With no modifier, a notch down moves only the vertical position.
            canvas.Wheel(-120);
            Assert.Equal(0, canvas.HScrollValue);
            int page = canvas.VScrollValue;
            Assert.True(page > 0);
            // The opposite notch returns exactly to the origin, so a step up matches a step down.
            canvas.Wheel(120);
            Assert.Equal(Point.Empty, canvas.ScrollPosition);

            // Shift turns the wheel into horizontal panning.
            HoldKeys(Keys.Shift);
            canvas.Wheel(-120);
            Assert.True(canvas.HScrollValue > 0);
            Assert.Equal(0, canvas.VScrollValue);

            // Control raises MouseWheelZoom once and scrolls nothing.
            HoldKeys(Keys.Control);
            canvas.Wheel(-120);
            Assert.Equal(1, zooms);
            Assert.Equal(0, canvas.VScrollValue);

            // With no vertical range the wheel pans across.
            HoldKeys(Keys.None);
            // The position is reset first, so any horizontal movement is measured from zero and
            // not from the earlier Shift step.
            canvas.ScrollPosition = Point.Empty;
            canvas.ScrollBounds = new Rectangle(0, 0, 500, 0);
            canvas.Wheel(-120);
            Assert.True(canvas.HScrollValue > 0);
            Assert.Equal(1, zooms);
        }

        [Fact]
        public void ScrollPositionIsClampedToTheBounds()
        {
            // The position is clamped to Left..Right and Top..Bottom inclusive, here x -50..500
            // and y 10..300: (1000, 1000) becomes (500, 300) and (-1000, -1000) becomes (-50, 10).
            canvas.ScrollBounds = new Rectangle(-50, 10, 550, 290);
            canvas.ScrollPosition = new Point(1000, 1000);
            Assert.Equal(new Point(500, 300), canvas.ScrollPosition);
            canvas.ScrollPosition = new Point(-1000, -1000);
            Assert.Equal(new Point(-50, 10), canvas.ScrollPosition);
        }

        [Fact]
        public void ArrowKeysAreInputKeys()
        {
            foreach (var key in new[] { Keys.Left, Keys.Up, Keys.Right, Keys.Down })
            {
                Assert.True(canvas.IsInput(key));
            }
            // Letter keys are not claimed and go on to normal key handling.
            Assert.False(canvas.IsInput(Keys.A));
        }

        [Fact]
        public void SplitScreenTextFillsTheControl()
        {
            // The surface starts green, so any green left after painting is area the canvas did
            // not cover.
            using (var surface = new Surface(400, 300, Color.Green))
            {
                canvas.PaintTo(surface.Graphics);
                Assert.Equal(Color.Green.ToArgb(), surface[200, 150].ToArgb());

                canvas.IsSplitScreen = true;
                canvas.PaintTo(surface.Graphics);
                // In split-screen mode every pixel is painted over, and text colour shows in the
                // top band, the bottom band and the right band.
                Assert.Equal(0, surface.Count(Color.Green, new Rectangle(0, 0, 400, 300)));
                var text = SystemColors.ControlText;
                Assert.True(surface.Count(text, new Rectangle(0, 0, 400, 100)) > 0);
                Assert.True(surface.Count(text, new Rectangle(0, 200, 400, 100)) > 0);
                Assert.True(surface.Count(text, new Rectangle(300, 0, 100, 300)) > 0);
            }
        }

        [Fact]
        public void GuidesAreScaledByTheVisibleShareOfTheImage()
        {
            canvas.Guide.Style = ReadingGuideStyle.VerticalBlinds;
            using (var surface = new Surface(100, 100, Color.Green))
            {
                // Half the image width is visible, so 25 percent of it is half the destination.
                canvas.DrawGuide(surface.Args, new Size(200, 100), new Rectangle(0, 0, 100, 100), new Rectangle(0, 0, 100, 100));
                Assert.Equal(Color.Black.ToArgb(), surface[45, 50].ToArgb());
                Assert.Equal(Color.Green.ToArgb(), surface[55, 50].ToArgb());
            }
            using (var surface = new Surface(100, 100, Color.Green))
            {
                // Without an image size the whole destination stands for the image: pixels 20 and
                // 80 fall in black blinds and pixel 30 falls in a gap.
                canvas.DrawGuide(surface.Args, new Rectangle(0, 0, 100, 100));
                Assert.Equal(Color.Black.ToArgb(), surface[20, 50].ToArgb());
                Assert.Equal(Color.Green.ToArgb(), surface[30, 50].ToArgb());
                Assert.Equal(Color.Black.ToArgb(), surface[80, 50].ToArgb());
            }
        }
    }
}
