/*
 * Owns a pointer to a native decoder session and exposes queries and decoding through Module1
 * calls. HasHardwareDevice is static and needs no session. The instance queries pass the stored
 * pointer, so after DisposeCore sets it to null they receive null. Decode(nint) turns the address
 * into a byte pointer and forwards it, with the length, to the byte* overload.
 */
using System;
using GalvoNor.Drawing;
using System.Runtime.InteropServices;

namespace GalvoNor.Drawing
{
    public sealed unsafe partial class D3D11MfxDecoderSession : IDisposable
    {
        private unsafe NativeD3D11DecoderSession* session;

        private object lockObject;

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool HasHardwareDevice()
        {
            return Module1.DecoderSessionHasHardwareDevice();
        }

        private unsafe void DisposeCore()
        {
            NativeD3D11DecoderSession* d3D11DecoderSession = this.session;
            // The session is destroyed before its memory is freed, and this order must hold. The
            // null check makes a second disposal skip both calls.
            if (d3D11DecoderSession != null)
            {
                Module1.DestroyDecoderSession(d3D11DecoderSession);
                Module1.delete(d3D11DecoderSession, 200uL);
            }
            this.session = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsInitialized()
        {
            // Returns whatever the native query reports for the current pointer, which may be null
            // after disposal.
            bool result = Module1.DecoderSessionIsInitialized(this.session);
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool HasFreeSurfaces()
        {
            int index = Module1.DecoderSessionGetFreeSurfaceIndex(this.session);
            GC.KeepAlive(this);
            // A negative index from the native side means no surface is free; index zero is a free
            // surface.
            return index >= 0;
        }

        public unsafe nint Decode(nint data, int length)
        {
            byte* ptr = (byte*)data.ToPointer();
            GC.KeepAlive(this);
            return Decode(ptr, length);
        }

        /// <summary>
        /// Releases the native session only when called with disposing true, as Dispose() does.
        /// Otherwise it does nothing.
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
