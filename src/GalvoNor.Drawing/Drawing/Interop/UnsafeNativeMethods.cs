/*
 * Declares gdi32 entry points for drawing through a memory device context: creating a compatible
 * DC and bitmap, selecting the bitmap into it, copying pixels with BitBlt, freeing the handles,
 * and drawing text with added spacing between characters. The handles are raw IntPtr values with
 * no wrapper, so each one created must be released with DeleteObject or DeleteDC.
 */
using System;
using System.Runtime.InteropServices;

namespace GalvoNor.Drawing.Interop
{
    /// <summary>
    /// Windows GDI calls that <see cref="GraphicsHelper"/> makes. They run on Windows only.
    /// </summary>
    internal static class UnsafeNativeMethods
    {
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int width, int height);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr obj);

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int width, int height,
            IntPtr hdcSrc, int xSrc, int ySrc, RasterOperation rop);

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteObject(IntPtr obj);

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteDC(IntPtr hdc);

        /// <summary>
        /// SetLastError lets the caller read the Win32 error with Marshal.GetLastWin32Error after a
        /// failed call.
        /// </summary>
        [DllImport("gdi32.dll", SetLastError = true)]
        public static extern int SetTextCharacterExtra(IntPtr hdc, int extra);

        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool TextOut(IntPtr hdc, int x, int y, string text, int length);
    }

    /// <summary>
    /// Raster operation codes for <see cref="UnsafeNativeMethods.BitBlt"/>.
    /// </summary>
    internal enum RasterOperation
    {
        SRCCOPY = 0x00CC0020
    }
}
