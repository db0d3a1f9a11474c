/*
 * Wraps a bitmap with a Graphics and a GraphicsArgs built from the shared colour combo. A test
 * draws through the args, then reads pixels back one at a time or counts them in a rectangle. The
 * constructor clears the bitmap to the background before it binds the args to the graphics.
 * Dispose releases the args, then the graphics, then the bitmap.
 */
using System;
using System.Drawing;

namespace GalvoNor.Drawing.Tests
{
    /// <summary>
    /// A bitmap to draw into through <see cref="GraphicsArgs"/>, and to read pixels back from.
    /// </summary>
    internal sealed class Surface : IDisposable
    {
        public static readonly ColorCombo Combo = new ColorCombo(Color.White, Color.Black, Color.Yellow);

        public Surface(int width, int height, Color background)
        {
            Bitmap = new Bitmap(width, height);
            Graphics = Graphics.FromImage(Bitmap);
            Graphics.Clear(background);
            Args = new GraphicsArgs(Combo);
            Args.SetGraphics(Graphics);
        }

        public Bitmap Bitmap { get; private set; }

        public Graphics Graphics { get; private set; }

        public GraphicsArgs Args { get; private set; }

        public Color this[int x, int y]
        {
            // Rebuilding the colour from its ARGB value drops any colour name, so a comparison
            // with Color.FromArgb rests on the channels alone.
            get { return Color.FromArgb(Bitmap.GetPixel(x, y).ToArgb()); }
        }

        /// <summary>
        /// Counts the pixels of a colour within an area.
        /// </summary>
        public int Count(Color color, Rectangle area)
        {
            int count = 0;
            // Top and Left are inclusive and Bottom and Right exclusive, so an empty rectangle
            // counts 0.
            for (int y = area.Top; y < area.Bottom; y++)
            {
                for (int x = area.Left; x < area.Right; x++)
                {
                    // Comparing ARGB integers lets a named colour such as Color.Black match a
                    // pixel.
                    if (Bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        public void Dispose()
        {
            Args.Dispose();
            Graphics.Dispose();
            Bitmap.Dispose();
        }
    }
}
