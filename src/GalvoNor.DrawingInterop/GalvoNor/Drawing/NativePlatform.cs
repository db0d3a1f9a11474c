/*
 * Declares fixed-size value types that reserve the byte counts of native layouts while exposing no
 * readable members. Each StructLayout Size fixes the total size. Where that size exceeds the one
 * private field, the remaining bytes are padding. The nested Explicit-layout types place their
 * single field at offset zero, in the manner of union storage. Nested type declarations add no
 * bytes to the struct that encloses them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GalvoNor.Drawing
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	public struct AnglePrivate
	{
		private long _opaque;
	}

	/// <summary>
	/// Reserves 200 bytes, of which only the first eight are named; UnsafeValueType tells the
	/// runtime to guard this buffer against overruns.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 200)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct NativeD3D11DecoderSession
	{
		private long _opaque;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct mfxHDLPair
{
	private long _opaque;
}

/// <summary>
/// Size 208 covers the whole block by itself, because the nested ParamUnion is only a type
/// declaration and not a field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 208)]
[NativeCppClass]
[UnsafeValueType]
internal struct mfxVideoParam
{
	private long _opaque;

	[StructLayout(LayoutKind.Explicit, Size = 168)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct ParamUnion
	{
		/// <summary>
		/// A four-byte int sits at offset zero, and Size 168 reserves the rest of the union.
		/// </summary>
		[FieldOffset(0)]
		private int _value;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct mfxVariant
{
	private long _opaque;

	[StructLayout(LayoutKind.Explicit, Size = 8)]
	[CLSCompliant(false)]
	[NativeCppClass]
	public struct data
	{
		[FieldOffset(0)]
		private long _value;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 184)]
[NativeCppClass]
[UnsafeValueType]
internal struct mfxFrameSurface1
{
	private long _opaque;

	[StructLayout(LayoutKind.Explicit, Size = 8)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct SurfaceUnion
	{
		[FieldOffset(0)]
		private long _value;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 96)]
[UnsafeValueType]
[NativeCppClass]
internal struct mfxFrameData
{
	private long _opaque;

	[StructLayout(LayoutKind.Explicit, Size = 8)]
	[NativeCppClass]
	internal struct Union1
	{
		[FieldOffset(0)]
		private long _value;
	}

	/// <summary>
	/// Unlike most of its sibling unions this one is two bytes, and its size exactly equals its
	/// short field.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 2)]
	[NativeCppClass]
	internal struct Union2
	{
		[FieldOffset(0)]
		private short _value;
	}

	[StructLayout(LayoutKind.Explicit, Size = 8)]
	[NativeCppClass]
	internal struct Union3
	{
		[FieldOffset(0)]
		private long _value;
	}

	[StructLayout(LayoutKind.Explicit, Size = 8)]
	[NativeCppClass]
	internal struct Union4
	{
		[FieldOffset(0)]
		private long _value;
	}

	[StructLayout(LayoutKind.Explicit, Size = 8)]
	[NativeCppClass]
	internal struct Union5
	{
		[FieldOffset(0)]
		private long _value;
	}

	[StructLayout(LayoutKind.Explicit, Size = 8)]
	[NativeCppClass]
	internal struct Union6
	{
		[FieldOffset(0)]
		private long _value;
	}

	[StructLayout(LayoutKind.Explicit, Size = 2)]
	[NativeCppClass]
	internal struct Union7
	{
		[FieldOffset(0)]
		private short _value;
	}

	[StructLayout(LayoutKind.Explicit, Size = 8)]
	[NativeCppClass]
	internal struct Union8
	{
		[FieldOffset(0)]
		private long _value;
	}

	[StructLayout(LayoutKind.Explicit, Size = 8)]
	[NativeCppClass]
	internal struct Union9
	{
		[FieldOffset(0)]
		private long _value;
	}

	[StructLayout(LayoutKind.Explicit, Size = 8)]
	[NativeCppClass]
	internal struct Union10
	{
		[FieldOffset(0)]
		private long _value;
	}
}

namespace std.filesystem.bj.__l2
{
	/// <summary>
	/// Eight bytes hold exactly one long, so _dirs fills the struct with no padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct _Delete_directory_scope_guard
	{
		private long _dirs;
	}
}
