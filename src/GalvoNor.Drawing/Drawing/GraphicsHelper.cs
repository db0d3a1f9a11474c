using System;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using GalvoNor.Drawing.Interop;
using System.ComponentModel;

namespace GalvoNor.Drawing
{
    /// <summary>
    /// Contains helper methods for Graphics and related objects.
    /// </summary>
    public static class GraphicsHelper
    {
        /// <summary>
        /// Gets screenshot as bitmap.
        /// </summary>
        public static Bitmap GetCapture(IntPtr hDC, Rectangle src)
        {
            // Both handles start at zero so the finally block only releases what was actually
            // created.
            IntPtr memDC = IntPtr.Zero;
            IntPtr oldBitmap = IntPtr.Zero;

            try
            {
                memDC = UnsafeNativeMethods.CreateCompatibleDC(hDC);

                // create bitmap in memory device context
                IntPtr newBitmap = UnsafeNativeMethods.CreateCompatibleBitmap(
                    hDC, src.Width, src.Height);

                // If the bitmap cannot be created, the method falls through and returns null
                // instead of throwing.
                if (newBitmap != IntPtr.Zero)
                {
                    // selects bitmap into memory device context
                    oldBitmap = UnsafeNativeMethods.SelectObject(memDC, newBitmap);

                    // copies screen compatible bitmap to our new bitmap
                    UnsafeNativeMethods.BitBlt(memDC, 0, 0,
                        src.Width, src.Height, // size to bitblt
                        hDC, src.X, src.Y, // source to bitblt
                        RasterOperation.SRCCOPY);

                    // selects the old bitmap back, since a bitmap held by a DC cannot be deleted
                    UnsafeNativeMethods.SelectObject(memDC, oldBitmap);

                    // creates Bitmap from bitmap handle
                    Bitmap bmp = Image.FromHbitmap(newBitmap);

                    // deletes bitmap object
                    UnsafeNativeMethods.DeleteObject(newBitmap);

                    return bmp;
                }
            }
            finally
            {
                if (oldBitmap != IntPtr.Zero)
                {
                    UnsafeNativeMethods.SelectObject(memDC, oldBitmap);
                }

                // The memory DC is deleted on every path, including when BitBlt or FromHbitmap
                // throws.
                if (memDC != IntPtr.Zero)
                {
                    UnsafeNativeMethods.DeleteDC(memDC);
                }
            }

            return null;
        }

        /// <summary>
        /// Sets character spacing.
        /// </summary>
        public static void SetTextCharacterExtra(this Graphics g, int extra)
        {
            // The HDC obtained from GetHdc must be released before the Graphics can be used again,
            // so the release is in the finally block.
            IntPtr hDC = IntPtr.Zero;

            try
            {
                hDC = g.GetHdc();
                SetTextCharacterExtra(hDC, extra);
            }
            finally
            {
                if (hDC != IntPtr.Zero)
                    g.ReleaseHdc(hDC);
            }
        }

        /// <summary>
        /// Sets character spacing.
        /// </summary>
        public static void SetTextCharacterExtra(IntPtr hDC, int extra)
        {
            // SetTextCharacterExtra returns Int32.MinValue on failure. Any other value is the
            // previous spacing.
            int size = UnsafeNativeMethods.SetTextCharacterExtra(hDC, extra);

            // determines if error occured setting character spacing
            if (size == Int32.MinValue)
            {
                // gets error number and throws exception
                throw new Win32Exception();
            }
        }

        /// <summary>
        /// Maps a world coordinate to page space through the current transform, because raw GDI
        /// calls ignore the GDI+ world transform.
        /// </summary>
        public static Point Transform(this Graphics g, PointF p)
        {
            var points = new[] { p };

            g.TransformPoints(
                System.Drawing.Drawing2D.CoordinateSpace.Page,
                System.Drawing.Drawing2D.CoordinateSpace.World,
                points);

            return Point.Round(points[0]);
        }

        public static Rectangle Transform(this Graphics g, RectangleF p)
        {
            // Only two corners are transformed, so the result is axis-aligned. Under a rotation or
            // flip, FromLTRB can receive left greater than right.
            var points = new[] { p.Location, p.GetBottomRight() };

            g.TransformPoints(
                System.Drawing.Drawing2D.CoordinateSpace.Page,
                System.Drawing.Drawing2D.CoordinateSpace.World,
                points);

            var rect = RectangleF.FromLTRB(
                points[0].X, points[0].Y, points[1].X, points[1].Y);

            return Rectangle.Round(rect);
        }

        /// <summary>
        /// Horizontal/vertical mirrored output.
        /// </summary>
        public static void TextOut(
            Graphics g, string text, PointF p, Font font)
        {
            // GDI TextOut draws through the HDC, which is how mirrored output that GDI+ DrawString
            // does not give is produced. The point is transformed first, because the Graphics
            // cannot be used while its HDC is out.
            Point point = Transform(g, p);
            IntPtr hDC = g.GetHdc();
            IntPtr oldFont = UnsafeNativeMethods.SelectObject(
                hDC, font.ToHfont());

            try
            {
                TextOut(hDC, point, text);
            }
            finally
            {
                // Restores the previous font. The handle this returns is the one created by
                // ToHfont, and it is deleted here.
                UnsafeNativeMethods.DeleteObject(
                    UnsafeNativeMethods.SelectObject(hDC, oldFont));

                g.ReleaseHdc(hDC);
            }
        }

        public static void TextOut(IntPtr hDC, Point p, string text)
        {
            // The text must not be null; its length is passed as the character count.
            UnsafeNativeMethods.TextOut(
                hDC, p.X, p.Y, text, text.Length);
        }
    }
}
