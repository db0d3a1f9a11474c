/*
 * Declares value types that match native C++ types by byte size only. Each carries NativeCppClass
 * and a StructLayout Size, and holds a single private field that covers just its first bytes.
 * Managed code cannot reach any member, so each type is an opaque block whose size the runtime
 * reserves. Nested Union types add explicit-layout blocks with one field at offset 0. Types marked
 * UnsafeValueType are flagged as holding a buffer that may overflow.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// Size 72 with one 8-byte long leaves 64 trailing bytes that the runtime reserves but no field
/// names.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct mfxBitstream
{
	private long data;

	/// <summary>
	/// A nested type adds nothing to the enclosing layout, so mfxBitstream stays at 72 bytes.
	/// Union1 is a separate 24-byte type.
	/// </summary>
	[NativeCppClass]
	[UnsafeValueType]
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal struct Union1
	{
		/// <summary>
		/// Fields is 24 bytes, the same as its enclosing Union1, with one long at the start.
		/// </summary>
		[NativeCppClass]
		[StructLayout(LayoutKind.Sequential, Size = 24)]
		internal struct Fields
		{
			private long value;
		}

		/// <summary>
		/// Explicit layout requires an offset on every field. FieldOffset(0) puts the long at the
		/// first byte.
		/// </summary>
		[FieldOffset(0)]
		private long value;
	}
}
/// <summary>
/// 32 bytes with one long, so 24 bytes after the field come only from Size.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
internal struct mfxFrameAllocResponse
{
	private long data;
}

/// <summary>
/// 92 bytes with one 4-byte int. Its two nested 4-byte unions are separate types and do not count
/// toward the 92.
/// </summary>
[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 92)]
internal struct mfxFrameAllocRequest
{
	private int data;

	/// <summary>
	/// Each union here is exactly its one int, 4 bytes, so Size adds no padding.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct Union2
	{
		[FieldOffset(0)]
		private int value;
	}

	[NativeCppClass]
	[UnsafeValueType]
	[StructLayout(LayoutKind.Explicit, Size = 4)]
	internal struct Union1
	{
		[FieldOffset(0)]
		private int value;
	}
}

/// <summary>
/// 64 bytes with one long at the start.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
[UnsafeValueType]
internal struct mfxFrameAllocator
{
	private long data;
}
/// <summary>
/// 264 bytes with a 4-byte int, the same size as CD3D11_BLEND_DESC.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 264)]
[UnsafeValueType]
[NativeCppClass]
internal struct D3D11_BLEND_DESC
{
	private int data;
}
/// <summary>
/// 24 bytes, the same as CD3D11_BOX.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
[UnsafeValueType]
internal struct D3D11_BOX
{
	private int data;
}
/// <summary>
/// 24 bytes, while D3D10_BUFFER_DESC and CD3D10_BUFFER_DESC are declared at 20, so the D3D10 and
/// D3D11 buffer blocks differ in size here.
/// </summary>
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct D3D11_BUFFER_DESC
{
	private int data;
}
/// <summary>
/// 8 bytes with an int leaves 4 bytes of padding. Unlike most neighbours, this type has no
/// UnsafeValueType.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct D3D11_COUNTER_DESC
{
	private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct D3D11_DEPTH_STENCILOP_DESC
{
	private int data;
}

/// <summary>
/// 52 bytes, the same as D3D11_SAMPLER_DESC and CD3D11_DEPTH_STENCIL_DESC.
/// </summary>
[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 52)]
internal struct D3D11_DEPTH_STENCIL_DESC
{
	private int data;
}
/// <summary>
/// The outer type has no UnsafeValueType though its three unions do, because an attribute on a
/// nested type does not carry over to the enclosing one. Each union is 12 bytes and the outer type
/// 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct D3D11_DEPTH_STENCIL_VIEW_DESC
{
	private int data;

	[StructLayout(LayoutKind.Explicit, Size = 12)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct Union1
	{
		[FieldOffset(0)]
		private int value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 12)]
	[UnsafeValueType]
	internal struct Union2
	{
		[FieldOffset(0)]
		private int value;
	}

	[StructLayout(LayoutKind.Explicit, Size = 12)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct Union3
	{
		[FieldOffset(0)]
		private int value;
	}
}


/// <summary>
/// 16 bytes with one long, so the second 8 bytes are padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct D3D11_MAPPED_SUBRESOURCE
{
	private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct D3D11_QUERY_DESC
{
	private int data;
}

/// <summary>
/// 40 bytes with an int at offset 0, matching CD3D11_RASTERIZER_DESC.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
[UnsafeValueType]
internal struct D3D11_RASTERIZER_DESC
{
	private int data;
}
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct D3D11_RENDER_TARGET_BLEND_DESC
{
	private int data;
}

/// <summary>
/// 20 bytes outside and 12 per union, the same split as D3D11_UNORDERED_ACCESS_VIEW_DESC.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct D3D11_RENDER_TARGET_VIEW_DESC
{
	private int data;

	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 12)]
	[UnsafeValueType]
	internal struct Union1
	{
		[FieldOffset(0)]
		private int value;
	}

	[StructLayout(LayoutKind.Explicit, Size = 12)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct Union2
	{
		[FieldOffset(0)]
		private int value;
	}

	[NativeCppClass]
	[UnsafeValueType]
	[StructLayout(LayoutKind.Explicit, Size = 12)]
	internal struct Union3
	{
		[FieldOffset(0)]
		private int value;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 52)]
[NativeCppClass]
[UnsafeValueType]
internal struct D3D11_SAMPLER_DESC
{
	private int data;
}

/// <summary>
/// Its unions are 16 bytes, larger than the 12 in the other view descriptions, and the outer type
/// is 24.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct D3D11_SHADER_RESOURCE_VIEW_DESC
{
	private int data;

	[NativeCppClass]
	[UnsafeValueType]
	[StructLayout(LayoutKind.Explicit, Size = 16)]
	internal struct Union1
	{
		[FieldOffset(0)]
		private int value;
	}

	[UnsafeValueType]
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 16)]
	internal struct Union2
	{
		[FieldOffset(0)]
		private int value;
	}

	[UnsafeValueType]
	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 16)]
	internal struct Union3
	{
		[FieldOffset(0)]
		private int value;
	}
}
/// <summary>
/// 16 bytes with one long, so the last 8 bytes are padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct D3D11_SUBRESOURCE_DATA
{
	private long data;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct D3D11_TEXTURE1D_DESC
{
	private int data;
}

/// <summary>
/// All four Texture2D descriptions here are 44 bytes: D3D11, CD3D11, D3D10 and CD3D10. The 1D forms
/// share 32 bytes and the 3D forms 36.
/// </summary>
[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct D3D11_TEXTURE2D_DESC
{
	private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
[UnsafeValueType]
internal struct D3D11_TEXTURE3D_DESC
{
	private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct D3D11_UNORDERED_ACCESS_VIEW_DESC
{
	private int data;

	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 12)]
	[UnsafeValueType]
	internal struct Union1
	{
		[FieldOffset(0)]
		private int value;
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Explicit, Size = 12)]
	[UnsafeValueType]
	internal struct Union2
	{
		[FieldOffset(0)]
		private int value;
	}

	[UnsafeValueType]
	[StructLayout(LayoutKind.Explicit, Size = 12)]
	[NativeCppClass]
	internal struct Union3
	{
		[FieldOffset(0)]
		private int value;
	}
}

/// <summary>
/// The float field takes 4 of the 24 bytes, and Size reserves the remaining 20.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
[UnsafeValueType]
internal struct D3D11_VIEWPORT
{
	private float data;
}

/// <summary>
/// Each ID3D11 type is exactly 8 bytes, one long with no padding, so Size and the field agree.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ID3D11Buffer
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ID3D11Device
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ID3D11DeviceContext
{
	private long data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ID3D11RenderTargetView
{
	private long data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ID3D11Resource
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ID3D11Texture1D
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ID3D11Texture2D
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ID3D11Texture3D
{
	private long data;
}

/// <summary>
/// 36 bytes with a 4-byte int at the start.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct _s__RTTICompleteObjectLocator2
{
	private int data;
}
/// <summary>
/// 56 bytes with a long at offset 0, leaving 48 bytes unnamed.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
[UnsafeValueType]
internal struct AllocatorContext
{
	private long data;
}
/// <summary>
/// 20 bytes, the same as D3D10_BUFFER_DESC.
/// </summary>
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct CD3D10_BUFFER_DESC
{
	private int data;
}
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CD3D10_TEXTURE1D_DESC
{
	private int data;
}
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct CD3D10_TEXTURE2D_DESC
{
	private int data;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct CD3D10_TEXTURE3D_DESC
{
	private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 264)]
[NativeCppClass]
[UnsafeValueType]
internal struct CD3D11_BLEND_DESC
{
	private int data;
}
[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CD3D11_BOX
{
	private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[UnsafeValueType]
[NativeCppClass]
internal struct CD3D11_BUFFER_DESC
{
	private int data;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CD3D11_COUNTER_DESC
{
	private int data;
}
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 52)]
internal struct CD3D11_DEPTH_STENCIL_DESC
{
	private int data;
}

/// <summary>
/// It has no nested unions, unlike D3D11_DEPTH_STENCIL_VIEW_DESC, yet its size is the same 24
/// bytes, since nested types never counted.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CD3D11_DEPTH_STENCIL_VIEW_DESC
{
	private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CD3D11_QUERY_DESC
{
	private int data;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct CD3D11_RASTERIZER_DESC
{
	private int data;
}
/// <summary>
/// 16 bytes with an int at the start, so 12 bytes are reserved only by Size.
/// </summary>
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct CD3D11_RECT
{
	private int data;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CD3D11_RENDER_TARGET_VIEW_DESC
{
	private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 52)]
[NativeCppClass]
[UnsafeValueType]
internal struct CD3D11_SAMPLER_DESC
{
	private int data;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CD3D11_SHADER_RESOURCE_VIEW_DESC
{
	private int data;
}
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CD3D11_TEXTURE1D_DESC
{
	private int data;
}
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct CD3D11_TEXTURE2D_DESC
{
	private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
internal struct CD3D11_TEXTURE3D_DESC
{
	private int data;
}
/// <summary>
/// 20 bytes with no nested unions, the same size as D3D11_UNORDERED_ACCESS_VIEW_DESC.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CD3D11_UNORDERED_ACCESS_VIEW_DESC
{
	private int data;
}
/// <summary>
/// 24 bytes with a float at the start, matching D3D11_VIEWPORT.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
[UnsafeValueType]
internal struct CD3D11_VIEWPORT
{
	private float data;
}

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct D3D10_BUFFER_DESC
{
	private int data;
}
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct D3D10_TEXTURE1D_DESC
{
	private int data;
}

[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct D3D10_TEXTURE2D_DESC
{
	private int data;
}

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct D3D10_TEXTURE3D_DESC
{
	private int data;
}

/// <summary>
/// 24 bytes with a long at offset 0 and, like the interface types, no UnsafeValueType.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct D3D11MemId
{
	private long data;
}
