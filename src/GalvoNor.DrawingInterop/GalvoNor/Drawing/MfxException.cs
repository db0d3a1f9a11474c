/*
 * Pairs a four-byte native exception layout with a managed exception that carries an mfxStatus
 * value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GalvoNor.Drawing;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct NativeMfxException
{
	private int _opaque;
}

public class MfxException : Exception
{
	/// <summary>
	/// No constructor sets it, so it keeps its default until code assigns it.
	/// </summary>
	public mfxStatus status;
}


/// <summary>
/// Information about the framebuffer
/// </summary>
public struct ConfigInfo
{
	public int FramebufferBinding;
	public int Samples;
	public int StencilBits;
}
