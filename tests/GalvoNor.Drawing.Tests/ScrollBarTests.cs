/*
 * Checks the drawn scroll bars, and the helper extensions that set bounds and values on Windows
 * Forms scroll bars. The drawing tests read pixel colours on a 200-by-200 surface with bars 20
 * pixels wide. The bounds test traces how the large change, small change and maximum are derived
 * from the bar's length and its range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace GalvoNor.Drawing.Tests
{
    public class ScrollBarTests
    {
        [Fact]
        public void BarsAreDrawnWithThumbsFromLocationAndVisibleFraction()
        {
            using (var surface = new Surface(200, 200, Color.Green))
            {
                // The visible fraction is 0.5 across and 0.01 down. The 20-by-20 corner where the
                // bars meet is white, and the image area above the bars is untouched.
                ScrollBar.Draw(surface.Args, new Size(200, 200), new PointF(50, 100),
                    new RectangleF(0, 0, 100, 100), new SizeF(0.5f, 0.01f), 20);

                Assert.Equal(Color.White.ToArgb(), surface[190, 190].ToArgb());
                Assert.Equal(Color.Green.ToArgb(), surface[90, 90].ToArgb());
                // Across: a 180-pixel track, a thumb of 90 from X 45.
                Assert.Equal(Color.Black.ToArgb(), surface[30, 190].ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), surface[60, 190].ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), surface[130, 190].ToArgb());
                Assert.Equal(Color.Black.ToArgb(), surface[150, 190].ToArgb());
                // Down: the thumb is held at two bar widths, at the end of the track.
                Assert.Equal(Color.Black.ToArgb(), surface[190, 130].ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), surface[190, 150].ToArgb());
            }
        }

        [Fact]
        public void AWhollyVisibleImageHasAThumbAsLongAsTheTrack()
        {
            using (var surface = new Surface(200, 200, Color.Green))
            {
                // A visible fraction of 1 or more, here 1 across and 2 down, gives each thumb the
                // full track length.
                ScrollBar.Draw(surface.Args, new Size(200, 200), PointF.Empty,
                    RectangleF.Empty, new SizeF(1, 2), 20);
                Assert.Equal(Color.Yellow.ToArgb(), surface[10, 190].ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), surface[170, 190].ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), surface[190, 10].ToArgb());
            }
        }

        [Fact]
        public void ValueBoundsMakeTheMaximumReachable()
        {
            using (var bar = new HScrollBar { Width = 400 })
            {
                // For a 400-pixel bar, LargeChange is a tenth of the length, 40, and SmallChange
                // is half that, 20. Maximum is 500 plus 40 minus 1, 539, because a Windows Forms
                // scroll bar's value only reaches Maximum minus LargeChange plus 1, which here is
                // 500.
                bar.SetValueBounds(0, 500);
                Assert.Equal(new[] { 40, 20, 539 }, new[] { bar.LargeChange, bar.SmallChange, bar.Maximum });
                Assert.True(bar.Enabled);
                // SetBoundedValue clamps to 0 through 500, unless its second argument is true,
                // which allows up to Maximum, 539. Negative values clamp to 0.
                bar.SetBoundedValue(1000);
                Assert.Equal(500, bar.Value);
                bar.SetBoundedValue(1000, true);
                Assert.Equal(539, bar.Value);
                bar.SetBoundedValue(-5);
                Assert.Equal(0, bar.Value);
                // Shift moves relative to the current value: 0 + 30 - 10 = 20.
                bar.Shift(30);
                bar.Shift(-10);
                Assert.Equal(20, bar.Value);

                // An empty range disables the bar, sets LargeChange 1, SmallChange 0 and Maximum
                // equal to the bound, and Shift cannot move off 5.
                bar.SetValueBounds(5, 5);
                Assert.False(bar.Enabled);
                Assert.Equal(new[] { 1, 0, 5 }, new[] { bar.LargeChange, bar.SmallChange, bar.Maximum });
                bar.Shift(10);
                Assert.Equal(5, bar.Value);

                // From an empty range, the new page still pads the maximum.
                bar.SetValueBounds(10, 300);
                bar.SetBoundedValue(1000);
                Assert.Equal(300, bar.Value);
            }
            using (var bar = new VScrollBar { Height = 150 })
            {
                bar.SetValueBounds(0, 100);
                // A vertical bar derives LargeChange from its Height: a tenth of 150 is 15.
                Assert.Equal(15, bar.LargeChange);
            }
            // The helpers are extension methods, so calling them statically with a null bar throws
            // ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => ScrollBarHelper.Shift(null, 1));
            Assert.Throws<ArgumentNullException>(() => ScrollBarHelper.SetValueBounds(null, 0, 1));
            Assert.Throws<ArgumentNullException>(() => ScrollBarHelper.SetBoundedValue(null, 0));
        }
    }
}
