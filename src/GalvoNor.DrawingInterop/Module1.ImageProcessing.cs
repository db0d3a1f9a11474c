/*
 * Low-level helpers for a native image pipeline. They initialize and copy OpenCV Mat, scalar, size
 * and input-array structs at raw byte offsets, wrap ONNX Runtime handles, and read string and
 * filesystem-status records. The ImageProcessor routines treat one block as a set of Mats at fixed
 * offsets. Both contrast paths read the source at offset 0 and write the Mat at 404. The dynamic
 * path keeps its lookup table at 280, caches its parameters at 336 and 340, and derives a mask at
 * 112 from the Mat at 56. Pointers are stored as 32-bit ints throughout, and DEBUG is defined here
 * so the Debug.Assert in this file is compiled in.
 */
#define DEBUG

internal partial class Module1
{
    /// <summary>
    /// Copies the 16-byte struct as four 32-bit words from other into self and returns self so
    /// calls can be chained.
    /// </summary>
    internal static unsafe cv.bx* Assign(cv.bx* self, cv.bx* other)
    {
        *(int*)self = *(int*)other;
        *(int*)((byte*)self + 4) = *(int*)((byte*)other + 4);
        *(int*)((byte*)self + 8) = *(int*)((byte*)other + 8);
        *(int*)((byte*)self + 12) = *(int*)((byte*)other + 12);
        return self;
    }

    /// <summary>
    /// Chooses the format an image is converted to before processing. 1bpp indexed widens to 8bpp
    /// indexed; every other input, including 8bpp indexed and 32bpp formats, maps to 24bpp RGB.
    /// </summary>
    internal static System.Drawing.Imaging.PixelFormat GetWorkingPixelFormat(System.Drawing.Imaging.PixelFormat format)
    {
        if (format == System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
        {
            return System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
        }
        return System.Drawing.Imaging.PixelFormat.Format24bppRgb;
    }

    /// <summary>
    /// Maps a pixel format to the Mat type code that CreateMat takes. Through MatChannels, 16
    /// decodes as ((16 &gt;&gt; 3) &amp; 511) + 1 = 3 channels and 0 as 1 channel, so 24bpp gets
    /// three channels and both indexed formats get one.
    /// </summary>
    internal static int ToMatType(System.Drawing.Imaging.PixelFormat format)
    {
        switch (format)
        {
            case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
                return 16;
            case System.Drawing.Imaging.PixelFormat.Format1bppIndexed:
                return 0;
            case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
                return 0;
        }
        // Any other format trips the assert in a DEBUG build and still falls back to 0, the
        // single-channel code.
        System.Diagnostics.Debug.Assert(false, "Unsupported pixel format");
        return 0;
    }

    internal static unsafe void OrphanAll(std._Container_base0* self)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLargeString(std.dq* self)
    {
        // Reads the 32-bit field at byte offset 20 and reports whether it exceeds 15, so a value
        // of 15 gives false and 16 gives true.
        return *(uint*)((byte*)self + 20) > 15u;
    }

    internal static unsafe void DestroyPointer(sbyte** _Obj)
    {
    }

    internal static unsafe void DestroyStringBuffer(std.dq._Bxty* self)
    {
    }

    /// <summary>
    /// Returns the pointer unchanged; the overloads below reinterpret the start of a string or pair
    /// as its allocator in the same way.
    /// </summary>
    internal static unsafe std.dr* GetAllocator(std.dr* self)
    {
        return self;
    }

    internal static unsafe void InitStringBuffer(std.dq._Bxty* self)
    {
    }

    internal static unsafe void InitStringValue(std.dq* self)
    {
    }

    internal static unsafe void DestroyStringPair(std.ds* self)
    {
    }

    internal static unsafe std.dr* GetAllocator(std.ds* self)
    {
        return (std.dr*)self;
    }

    internal static unsafe std.dr* GetAllocator(std.dm* self)
    {
        return (std.dr*)self;
    }

    internal static unsafe std._Fake_proxy_ptr_impl* CreateFakeProxy(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* allocator, std._Container_base0* container)
    {
        return self;
    }

    /// <summary>
    /// Reports the largest count a 32-bit size can express; StringMaxSize separately caps at
    /// int.MaxValue.
    /// </summary>
    internal static unsafe uint AllocatorMaxSize(std.dr* allocator)
    {
        return uint.MaxValue;
    }

    internal static unsafe std.dr* GetConstAllocator(std.ds* self)
    {
        return (std.dr*)self;
    }

    internal static unsafe std.dr* GetConstAllocator(std.dm* self)
    {
        return (std.dr*)self;
    }

    /// <summary>
    /// Returns the pointer to the larger value; on a tie it returns _Left.
    /// </summary>
    internal static unsafe uint* MaxRef(uint* _Left, uint* _Right)
    {
        return *_Left >= *_Right ? _Left : _Right;
    }

    /// <summary>
    /// Returns the pointer to the smaller value; because the test is _Right &gt;= _Left, a tie also
    /// returns _Left.
    /// </summary>
    internal static unsafe uint* MinRef(uint* _Left, uint* _Right)
    {
        return *_Right >= *_Left ? _Left : _Right;
    }

    internal static int MaxPtrDiff()
    {
        return int.MaxValue;
    }

    internal static unsafe uint StringMaxSize(std.dm* self)
    {
        return 2147483647u;
    }

    internal static unsafe void* AllocateAlignedBlock(uint _Bytes)
    {
        // Adds 31 bytes of alignment slack plus 4 bytes to hold the raw pointer below the aligned
        // address.
        uint blockSize = _Bytes + 35u;
        // Unsigned addition wraps on overflow, so a sum not above _Bytes means the request was too
        // large; for example 0xFFFFFFF0 + 35 wraps to 19.
        if (blockSize <= _Bytes)
        {
            ThrowBadArrayNewLength();
        }
        void* raw = @new(blockSize);
        if (raw != null)
        {
            // Rounds raw + 35 down to a 32-byte boundary, which always leaves a gap of 4 to 35
            // bytes before the aligned address. The raw address is then written into the 4 bytes
            // just below it. Example: raw 0x1008 plus 35 is 0x102B, masked to 0x1020, a 24-byte
            // gap.
            void* aligned = (void*)(((uint)raw + 35u) & 0xFFFFFFE0u);
            *(int*)((byte*)aligned - 4) = (int)raw;
            return aligned;
        }
        // Reached only when @new returns null.
        _invalid_parameter_noinfo_noreturn();
        return null;
    }

    internal static unsafe void* AllocateDefault(uint _Bytes)
    {
        return @new(_Bytes);
    }

    internal static unsafe void* AllocateBytes(uint _Bytes)
    {
        // A zero-byte request yields null without allocating.
        if (_Bytes == 0u)
        {
            return null;
        }
        // Requests of 4096 bytes or more take the 32-byte-aligned path; smaller ones go straight
        // to @new.
        if (_Bytes >= 4096u)
        {
            return AllocateAlignedBlock(_Bytes);
        }
        return @new(_Bytes);
    }

    internal static uint ByteCount(uint _Count)
    {
        return _Count;
    }

    internal static unsafe sbyte* AllocateChars(std.dr* self, uint _Count)
    {
        if (_Count == 0u)
        {
            return null;
        }
        if (_Count >= 4096u)
        {
            return (sbyte*)AllocateAlignedBlock(_Count);
        }
        return (sbyte*)@new(_Count);
    }

    internal static unsafe sbyte* AllocateForCount(std.dr* _Al, uint* _Count)
    {
        return AllocateChars(_Al, *_Count);
    }

    /// <summary>
    /// Allocates *_Capacity + 1 chars and then restores *_Capacity. A capacity of 15 therefore
    /// yields a 16-byte buffer while the caller still sees 15.
    /// </summary>
    internal static unsafe sbyte* AllocateForCapacity(std.dr* _Al, uint* _Capacity)
    {
        *_Capacity = *_Capacity + 1;
        sbyte* buffer = AllocateChars(_Al, *_Capacity);
        *_Capacity = *_Capacity - 1;
        return buffer;
    }

    /// <summary>
    /// Placement form: allocates nothing and hands back the given address.
    /// </summary>
    internal static unsafe void* @new(uint _Size, void* _Where)
    {
        return _Where;
    }

    internal static unsafe sbyte** UnfancyPointer(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte** ForwardPointer(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the 32-bit pointer value held in source into _Obj.
    /// </summary>
    internal static unsafe void ConstructPointer(sbyte** _Obj, sbyte** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe sbyte* ToAddress(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void ReleaseFakeProxy(std._Fake_proxy_ptr_impl* self)
    {
    }

    internal static uint ConvertSize(uint _Len)
    {
        return _Len;
    }

    /// <summary>
    /// Counts bytes up to the first zero byte, so _First must point to a zero-terminated sequence.
    /// "abc" with its terminator gives 3, and a lone terminator gives 0.
    /// </summary>
    internal static unsafe uint StringLength(sbyte* _First)
    {
        sbyte* end = _First;
        while (*end != 0)
        {
            end++;
        }
        return (uint)(end - _First);
    }

    /// <summary>
    /// Returns the address of the i-th 8-byte element; the index is not range-checked.
    /// </summary>
    internal static unsafe double* ScalarElement(cv.dp* self, int i)
    {
        return (double*)((byte*)self + i * 8);
    }

    /// <summary>
    /// The channel count is bits 3 to 11 of the flags word plus one: type 16 gives 3 and type 0
    /// gives 1.
    /// </summary>
    internal static unsafe int MatChannels(cv.Mat* self)
    {
        return ((*(int*)self >> 3) & 511) + 1;
    }

    /// <summary>
    /// Returns the 32-bit value at byte offset 4 of the step record.
    /// </summary>
    internal static unsafe uint GetMatStepValue(cv.MatStep* self)
    {
        return *(uint*)((byte*)self + 4);
    }

    /// <summary>
    /// The low 12 bits of the flags word hold the type code that ToMatType produces and CreateMat
    /// takes.
    /// </summary>
    internal static unsafe int MatType(cv.Mat* self)
    {
        return *(int*)self & 4095;
    }

    /// <summary>
    /// Wraps a Mat for reading. The flags word is set to a fixed constant, the object pointer at
    /// offset 4 to m, and the two words at offsets 8 and 12 are zeroed.
    /// </summary>
    internal static unsafe cv._InputArray* InitInputArray(cv._InputArray* self, cv.Mat* m)
    {
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
        *(int*)self = 16842752;
        *(int*)((byte*)self + 4) = (int)m;
        return self;
    }

    internal static unsafe void DestroyOutputArray(cv._OutputArray* self)
    {
    }

    /// <summary>
    /// Zeroes both the width at offset 0 and the height at offset 4.
    /// </summary>
    internal static unsafe cv.bi* InitSize(cv.bi* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// The default form leaves flags, object pointer and both trailing words all zero.
    /// </summary>
    internal static unsafe cv._InputArray* InitInputArray(cv._InputArray* self)
    {
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe void DestroyInputArray(cv._InputArray* self)
    {
    }

    /// <summary>
    /// Sets only the flags and the object pointer; the words at offsets 8 and 12 keep whatever they
    /// held.
    /// </summary>
    internal static unsafe void InitInputArray(cv._InputArray* self, int _flags, void* _obj)
    {
        *(int*)self = _flags;
        *(int*)((byte*)self + 4) = (int)_obj;
    }

    internal static unsafe int* MinRef(int* _Left, int* _Right)
    {
        // Same tie rule as the unsigned MinRef: equal values return _Left.
        return *_Right >= *_Left ? _Left : _Right;
    }

    /// <summary>
    /// Fills the scalar in blue, green, red order, the order Tint reads back against each pixel's
    /// bytes. The fourth element is set to 0, so alpha is dropped.
    /// </summary>
    internal static unsafe cv.bu* ColorToScalar(cv.bu* self, System.Drawing.Color color)
    {
        *(double*)self = color.B;
        *(double*)((byte*)self + 8) = color.G;
        *(double*)((byte*)self + 16) = color.R;
        *(double*)((byte*)self + 24) = 0d;
        return self;
    }

    internal static unsafe cv.bu* InitScalar(cv.bu* self, double v0, double v1, double v2, double v3)
    {
        *(double*)self = v0;
        *(double*)((byte*)self + 8) = v1;
        *(double*)((byte*)self + 16) = v2;
        *(double*)((byte*)self + 24) = v3;
        return self;
    }

    internal static unsafe cv.dn* ZeroScalar(cv.dn* self)
    {
        *(double*)self = 0d;
        *(double*)((byte*)self + 8) = 0d;
        *(double*)((byte*)self + 16) = 0d;
        *(double*)((byte*)self + 24) = 0d;
        return self;
    }

    internal static unsafe cv.dp* ZeroScalar(cv.dp* self)
    {
        *(double*)self = 0d;
        *(double*)((byte*)self + 8) = 0d;
        *(double*)((byte*)self + 16) = 0d;
        *(double*)((byte*)self + 24) = 0d;
        return self;
    }

    internal static unsafe sbyte* ExceptionWhat(Ort.Exception* self)
    {
        // The exception text is the string stored at byte offset 12 of the object.
        return StringCStr((std.dq*)((byte*)self + 12));
    }

    internal static unsafe Ort.ShapeInferContext.SymbolicInteger* Assign(Ort.ShapeInferContext.SymbolicInteger* self, Ort.ShapeInferContext.SymbolicInteger* other)
    {
        *(long*)self = *(long*)other;
        *(int*)self = *(int*)other;
        *((byte*)self + 8) = *((byte*)other + 8);
        return self;
    }

    internal static unsafe void* ScalarDeleteOrtPixelClassifier(galvonor.OrtPixelClassifier* self, uint flags)
    {
        // Runs the destructor first. Bit 0 of flags decides whether the memory is also freed, and
        // self is returned either way.
        DestroyOrtPixelClassifier(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 356u);
        }
        return (void*)self;
    }

    /// <summary>
    /// Leaves self unchanged and returns it, as do the other empty Assign overloads for std types
    /// below.
    /// </summary>
    internal static unsafe std.hm* Assign(std.hm* self, std.hm* other)
    {
        return self;
    }

    internal static unsafe std.ho* Assign(std.ho* self, std.ho* other)
    {
        return self;
    }

    internal static unsafe std.jc* Assign(std.jc* self, std.jc* other)
    {
        return self;
    }

    internal static unsafe std.jf* Assign(std.jf* self, std.jf* other)
    {
        return self;
    }

    internal static unsafe std.ia* Assign(std.ia* self, std.ia* other)
    {
        return self;
    }

    internal static unsafe Ort.detail.binding_utils.ah.__l2.gy* Assign(Ort.detail.binding_utils.ah.__l2.gy* self, Ort.detail.binding_utils.ah.__l2.gy* other)
    {
        *(int*)self = *(int*)other;
        *(int*)((byte*)self + 4) = *(int*)((byte*)other + 4);
        *(int*)((byte*)self + 8) = *(int*)((byte*)other + 8);
        return self;
    }

    /// <summary>
    /// Copies the int at offset 0 and the 8-byte value at offset 8; bytes 4 to 7 are not written.
    /// </summary>
    internal static unsafe Ort.af.__l2.hb* Assign(Ort.af.__l2.hb* self, Ort.af.__l2.hb* other)
    {
        *(int*)self = *(int*)other;
        *(long*)((byte*)self + 8) = *(long*)((byte*)other + 8);
        return self;
    }

    internal static unsafe std.hq* Assign(std.hq* self, std.hq* other)
    {
        return self;
    }

    internal static unsafe Ort.ae.__l2.hd* Assign(Ort.ae.__l2.hd* self, Ort.ae.__l2.hd* other)
    {
        *(int*)self = *(int*)other;
        return self;
    }

    internal static unsafe std.hx* Assign(std.hx* self, std.hx* other)
    {
        return self;
    }

    internal static unsafe Ort.ag.__l2.hf* Assign(Ort.ag.__l2.hf* self, Ort.ag.__l2.hf* other)
    {
        *(int*)self = *(int*)other;
        return self;
    }

    internal static unsafe std.jj* Assign(std.jj* self, std.jj* other)
    {
        return self;
    }

    internal static unsafe void* @new(uint size, void* _Where, f.__clr_placement_new_t placement)
    {
        return _Where;
    }

    internal static unsafe std.la* Assign(std.la* self, std.la* other)
    {
        return self;
    }

    internal static unsafe std.dr* CopyAllocator(std.dr* self, std.dr* _Al)
    {
        return self;
    }

    /// <summary>
    /// Reads the string's characters through StringCStr, reinterpreting the pointer as a string
    /// record.
    /// </summary>
    internal static unsafe sbyte* StringDataConst(std.dm* self)
    {
        return StringCStr((std.dq*)self);
    }

    internal static unsafe std.dr* ForwardAllocator(std.dr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Destroys the processor, then frees its memory only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* ScalarDeleteImageProcessor(ImageProcessor* self, uint flags)
    {
        DestroyImageProcessor(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 460u);
        }
        return (void*)self;
    }

    internal static unsafe int* MaxRef(int* _Left, int* _Right)
    {
        return *_Left >= *_Right ? _Left : _Right;
    }

    /// <summary>
    /// Clears everything ResetBuffers does and also releases the output Mat at offset 404.
    /// </summary>
    internal static unsafe void ImageProcessorReset(ImageProcessor* self)
    {
        ImageProcessorResetBuffers(self);
        ReleaseMat((cv.Mat*)((byte*)self + 404));
    }

    /// <summary>
    /// Releases the working Mats at offsets 0, 56, 112, 168, 224, 280 and 348 and clears the byte
    /// flag at 344; the output at 404 survives. Emptying the table at 280 makes the next dynamic
    /// stretch rebuild it.
    /// </summary>
    internal static unsafe void ImageProcessorResetBuffers(ImageProcessor* self)
    {
        ReleaseMat((cv.Mat*)self);
        ReleaseMat((cv.Mat*)((byte*)self + 56));
        ReleaseMat((cv.Mat*)((byte*)self + 112));
        ReleaseMat((cv.Mat*)((byte*)self + 168));
        ReleaseMat((cv.Mat*)((byte*)self + 224));
        ReleaseMat((cv.Mat*)((byte*)self + 280));
        ReleaseMat((cv.Mat*)((byte*)self + 348));
        *((byte*)self + 344) = 0;
    }

    /// <summary>
    /// Does nothing while the source Mat at offset 0 is empty; otherwise it stretches that source
    /// into the Mat at offset 404.
    /// </summary>
    internal static unsafe void ImageProcessorStretchContrast(ImageProcessor* self, int percentile, int center)
    {
        if (!IsMatEmpty((cv.Mat*)self))
        {
            StretchContrast((cv.Mat*)self, (cv.Mat*)((byte*)self + 404), percentile, center);
        }
    }

    internal static unsafe void ImageProcessorDynamicStretchContrast(ImageProcessor* self, int percentile, int offset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool updateMask)
    {
        cv.Mat* maskSource = (cv.Mat*)((byte*)self + 56);
        // Both the mask source at 56 and the image at 0 must be non-empty, else the method returns
        // without touching the output.
        if (!IsMatEmpty(maskSource) && !IsMatEmpty((cv.Mat*)self))
        {
            cv.Mat* lut = (cv.Mat*)((byte*)self + 280);
            // Rebuilds the table only when it is empty or either cached parameter at 336 or 340
            // differs. Repeated calls with the same percentile and offset reuse it.
            if (IsMatEmpty(lut) || *(int*)((byte*)self + 336) != percentile || *(int*)((byte*)self + 340) != offset)
            {
                *(int*)((byte*)self + 336) = percentile;
                *(int*)((byte*)self + 340) = offset;
                BuildDynamicConstrastLut(lut, percentile, offset);
            }
            cv.Mat* mask = (cv.Mat*)((byte*)self + 112);
            // The mask is recomputed from the source at 56 when the caller asks for it or when it
            // is still empty, as after a reset.
            if (updateMask || IsMatEmpty(mask))
            {
                UpdateDynamicContrastMask(maskSource, mask);
            }
            DynamicStretchContrast((cv.Mat*)self, lut, mask, (cv.Mat*)((byte*)self + 404));
        }
    }

    /// <summary>
    /// Copies all four doubles; the cv.bu Assign below does the same.
    /// </summary>
    internal static unsafe cv.bu* CopyScalar(cv.bu* self, cv.bu* source)
    {
        *(double*)self = *(double*)source;
        *(double*)((byte*)self + 8) = *(double*)((byte*)source + 8);
        *(double*)((byte*)self + 16) = *(double*)((byte*)source + 16);
        *(double*)((byte*)self + 24) = *(double*)((byte*)source + 24);
        return self;
    }

    internal static unsafe cv.bu* Assign(cv.bu* self, cv.bu* source)
    {
        *(double*)self = *(double*)source;
        *(double*)((byte*)self + 8) = *(double*)((byte*)source + 8);
        *(double*)((byte*)self + 16) = *(double*)((byte*)source + 16);
        *(double*)((byte*)self + 24) = *(double*)((byte*)source + 24);
        return self;
    }

    /// <summary>
    /// Scales each of the four elements by alpha into result. All elements are read before any
    /// write, so result may be the same scalar as source.
    /// </summary>
    internal static unsafe cv.bu* MultiplyScalar(cv.bu* result, cv.bu* source, double alpha)
    {
        double v0 = *(double*)source * alpha;
        double v1 = *(double*)((byte*)source + 8) * alpha;
        double v2 = *(double*)((byte*)source + 16) * alpha;
        double v3 = *(double*)((byte*)source + 24) * alpha;
        *(double*)result = v0;
        *(double*)((byte*)result + 8) = v1;
        *(double*)((byte*)result + 16) = v2;
        *(double*)((byte*)result + 24) = v3;
        return result;
    }

    internal static unsafe double* ForwardDouble(double* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* @new(uint size, void* _Where, u.__clr_placement_new_t placement)
    {
        return _Where;
    }

    internal static unsafe cv.bu* InitScalar(cv.bu* self)
    {
        *(double*)((byte*)self + 24) = 0d;
        *(double*)((byte*)self + 16) = 0d;
        *(double*)((byte*)self + 8) = 0d;
        *(double*)self = 0d;
        return self;
    }

    /// <summary>
    /// Width goes to offset 0 and height to offset 4, the same layout the parameterless InitSize
    /// zeroes.
    /// </summary>
    internal static unsafe cv.bi* InitSize(cv.bi* self, int _width, int _height)
    {
        *(int*)self = _width;
        *(int*)((byte*)self + 4) = _height;
        return self;
    }

    internal static unsafe cv.bw* InitPoint(cv.bw* self, int _x, int _y)
    {
        *(int*)self = _x;
        *(int*)((byte*)self + 4) = _y;
        return self;
    }

    /// <summary>
    /// Sets OpenCV logging to warnings and passes 0 to SetNumThreads; ConfigureOpenCV does the same
    /// without an object.
    /// </summary>
    internal static unsafe e.OpenCVHelper* InitOpenCVHelper(e.OpenCVHelper* self)
    {
        SetLogLevel(cv.utils.logging.LogLevel.LOG_LEVEL_WARNING);
        SetNumThreads(0);
        return self;
    }

    internal static void ConfigureOpenCV()
    {
        SetLogLevel(cv.utils.logging.LogLevel.LOG_LEVEL_WARNING);
        SetNumThreads(0);
    }

    /// <summary>
    /// Returns three levels: 0 below edge0, 127 from edge0 through edge1, and 255 above edge1. With
    /// edges 10 and 20, x = 5 gives 0, 15 gives 127 and 25 gives 255.
    /// </summary>
    internal static int Smoothstep(int edge0, int edge1, int x)
    {
        if (x < edge0)
        {
            return 0;
        }
        return x <= edge1 ? 127 : 255;
    }

    /// <summary>
    /// Builds a 256 by 256 table of Mat type 0 in which the row selects where a ramp sits and the
    /// column is the input value.
    /// </summary>
    internal static unsafe void BuildDynamicConstrastLut(cv.Mat* lut, int percentile, int offset)
    {
        CreateMat(lut, 256, 256, 0);
        for (int row = 0; row < *(int*)((byte*)lut + 8); row++)
        {
            // Each row pointer is the data pointer at offset 16 plus row times the step at offset
            // 48; offsets 8 and 12 hold the row and column counts.
            byte* line = (byte*)(row * *(int*)((byte*)lut + 48) + *(int*)((byte*)lut + 16));
            // The centre is offset + row clamped to a byte and then to 31..224. This keeps the
            // 62-wide ramp from centre - 31 to centre + 31 inside 0..255.
            int center = ClampToByte(offset + row);
            if (center < 31)
            {
                center = 31;
            }
            else if (center > 224)
            {
                center = 224;
            }
            int low = center - 31;
            int high = center + 31;
            for (int col = 0; col < *(int*)((byte*)lut + 12); col++)
            {
                // Columns at or below low map to 0.
                if (col - low <= 0)
                {
                    line[col] = 0;
                }
                else
                {
                    // Linear ramp over 62 steps. With offset 0 and row 100, low is 69 and high is
                    // 131. Column 100 then gives 31 * 255 / 62 = 127, and column 140 gives 292,
                    // which is capped at 255.
                    int value = (col - low) * 255 / (high - low);
                    line[col] = (byte)(value <= 255 ? value : 255);
                }
            }
        }
    }

    /// <summary>
    /// Darkens each pixel by the color's complement: a channel drops by 255 minus the color's
    /// value, clamped at 0. With color blue 255 the blue byte is kept; with red 0 the red byte
    /// becomes 0.
    /// </summary>
    internal static unsafe void Tint(cv.Mat* img, cv.bu* color, cv.Mat* dst)
    {
        int blue = (int)(255d - *(double*)color);
        int green = (int)(255d - *(double*)((byte*)color + 8));
        int red = (int)(255d - *(double*)((byte*)color + 16));
        // dst takes img's rows, cols and type. The loop then steps three bytes per pixel, so img
        // must be a 3-channel 8-bit Mat.
        CreateMat(dst, *(int*)((byte*)img + 8), *(int*)((byte*)img + 12), *(int*)img & 4095);
        for (int row = 0; row < *(int*)((byte*)dst + 8); row++)
        {
            byte* source = (byte*)(*(int*)((byte*)img + 48) * row + *(int*)((byte*)img + 16));
            byte* target = (byte*)(*(int*)((byte*)dst + 48) * row + *(int*)((byte*)dst + 16));
            for (int index = 0; index < *(int*)((byte*)img + 12) * 3; index += 3)
            {
                target[index] = ClampToByte(source[index] - blue);
                target[index + 1] = ClampToByte(source[index + 1] - green);
                target[index + 2] = ClampToByte(source[index + 2] - red);
            }
        }
    }

    /// <summary>
    /// Sets the first element to v0 and the other three to 0.
    /// </summary>
    internal static unsafe cv.bu* InitScalar(cv.bu* self, double v0)
    {
        *(double*)self = v0;
        *(double*)((byte*)self + 24) = 0d;
        *(double*)((byte*)self + 16) = 0d;
        *(double*)((byte*)self + 8) = 0d;
        return self;
    }

    /// <summary>
    /// Rounds up by truncating toward zero and adding one when the truncation fell below value: 2.3
    /// gives 3, -2.3 gives -2 and 4.0 stays 4.
    /// </summary>
    internal static int CeilToInt(float value)
    {
        int truncated = (int)(double)value;
        return (float)truncated < value ? truncated + 1 : truncated;
    }

    internal static byte ClampToByte(int v)
    {
        // The unsigned cast turns negatives into large values, so a single compare accepts exactly
        // 0..255. Outside that range, -5 clamps to 0 and 300 to 255.
        if ((uint)v <= 255u)
        {
            return (byte)v;
        }
        return (byte)(v <= 0 ? 0 : 255);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool __std_is_file_not_found(__std_win_error _Error)
    {
        // These five errors mean the file or path is absent. RefreshFileStatus turns them into
        // not_found and any other error into none.
        switch (_Error)
        {
            case __std_win_error._File_not_found:
            case __std_win_error._Path_not_found:
            case __std_win_error._Error_bad_netpath:
            case __std_win_error._Invalid_name:
            case __std_win_error._Directory_name_is_invalid:
                return true;
        }
        return false;
    }

    internal static __std_fs_file_attr And(__std_fs_file_attr _Left, __std_fs_file_attr _Right)
    {
        return _Left & _Right;
    }

    internal static unsafe sbyte* GetCStr(std.nd* self)
    {
        // Treats the first 32-bit word of the record as a char pointer.
        return (sbyte*)*(int*)self;
    }

    internal static unsafe char* GetWideCStr(std.mt* self)
    {
        return (char*)*(int*)self;
    }

    internal static unsafe std.om* PathNative(std.filesystem.path* self)
    {
        return (std.om*)self;
    }

    internal static unsafe char* PathCStr(std.filesystem.path* self)
    {
        return WideStringCStr((std.rp*)self);
    }

    internal static unsafe std.filesystem.path* AssignPath(std.filesystem.path* self)
    {
        UpdateNative((std.om*)self);
        return self;
    }

    /// <summary>
    /// Copies the two 32-bit words at offsets 0 and 4.
    /// </summary>
    internal static unsafe std.mt* Assign(std.mt* self, std.mt* other)
    {
        *(int*)self = *(int*)other;
        *(int*)((byte*)self + 4) = *(int*)((byte*)other + 4);
        return self;
    }

    internal static unsafe std.filesystem.path* CopyFrom(std.filesystem.path* self, std.filesystem.path* other)
    {
        CopyNativeString((std.om*)self, (std.om*)other);
        return self;
    }

    internal static unsafe std.filesystem.path* AssignPath(std.filesystem.path* self, std.filesystem.path* other)
    {
        UpdateNative((std.om*)self, (std.om*)other);
        return self;
    }

    internal static unsafe sbyte* FilesystemErrorWhat(std.filesystem.filesystem_error* self)
    {
        // The message text is the string at byte offset 68.
        return StringCStr((std.dq*)((byte*)self + 68));
    }

    /// <summary>
    /// The file type lives at offset 0 and the permissions at offset 4 of the status record.
    /// </summary>
    internal static unsafe void SetFileType(std.filesystem.file_status* self, std.filesystem.file_type _Ft)
    {
        *(int*)self = (int)_Ft;
    }

    internal static unsafe void SetPermissions(std.filesystem.file_status* self, std.filesystem.perms _Perms)
    {
        *(int*)((byte*)self + 4) = (int)_Perms;
    }

    internal static unsafe std.filesystem.file_type GetFileType(std.filesystem.file_status* self)
    {
        return (std.filesystem.file_type)(*(int*)self);
    }

    /// <summary>
    /// Fills type and permissions from a stats record, reading the attributes at offset 16 and the
    /// reparse tag at offset 20 of _Stats.
    /// </summary>
    internal static unsafe void RefreshFileStatus(std.filesystem.file_status* self, __std_win_error _Error, __std_fs_stats* _Stats)
    {
        if (_Error == __std_win_error._Success)
        {
            __std_fs_file_attr attributes = (__std_fs_file_attr)(*(uint*)((byte*)_Stats + 16));
            // Read-only files get permissions 365 and all others 511.
            if ((attributes & __std_fs_file_attr._Readonly) != 0)
            {
                *(int*)((byte*)self + 4) = 365;
            }
            else
            {
                *(int*)((byte*)self + 4) = 511;
            }
            // A reparse point carrying either tag becomes symlink or junction and returns before
            // the directory test. Other tags fall through to directory or regular.
            if ((attributes & __std_fs_file_attr._Reparse_point) != 0)
            {
                uint reparseTag = *(uint*)((byte*)_Stats + 20);
                if (reparseTag == 0xA000000Cu)
                {
                    *(int*)self = (int)std.filesystem.file_type.symlink;
                    return;
                }
                if (reparseTag == 0xA0000003u)
                {
                    *(int*)self = (int)std.filesystem.file_type.junction;
                    return;
                }
            }
            if ((attributes & __std_fs_file_attr._Directory) != 0)
            {
                *(int*)self = (int)std.filesystem.file_type.directory;
            }
            else
            {
                *(int*)self = (int)std.filesystem.file_type.regular;
            }
        }
        else
        {
            *(int*)((byte*)self + 4) = 65535;
            // On failure the permissions become 65535, the same value InitFileStatus starts with.
            std.filesystem.file_type type = __std_is_file_not_found(_Error) ? std.filesystem.file_type.not_found : std.filesystem.file_type.none;
            *(int*)self = (int)type;
        }
    }

    /// <summary>
    /// Starts with type 0 and permissions 65535.
    /// </summary>
    internal static unsafe std.filesystem._File_status_and_error* InitFileStatusAndError(std.filesystem._File_status_and_error* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 65535;
        return self;
    }

    internal static unsafe std.filesystem.file_status* InitFileStatus(std.filesystem.file_status* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 65535;
        return self;
    }

    internal static unsafe std.filesystem.file_status* InitFileStatus(std.filesystem.file_status* self, std.filesystem.file_status* other)
    {
        *(int*)self = *(int*)other;
        *(int*)((byte*)self + 4) = *(int*)((byte*)other + 4);
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReadByte(sbyte* _Byte, _iobuf* _File)
    {
        // fgetc returns -1 at end of file or on error; false is then returned and *_Byte is left
        // untouched.
        int value = fgetc(_File);
        if (value == -1)
        {
            return false;
        }
        *_Byte = (sbyte)value;
        return true;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool WriteByte(sbyte _Byte, _iobuf* _File)
    {
        // fputc returns -1 on failure, which is reported as false.
        return fputc(_Byte, _File) != -1;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool UngetByte(sbyte* _Byte, _iobuf* _File)
    {
        // The byte cast turns a negative char such as -1 into 255, so ungetc never receives -1.
        return ungetc((byte)(*_Byte), _File) != -1;
    }

    /// <summary>
    /// Sets all four elements to double.MaxValue.
    /// </summary>
    internal static unsafe cv.bu* ScalarAllMax(cv.bu* self)
    {
        InitScalarAll(self, double.MaxValue);
        return self;
    }

    /// <summary>
    /// Returns the stored static OrtApiInstance as is.
    /// </summary>
    internal static unsafe OrtApi* GetOrtApi()
    {
        return OrtApiInstance;
    }

    /// <summary>
    /// Stores the allocator pointer in the first 4 bytes.
    /// </summary>
    internal static unsafe Ort.detail.AllocatedFree* InitAllocatedFree(Ort.detail.AllocatedFree* self, OrtAllocator* allocator)
    {
        *(int*)self = (int)allocator;
        return self;
    }

    /// <summary>
    /// Stores a null handle in the first 4 bytes; the InitNull overloads below do the same for
    /// their types.
    /// </summary>
    internal static unsafe Ort.detail.ev* InitNull(Ort.detail.ev* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe Ort.RunOptions* InitNull(Ort.RunOptions* self, void* unused)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe Ort.detail.ex* InitNull(Ort.detail.ex* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe Ort.detail.ey* InitNull(Ort.detail.ey* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe Ort.detail.ez* InitNull(Ort.detail.ez* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe Ort.detail.fa* InitNull(Ort.detail.fa* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe Ort.detail.ff* InitNull(Ort.detail.ff* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe Ort.detail.fh* InitNull(Ort.detail.fh* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe Ort.detail.fi* InitNull(Ort.detail.fi* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Stores the given pointer as the handle in the first 4 bytes; the InitHandle overloads below
    /// do the same.
    /// </summary>
    internal static unsafe Ort.MemoryInfo* InitHandle(Ort.MemoryInfo* self, OrtMemoryInfo* p)
    {
        *(int*)self = (int)p;
        return self;
    }

    internal static unsafe Ort.detail.fm* InitHandle(Ort.detail.fm* self, OrtMemoryInfo* handle)
    {
        *(int*)self = (int)handle;
        return self;
    }

    internal static unsafe Ort.detail.fr* InitHandle(Ort.detail.fr* self, OrtTensorTypeAndShapeInfo* handle)
    {
        *(int*)self = (int)handle;
        return self;
    }

    internal static unsafe Ort.TypeInfo* InitHandle(Ort.TypeInfo* self, OrtTypeInfo* p)
    {
        *(int*)self = (int)p;
        return self;
    }

    internal static unsafe Ort.detail.fy* InitHandle(Ort.detail.fy* self, OrtTypeInfo* handle)
    {
        *(int*)self = (int)handle;
        return self;
    }

    internal static unsafe Ort.Value* InitNull(Ort.Value* self, void* unused)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe Ort.detail.gb* InitNull(Ort.detail.gb* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe Ort.detail.gc* InitNull(Ort.detail.gc* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe Ort.detail.gd* InitNull(Ort.detail.gd* self)
    {
        *(int*)self = 0;
        return self;
    }
}
