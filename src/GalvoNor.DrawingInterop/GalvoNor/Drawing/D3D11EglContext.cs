/*
 * Wraps native EGL surfaces and a context for managed callers. D3D11EglContext holds the pointer
 * d, and Display returns the first 64-bit value stored at it. CreateSurface passes that same
 * pointer, with a size and a shared handle, to a new EglSurface. The surface keeps the pointer so
 * DisposeCore can hand that value back to eglDestroySurface. MakeCurrent, Flush and Finish forward
 * to native calls, and these members call GC.KeepAlive so the wrapper stays reachable until the
 * call returns.
 */
using System;
using GalvoNor.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace GalvoNor.Drawing
{
    public sealed unsafe class EglSurface : IDisposable
    {
        private unsafe AnglePrivate* d;

        private unsafe void* eglSurface;

        private unsafe void DisposeCore()
        {
            // If the pointer was never set or was already cleared, the native destroy is skipped.
            // Both fields are cleared either way, so a second Dispose does nothing.
            if (d != null)
            {
                // Passes the value that D3D11EglContext.Display returns for the same pointer,
                // together with this surface's own pointer.
                Module1.eglDestroySurface(*(long*)d, eglSurface);
            }
            eglSurface = null;
            d = null;
        }

        public unsafe nint Handle
        {
            get
            {
                // Yields zero after disposal, because DisposeCore sets eglSurface to null.
                nint result = new IntPtr(eglSurface);
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeCore();
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public sealed unsafe partial class D3D11EglContext : IDisposable
	{
		public AnglePrivate* d;

		public unsafe nint Display()
		{
			nint result = new IntPtr(*(long*)d);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe EglSurface CreateSurface(int width, int height, nint sharedHandle)
		{
			return new EglSurface(d, width, height, sharedHandle);
		}

		public void MakeCurrent(EglSurface surface)
		{
			// A null surface becomes IntPtr.Zero, so callers may pass null and the nint overload
			// gets a zero handle.
			nint handle = ((surface != null) ? surface.Handle : IntPtr.Zero);
			MakeCurrent(handle);
			GC.KeepAlive(this);
		}

		public void Flush()
		{
			Module1.glFlush();
			GC.KeepAlive(this);
		}

		public void Finish()
		{
			Module1.glFinish();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// REFERENCE and SOFTWARE share the code 12812. Any other value, including an undefined
		/// cast, throws InvalidEnumArgumentException naming driverType.
		/// </summary>
		private static int GetAngleDeviceType(D3D_DRIVER_TYPE driverType)
		{
			return driverType switch
			{
				D3D_DRIVER_TYPE.D3D_DRIVER_TYPE_HARDWARE => 12810, 
				D3D_DRIVER_TYPE.D3D_DRIVER_TYPE_REFERENCE => 12812, 
				D3D_DRIVER_TYPE.D3D_DRIVER_TYPE_NULL => 13406, 
				D3D_DRIVER_TYPE.D3D_DRIVER_TYPE_SOFTWARE => 12812, 
				D3D_DRIVER_TYPE.D3D_DRIVER_TYPE_WARP => 12811, 
				_ => throw new InvalidEnumArgumentException("driverType", (int)driverType, typeof(D3D_DRIVER_TYPE)), 
			};
		}

		/// <summary>
		/// Frees native state only when disposing is true. With false, nothing is released.
		/// </summary>
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeCore();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
