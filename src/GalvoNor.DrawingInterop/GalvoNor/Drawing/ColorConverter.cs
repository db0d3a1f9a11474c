/*
 * A sealed disposable type with no fields and an empty Dispose(bool), so disposing it only
 * suppresses finalization.
 */
using System;
using GalvoNor.Drawing;
using System.Runtime.InteropServices;

namespace GalvoNor.Drawing
{
    public sealed unsafe class ColorConverter : IDisposable
    {
        protected ColorConverter()
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
    }
}
