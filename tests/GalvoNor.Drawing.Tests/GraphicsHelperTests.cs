using System.Drawing;
using Xunit;

namespace GalvoNor.Drawing.Tests
{
    public class GraphicsHelperTests
    {
        [Fact]
        public void PointsAndRectanglesAreMappedToWholePagePixels()
        {
            // libgdiplus does not map between world and page space (it leaves the points as
            // they are), so only the rounding and the corners are checked here.
            using (var bitmap = new Bitmap(10, 10))
            using (var g = Graphics.FromImage(bitmap))
            {
                Assert.Equal(new Point(1, 3), g.Transform(new PointF(1.4f, 2.6f)));
                Assert.Equal(new Rectangle(1, 3, 4, 2), g.Transform(new RectangleF(1.4f, 2.6f, 3.7f, 1.5f)));
            }
        }
    }
}
