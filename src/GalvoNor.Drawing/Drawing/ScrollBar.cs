using System;
using System.Drawing;

namespace GalvoNor.Drawing
{
    /// <summary>
    /// Contains helper methods for drawing scroll bars.
    /// </summary>
    public static class ScrollBar
    {
        /// <summary>
        /// Draws bounds scrollbars.
        /// </summary>
        /// <param name="args">The <see cref="GraphicsArgs"/>.</param>
        /// <param name="dest">The destination <see cref="Size"/>.</param>
        /// <param name="location">The current location.</param>
        /// <param name="bounds">The bounds.</param>
        /// <param name="visibleFraction">The visible fraction.</param>
        /// <param name="width">The width of the vertical scrollbar and the height of the horizontal scrollbar.</param>
        public static void Draw(GraphicsArgs args, Size dest, PointF location, RectangleF bounds, SizeF visibleFraction, int width)
        {
            // A thumb is never shorter than two bar widths, so it stays easy to grab when the
            // visible fraction is tiny.
            int doubleWidth = width * 2;
            var g = args.Graphics;
			
            var corner = new Rectangle(dest.Width - width, dest.Height - width, width, width);
            g.FillRectangle(args.ForeBrush, corner);
			
            var hbar = new Rectangle(0, dest.Height - width, dest.Width - width, width);
            // The thumb starts as the whole track, which is what shows when everything is visible.
            var hthumb = (RectangleF)hbar;
            if (visibleFraction.Width < 1)
            {
                hthumb.Width = hbar.Width * visibleFraction.Width;
                // Math.Min keeps the minimum thumb from outgrowing a very short track.
                if (hthumb.Width < doubleWidth) { hthumb.Width = Math.Min(doubleWidth, hbar.Width); }
                // The thumb's travel is the track length minus its own width, scaled by how far
                // location lies through bounds. With track 300, thumb 60, bounds X 0, width 1000
                // and location 500, X = 120.
                hthumb.X = (hbar.Width - hthumb.Width) * (location.X - bounds.X) / bounds.Width;
            }
            g.FillRectangle(args.BackBrush, hbar);
            g.FillRectangle(args.ContrastBrush, hthumb);
            g.DrawRectangle(args.ForePen, hbar);

            var vbar = new Rectangle(dest.Width - width, 0, width, dest.Height - width);
            var vthumb = (RectangleF)vbar;
            if (visibleFraction.Height < 1)
            {
                vthumb.Height = vbar.Height * visibleFraction.Height;
                if (vthumb.Height < doubleWidth) { vthumb.Height = Math.Min(doubleWidth, vbar.Height); }
                vthumb.Y = (vbar.Height - vthumb.Height) * (location.Y - bounds.Y) / bounds.Height;
            }
            g.FillRectangle(args.BackBrush, vbar);
            g.FillRectangle(args.ContrastBrush, vthumb);
            g.DrawRectangle(args.ForePen, vbar);
        }
    }
}
