/*
 * Exercises OnScreenDisplay and its items by drawing into a Surface and checking pixel colours at
 * computed positions. xUnit builds a new instance per test, so each test gets a fresh display and
 * a 40-pixel font used for the slider geometry. The display's Updated event bumps a counter,
 * letting tests check how often a change is announced. Recording items note their name when drawn,
 * which shows which item the display chose to draw. Two small subclasses expose the sliders'
 * protected label formatting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GalvoNor.Drawing.Tests
{
    public class OnScreenDisplayTests : IDisposable
    {
        /// <summary>
        /// Draws nothing; it only appends its name to a shared list, so a test can see whether this
        /// item was drawn and in what order.
        /// </summary>
        private sealed class RecordingItem : IOsdItem
        {
            public readonly List<string> Drawn;
            private readonly string name;

            public RecordingItem(List<string> drawn, string name)
            {
                Drawn = drawn;
                this.name = name;
            }

            public void Draw(GraphicsArgs args, Rectangle dest, int scrollBarWidth)
            {
                Drawn.Add(name);
            }
        }

        /// <summary>
        /// Exists only to reach the protected GetStringValue from the tests.
        /// </summary>
        private sealed class ZoomLabel : ZoomSlider
        {
            public ZoomLabel() : base(SystemFonts.DefaultFont) { }

            public string For(float value)
            {
                return GetStringValue(value);
            }
        }

        private sealed class SliderLabel : Slider
        {
            public SliderLabel() : base(SystemFonts.DefaultFont) { }

            public string For(float value)
            {
                return GetStringValue(value);
            }
        }

        private readonly OnScreenDisplay display = new OnScreenDisplay();
        private readonly Font font = new Font(FontFamily.GenericSansSerif, 40, GraphicsUnit.Pixel);
        /// <summary>
        /// Counts Updated events since construction, or since a test resets it to zero.
        /// </summary>
        private int updates;

        public OnScreenDisplayTests()
        {
            display.Updated += (s, e) => updates++;
        }

        public void Dispose()
        {
            display.Dispose();
            font.Dispose();
        }

        /// <summary>
        /// Returns a 64-by-64 bitmap of one colour; the caller owns and disposes it.
        /// </summary>
        private static Bitmap Filled(Color color)
        {
            var image = new Bitmap(64, 64);
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(color);
            }
            return image;
        }

        [Fact]
        public void MessageIsShownAndDrawnInTheMiddle()
        {
            // Displaying a message enables the display and raises Updated exactly once. The corner
            // pixel keeps the background colour, while the central 200-by-100 band gains both
            // black and white pixels.
            Assert.False(display.Enabled);
            display.DisplayMessage("Saved");
            Assert.True(display.Enabled);
            Assert.Equal(1, updates);
            using (var surface = new Surface(400, 300, Color.Green))
            {
                display.Draw(surface.Args, new Rectangle(0, 0, 400, 300), 0);
                Assert.Equal(Color.Green.ToArgb(), surface[5, 5].ToArgb());
                Assert.True(surface.Count(Color.Black, new Rectangle(100, 100, 200, 100)) > 0);
                Assert.True(surface.Count(Color.White, new Rectangle(100, 100, 200, 100)) > 0);
            }
        }

        [Fact]
        public void OneItemIsShownForEachType()
        {
            // Two items, a slider and a zoom slider are queued, yet only "second" is drawn, so a
            // newer item replaces an older one of the same kind. The sliders are not recording
            // items and never touch the list.
            var drawn = new List<string>();
            display.DisplayItem(new RecordingItem(drawn, "first"));
            display.DisplayItem(new RecordingItem(drawn, "second"));
            display.DisplaySlider(0, 10, 5);
            display.DisplayZoomSlider(1, 16, 2, 2);
            using (var surface = new Surface(400, 300, Color.Green))
            {
                display.Draw(surface.Args, new Rectangle(0, 0, 400, 300), 0);
            }
            Assert.Equal(new[] { "second" }, drawn);
            // Null is rejected by both DisplayItem and Draw.
            Assert.Throws<ArgumentNullException>(() => display.DisplayItem(null));
            Assert.Throws<ArgumentNullException>(() => display.Draw(null, Rectangle.Empty, 0));
        }

        [Fact]
        public void HidingRaisesUpdatedOnlyWhenSomethingGoes()
        {
            display.DisplaySlider(0, 10, 5);
            display.DisplayMessage("Saved");
            // Reset after setup, so only the hiding calls are counted.
            updates = 0;
            // The second HideSlider finds no slider and raises nothing. The message still keeps
            // the display enabled.
            display.HideSlider();
            display.HideSlider();
            Assert.Equal(1, updates);
            Assert.True(display.Enabled);

            // Hide also removes the message and raises Updated only on the first call. The later
            // Draw leaves all 120,000 pixels green.
            display.Hide();
            display.Hide();
            Assert.Equal(2, updates);
            Assert.False(display.Enabled);
            using (var surface = new Surface(400, 300, Color.Green))
            {
                display.Draw(surface.Args, new Rectangle(0, 0, 400, 300), 0);
                Assert.Equal(400 * 300, surface.Count(Color.Green, new Rectangle(0, 0, 400, 300)));
            }
        }

        [Fact]
        public void ItemsAreHiddenAfterThreeSeconds()
        {
            var drawn = new List<string>();
            // This second display is never drawn. The test expects it to be disabled once
            // Application.DoEvents has run.
            var timed = new OnScreenDisplay();
            timed.DisplayItem(new RecordingItem(drawn, "timed"));
            display.DisplayItem(new RecordingItem(drawn, "stale"));
            updates = 0;
            // 3.1 seconds passes the three-second display time with a margin, so the items have
            // expired by the next Draw.
            Thread.Sleep(3100);

            // A Draw after the display time hides, before any timer tick.
            using (var surface = new Surface(10, 10, Color.Green))
            {
                display.Draw(surface.Args, new Rectangle(0, 0, 10, 10), 0);
            }
            Assert.False(display.Enabled);
            Assert.Equal(1, updates);

            Application.DoEvents();
            Assert.False(timed.Enabled);
            // Neither item was drawn: the expired display hid itself instead of drawing "stale",
            // and "timed" was never drawn at all.
            Assert.Empty(drawn);
            timed.Dispose();
        }

        [Fact]
        public void ImagesAreDrawnInTheirCorners()
        {
            using (var red = Filled(Color.Red))
            using (var blue = Filled(Color.Blue))
            using (var surface = new Surface(400, 300, Color.Green))
            {
                // With a 10-pixel scroll bar width, the checks bracket the image's edges to within
                // a pixel. Red at X 16 and green at X 14 put its left edge near 15. Red at Y 274
                // and green at Y 276 put its bottom just above the scroll bar band.
                new ImageOsdItem(red).Draw(surface.Args, new Rectangle(0, 0, 400, 300), 10);
                Assert.Equal(Color.Red.ToArgb(), surface[16, 212].ToArgb());
                Assert.Equal(Color.Red.ToArgb(), surface[78, 274].ToArgb());
                Assert.Equal(Color.Green.ToArgb(), surface[14, 212].ToArgb());
                Assert.Equal(Color.Green.ToArgb(), surface[16, 276].ToArgb());

                // The collection is laid out against the bottom-right corner. Blue is rightmost
                // and ends near X 375, red lies to its left, and there is a green gap between the
                // two.
                new ImageCollectionOsdItem(new[] { red, blue }).Draw(surface.Args, new Rectangle(0, 0, 400, 300), 10);
                Assert.Equal(Color.Red.ToArgb(), surface[233, 212].ToArgb());
                Assert.Equal(Color.Green.ToArgb(), surface[298, 212].ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), surface[312, 212].ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), surface[374, 274].ToArgb());
                Assert.Equal(Color.Green.ToArgb(), surface[376, 274].ToArgb());
            }
            using (var red = Filled(Color.Red))
            using (var surface = new Surface(100, 100, Color.Green))
            {
                // Under 60 pixels the image goes to the top left corner.
                new ImageOsdItem(red).Draw(surface.Args, new Rectangle(0, 0, 50, 50), 10);
                Assert.Equal(Color.Red.ToArgb(), surface[1, 1].ToArgb());
            }
        }

        [Fact]
        public void SlidersFillInProportionToTheirValue()
        {
            // These reproduce the layout the assertions assume: the slider frame's top sits one
            // font height plus 15 pixels above the bottom, and middle is its vertical centre.
            int top = 300 - font.Height - 15;
            int middle = top + font.Height / 2;
            using (var surface = new Surface(400, 300, Color.Green))
            {
                // The frame is 370 wide from X 15; 2.5 of 0 to 10 fills 92 of it.
                new Slider(font) { Min = 0, Max = 10, Value = 2.5f }.Draw(surface.Args, new Rectangle(0, 0, 400, 300), 0);
                // Six pixels above the frame is still background.
                Assert.Equal(Color.Green.ToArgb(), surface[200, top - 6].ToArgb());
                Assert.Equal(Color.White.ToArgb(), surface[60, middle].ToArgb());
                Assert.Equal(Color.White.ToArgb(), surface[100, middle].ToArgb());
                Assert.Equal(Color.Black.ToArgb(), surface[115, middle].ToArgb());
            }
            using (var surface = new Surface(330, 300, Color.Green))
            {
                // A 300-wide frame: optical zoom to 4 fills 60, digital zoom to 10 another 120.
                var slider = new ZoomSlider(font) { Min = 1, Max = 16, MaxOptical = 4, Value = 10, DisplayValue = 10, DisplayOptical = true };
                slider.Draw(surface.Args, new Rectangle(0, 0, 330, 300), 0);
                // With DisplayOptical set, the optical part from X 15 to 75 is white and the
                // digital part up to 195 is yellow. Unfilled track stays black.
                Assert.Equal(Color.White.ToArgb(), surface[40, middle].ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), surface[100, middle].ToArgb());
                Assert.Equal(Color.Black.ToArgb(), surface[280, middle].ToArgb());

                // Without it, the same fill to 195 is all white, so X 100 turns white and X 210,
                // past the fill's end, stays black.
                slider.DisplayOptical = false;
                slider.Draw(surface.Args, new Rectangle(0, 0, 330, 300), 0);
                Assert.Equal(Color.White.ToArgb(), surface[100, middle].ToArgb());
                Assert.Equal(Color.Black.ToArgb(), surface[210, middle].ToArgb());
            }
        }

        [Fact]
        public void ZoomLabelKeepsOneDecimalBelowEight()
        {
            // The decimal separator depends on culture, so the invariant culture is forced here
            // and restored in finally for the tests that follow.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                var label = new ZoomLabel();
                // Below eight, one decimal is kept and a whole number drops it; 7.94 shows as 7.9.
                // From eight up the value is whole, so 12.4 gives 12x.
                Assert.Equal("2.5x", label.For(2.5f));
                Assert.Equal("3x", label.For(3));
                Assert.Equal("7.9x", label.For(7.94f));
                Assert.Equal("8x", label.For(8));
                Assert.Equal("12x", label.For(12.4f));

                var slider = new SliderLabel { Min = 10, Max = 20 };
                // A plain slider shows its position in the range as a percent: 15 in 10 to 20 is
                // halfway, 50%.
                Assert.Equal("50%", slider.For(15));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
