/*
 * Draws a ReadingGuide onto a 100-by-100 green surface for each style and checks which pixels it
 * covers. It then checks how the two guide positions keep their spacing and stay within 0 to 100.
 * The Draw helper hands back the surface, and each caller disposes it.
 */
using System.Drawing;
using Xunit;

namespace GalvoNor.Drawing.Tests
{
    public class ReadingGuideTests
    {
        /// <summary>
        /// visible is the percentage handed to ReadingGuide.Draw; 100 draws the bands at full size.
        /// </summary>
        private static Surface Draw(ReadingGuide guide, float visible)
        {
            var surface = new Surface(100, 100, Color.Green);
            guide.Draw(surface.Args, new Rectangle(0, 0, 100, 100), visible);
            return surface;
        }

        [Fact]
        public void BlindsAndLinesAreDrawnAcrossOrDown()
        {
            var guide = new ReadingGuide { Style = ReadingGuideStyle.HorizontalBlinds };
            Assert.True(guide.Horizontal);
            // Horizontal blinds black out the top and the bottom and leave a clear strip in the
            // middle. Rows 20 and 80 are black, while rows 30 and 70 are untouched.
            using (var surface = Draw(guide, 100))
            {
                Assert.Equal(Color.Black.ToArgb(), surface[50, 20].ToArgb());
                Assert.Equal(Color.Green.ToArgb(), surface[50, 30].ToArgb());
                Assert.Equal(Color.Green.ToArgb(), surface[50, 70].ToArgb());
                Assert.Equal(Color.Black.ToArgb(), surface[50, 80].ToArgb());
            }

            guide.Style = ReadingGuideStyle.VerticalLines;
            Assert.False(guide.Horizontal);
            using (var surface = Draw(guide, 100))
            {
                // Vertical lines are drawn in yellow at X 25 and X 75, leaving the area beside and
                // between them clear.
                Assert.Equal(Color.Yellow.ToArgb(), surface[25, 50].ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), surface[75, 50].ToArgb());
                Assert.Equal(Color.Green.ToArgb(), surface[10, 50].ToArgb());
                Assert.Equal(Color.Green.ToArgb(), surface[50, 50].ToArgb());
            }

            guide.Style = ReadingGuideStyle.HorizontalLines;
            using (var surface = Draw(guide, 100))
            {
                Assert.Equal(Color.Yellow.ToArgb(), surface[50, 25].ToArgb());
                Assert.Equal(Color.Green.ToArgb(), surface[50, 10].ToArgb());
            }

            guide.Style = ReadingGuideStyle.None;
            using (var surface = Draw(guide, 100))
            {
                // None draws nothing, so every pixel stays green.
                Assert.Equal(100 * 100, surface.Count(Color.Green, new Rectangle(0, 0, 100, 100)));
            }
        }

        [Fact]
        public void BandsAreScaledByTheVisiblePercent()
        {
            var guide = new ReadingGuide { Style = ReadingGuideStyle.VerticalBlinds };
            using (var surface = Draw(guide, 50))
            {
                // At 50 percent visible, the left blind covers X 45 but stops before X 55.
                Assert.Equal(Color.Black.ToArgb(), surface[45, 50].ToArgb());
                Assert.Equal(Color.Green.ToArgb(), surface[55, 50].ToArgb());
            }
        }

        [Fact]
        public void GuidesKeepTheirGapAndCaps()
        {
            var guide = new ReadingGuide();
            // Setting guide 1 to 80 puts guide 2 10 above it. Pushed to 95, guide 1 is held at 90,
            // so guide 2 stays at 100.
            guide.Guide1Position = 80;
            Assert.Equal(90, guide.Guide2Position);
            guide.Guide1Position = 95;
            Assert.Equal(new[] { 90, 100 }, new[] { guide.Guide1Position, guide.Guide2Position });

            // Setting guide 2 to 5 drags guide 1 down, stopping at 0 with guide 2 at 10. Raising
            // guide 2 to 30 leaves guide 1 at 0, so the gap may widen.
            guide.Guide2Position = 5;
            Assert.Equal(new[] { 0, 10 }, new[] { guide.Guide1Position, guide.Guide2Position });
            guide.Guide2Position = 30;
            Assert.Equal(new[] { 0, 30 }, new[] { guide.Guide1Position, guide.Guide2Position });
            // Guide 1 at 25 pushes guide 2 to 35. Setting guide 2 back to 30 then pulls guide 1
            // down to 20, so whichever guide is set moves the other to keep a gap of at least 10.
            guide.Guide1Position = 25;
            guide.Guide2Position = 30;
            Assert.Equal(new[] { 20, 30 }, new[] { guide.Guide1Position, guide.Guide2Position });
            // Lowering guide 1 only widens the gap, so guide 2 stays at 30.
            guide.Guide1Position = 10;
            Assert.Equal(new[] { 10, 30 }, new[] { guide.Guide1Position, guide.Guide2Position });
        }
    }
}
