/*
 * Gives the image-analysis code pointer-level operations over native objects laid out as flat
 * memory: handle slots for model-runtime objects, three-pointer containers (first, last, end of
 * storage), string views and a file-backed stream buffer. Handle holders are set either to zero or
 * to a given native pointer. Move operations copy the slots to the target and then zero the
 * source, so each native object keeps a single owner. The pixel classifier object is read at fixed
 * offsets: a float threshold at 0, two scale factors at 8 and 12, and a shape vector whose begin
 * and end pointers sit at 52 and 56.
 */
namespace GalvoNor;

internal unsafe partial class Module1
{
    /// <summary>
    /// Reads one character with fgetc, where -1 is the C end-of-file value. On -1 the output byte
    /// is left untouched and false is returned. Otherwise the int is narrowed to a signed byte, so
    /// a read value of 200 is stored as -56.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool auz(sbyte* _Byte, _iobuf* _File)
    {
        int _Chr = fgetc(_File);
        bool _Ok;
        if (_Chr == -1)
        {
            _Ok = false;
        }
        else
        {
            *_Byte = ((sbyte)_Chr);
            _Ok = true;
        }

        return _Ok;
    }

    /// <summary>
    /// Writes _Byte with fputc and reports success unless fputc returns -1.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ava(sbyte _Byte, _iobuf* _File)
    {
        return ((fputc(_Byte, _File) != -1) ? ((byte)1) : ((byte)0)) != 0;
    }

    /// <summary>
    /// The byte is cast to unsigned before ungetc, so a stored -56 is passed as 200 and a stored -1
    /// as 255, never as the end-of-file value -1.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool avb(sbyte* _Byte, _iobuf* _File)
    {
        return ((ungetc((byte)(*_Byte), _File) != -1) ? ((byte)1) : ((byte)0)) != 0;
    }

    /// <summary>
    /// Fills all four doubles of the cv.bw value with double.MaxValue. The zeroing loop is fully
    /// overwritten, so the result is four copies of the largest double.
    /// </summary>
    internal static cv.bw* avc(cv.bw* _Pthis)
    {
        for (int _Ix = 0; _Ix < 4; _Ix++)
        {
            ((double*)_Pthis)[_Ix] = 0.0;
        }

        *(double*)_Pthis = double.MaxValue;
        ((double*)_Pthis)[1] = double.MaxValue;
        ((double*)_Pthis)[2] = double.MaxValue;
        ((double*)_Pthis)[3] = double.MaxValue;
        return _Pthis;
    }

    /// <summary>
    /// Returns the API table pointer kept in afo, so every caller shares that one table.
    /// </summary>
    internal static OrtApi* avd()
    {
        return global::GalvoNor.Module1.afo;
    }

    /// <summary>
    /// Stores the allocator pointer in the first slot of AllocatedFree and sets nothing else.
    /// </summary>
    internal static Ort.detail.AllocatedFree* avf(Ort.detail.AllocatedFree* _Pthis, OrtAllocator* allocator)
    {
        *(OrtAllocator**)_Pthis = allocator;
        return _Pthis;
    }

    /// <summary>
    /// The argument-free overloads from here through awi set the single handle slot to zero, giving
    /// a holder that owns no native object. avk, awd and awe clear a 4-byte int, which matches the
    /// pointer size this layout uses everywhere else.
    /// </summary>
    internal static Ort.detail.fm* avh(Ort.detail.fm* _Pthis)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = 0;
        return _Pthis;
    }
    /// <summary>
    /// The unused argument only selects the null overload; the handle becomes zero.
    /// </summary>
    internal static Ort.RunOptions* avi(Ort.RunOptions* _Pthis, void* unused)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = 0;
        return _Pthis;
    }
    internal static Ort.detail.fp* avj(Ort.detail.fp* _Pthis)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = 0;
        return _Pthis;
    }
    internal static Ort.detail.fq* avk(Ort.detail.fq* _Pthis)
    {
        (*(int*)_Pthis) = 0;
        return _Pthis;
    }
    internal static Ort.detail.fr* avl(Ort.detail.fr* _Pthis)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = 0;
        return _Pthis;
    }
    internal static Ort.detail.fs* avm(Ort.detail.fs* _Pthis)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = 0;
        return _Pthis;
    }
    internal static Ort.detail.fy* avp(Ort.detail.fy* _Pthis)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = 0;
        return _Pthis;
    }
    internal static Ort.detail.fz* avq(Ort.detail.fz* _Pthis)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = 0;
        return _Pthis;
    }
    internal static Ort.detail.ga* avr(Ort.detail.ga* _Pthis)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = 0;
        return _Pthis;
    }
    /// <summary>
    /// Wraps an existing memory-info pointer as given, with no check for null; the holder now owns
    /// p.
    /// </summary>
    internal static Ort.MemoryInfo* avu(Ort.MemoryInfo* _Pthis, OrtMemoryInfo* p)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = unchecked((nint)p);
        return _Pthis;
    }
    internal static Ort.detail.ge* avw(Ort.detail.ge* _Pthis, OrtMemoryInfo* value)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = unchecked((nint)value);
        return _Pthis;
    }
    internal static Ort.detail.gj* avx(Ort.detail.gj* _Pthis, OrtTensorTypeAndShapeInfo* value)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = unchecked((nint)value);
        return _Pthis;
    }
    internal static Ort.TypeInfo* avy(Ort.TypeInfo* _Pthis, OrtTypeInfo* p)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = unchecked((nint)p);
        return _Pthis;
    }
    internal static Ort.detail.gq* awa(Ort.detail.gq* _Pthis, OrtTypeInfo* value)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = unchecked((nint)value);
        return _Pthis;
    }

    /// <summary>
    /// Null overload: the Value holder starts empty.
    /// </summary>
    internal static Ort.Value* awb(Ort.Value* _Pthis, void* unused)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = 0;
        return _Pthis;
    }
    internal static Ort.detail.gt* awc(Ort.detail.gt* _Pthis)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = 0;
        return _Pthis;
    }
    internal static Ort.detail.gu* awd(Ort.detail.gu* _Pthis)
    {
        (*(int*)_Pthis) = 0;
        return _Pthis;
    }
    internal static Ort.detail.gv* awe(Ort.detail.gv* _Pthis)
    {
        (*(int*)_Pthis) = 0;
        return _Pthis;
    }
    internal static Ort.detail.gz* awh(Ort.detail.gz* _Pthis)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = 0;
        return _Pthis;
    }
    internal static Ort.detail.ha* awi(Ort.detail.ha* _Pthis)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = 0;
        return _Pthis;
    }
    /// <summary>
    /// Wraps the status pointer so the holder owns it.
    /// </summary>
    internal static Ort.Status* awm(Ort.Status* _Pthis, OrtStatus* status)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = unchecked((nint)status);
        return _Pthis;
    }
    internal static Ort.Value* awb(Ort.Value* _Pthis, OrtValue* value)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = unchecked((nint)value);
        return _Pthis;
    }
    internal static Ort.detail.gt* awc(Ort.detail.gt* _Pthis, OrtValue* value)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = unchecked((nint)value);
        return _Pthis;
    }
    /// <summary>
    /// Stores the pointer narrowed to int, consistent with the 4-byte pointer slots used
    /// throughout.
    /// </summary>
    internal static Ort.detail.gu* awd(Ort.detail.gu* _Pthis, OrtValue* value)
    {
        (*(int*)_Pthis) = unchecked((int)value);
        return _Pthis;
    }
    /// <summary>
    /// Runs bdg and then cfw on the same sub-object 112 bytes into _Pthis. That sub-object is
    /// viewed first as std.sn and then as std.vw, and the order of the two calls is kept.
    /// </summary>
    internal static void axj(std.sn* _Pthis)
    {
        global::GalvoNor.Module1.bdg((global::std.sn*)((byte*)_Pthis + 112));
        global::GalvoNor.Module1.cfw((global::std.vw*)((byte*)_Pthis + 112));
    }

    /// <summary>
    /// Applies azw to the session options first, then chooses the execution mode, and finally
    /// passes the thread count to azt as an int.
    /// </summary>
    internal static void axp(Ort.SessionOptions* sess_opts, uint num_threads)
    {
        global::GalvoNor.Module1.azw((Ort.detail.fq*)sess_opts);
        // More than one thread selects ORT_PARALLEL. Both 0 and 1 select ORT_SEQUENTIAL, so a
        // request for one thread runs operators one after another.
        if (num_threads > 1U)
        {
            global::GalvoNor.Module1.azx((Ort.detail.fq*)sess_opts, ExecutionMode.ORT_PARALLEL);
        }
        else
        {
            global::GalvoNor.Module1.azx((Ort.detail.fq*)sess_opts, ExecutionMode.ORT_SEQUENTIAL);
        }

        global::GalvoNor.Module1.azt((Ort.detail.fq*)sess_opts, (int)num_threads);
    }

    /// <summary>
    /// Multiplies every 64-bit entry from the begin pointer at offset 52 up to the end pointer at
    /// offset 56. Shape {1, 3, 224, 224} gives 150528. An empty range gives 1, because the product
    /// starts there.
    /// </summary>
    internal static uint axq(galvonor.OrtPixelClassifier* _Pthis)
    {
        long* _It;
        long* _Last;
        long _Val;
        _Val = 1L;
        _It = *(long**)((byte*)_Pthis + 52);
        _Last = *(long**)((byte*)_Pthis + 56);
        for (; _It != _Last; _It += 1)
        {
            _Val = (*_It) * _Val;
        }

        // Narrowing to uint keeps only the low 32 bits of the product.
        return (uint)(_Val);
    }

    /// <summary>
    /// Moves a handle by copying the source slot and then zeroing it. Afterwards the source no
    /// longer refers to the native object, and only the target owns it.
    /// </summary>
    internal static Ort.Value* awb(Ort.Value* _Pthis, Ort.Value* _Right)
    {
        (*(int*)_Pthis) = (*(int*)_Right);
        (*(int*)_Right) = 0;
        return _Pthis;
    }
    internal static Ort.detail.gt* awc(Ort.detail.gt* _Pthis, Ort.detail.gt* _Right)
    {
        (*(int*)_Pthis) = (*(int*)_Right);
        (*(int*)_Right) = 0;
        return _Pthis;
    }
    internal static Ort.detail.gu* awd(Ort.detail.gu* _Pthis, Ort.detail.gu* _Right)
    {
        (*(int*)_Pthis) = (*(int*)_Right);
        (*(int*)_Right) = 0;
        return _Pthis;
    }
    /// <summary>
    /// Picks the index of the largest value in array[0..len) and turns it into a mask byte. The
    /// result is 255 when that index is not 0 and its value exceeds the float threshold at offset 0
    /// of the classifier; otherwise it is 0.
    /// </summary>
    internal static byte ayo(galvonor.OrtPixelClassifier* _Pthis, float* array, int len)
    {
        int i;
        int @r = 0;
        float max_prob;
        // Because the maximum starts at 0, inputs that are all zero or negative leave @r at 0 and
        // yield 0. A len of 0 also yields 0.
        max_prob = 0.0f;
        @r = 0;
        for (i = 0; i < len; i++)
        {
            float cur;
            cur = (array)[i];
            // The strict comparison keeps the first index on ties, so [0.4, 0.4] keeps index 0.
            if (cur > max_prob)
            {
                @r = i;
                max_prob = cur;
            }
        }

        // Index 0 never produces 255. With threshold 0.5, [0.1, 0.7, 0.2] picks index 1 with 0.7
        // and gives 255. With threshold 0.8 the same array gives 0.
        return (@r > 0 && max_prob > (*(float*)_Pthis)) ? (byte)255 : (byte)0;
    }

    /// <summary>
    /// Scales a rectangle of four ints (x, y, width, height). x and width are multiplied by the
    /// float at offset 12, y and height by the float at offset 8, and each result is truncated
    /// toward zero. With 0.5 at 12 and 2.0 at 8, (10, 21, 31, 40) becomes (5, 42, 15, 80).
    /// </summary>
    internal static cv.ca* ayp(galvonor.OrtPixelClassifier* _Pthis, cv.ca* __ret, cv.ca* input)
    {
        (*(int*)__ret) = (int)((*(float*)((byte*)(_Pthis) + 12)) * ((float)(*(int*)input)));
        (*(int*)((byte*)(__ret) + 4)) = (int)(((float)(*(int*)((byte*)(input) + 4))) * (*(float*)((byte*)(_Pthis) + 8)));
        (*(int*)((byte*)(__ret) + 8)) = (int)(((float)(*(int*)((byte*)(input) + 8))) * (*(float*)((byte*)(_Pthis) + 12)));
        (*(int*)((byte*)(__ret) + 12)) = (int)(((float)(*(int*)((byte*)(input) + 12))) * (*(float*)((byte*)(_Pthis) + 8)));
        return __ret;
    }

    /// <summary>
    /// True when the unsigned value fits in a signed 32-bit int, that is, when it is at most
    /// 2147483647.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ayt(uint _Value)
    {
        return _Value <= 2147483647;
    }
    /// <summary>
    /// Reads the view's pointer at offset 0 and its length at offset 4, then hands both to bur,
    /// whose result is returned.
    /// </summary>
    internal static std.dt* ayv(std.dt* _Pthis, std.qu* _Right)
    {
        sbyte* _Right_cstr;
        uint _Right_size;
        _Right_size = (uint)(*(int*)((byte*)_Right + 4));
        _Right_cstr = (*(sbyte**)_Right);
        return global::GalvoNor.Module1.bur(_Pthis, _Right_cstr, _Right_size);
    }
    /// <summary>
    /// True when the two attribute masks share at least one set bit.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ayw(__std_fs_file_attr _Left, __std_fs_file_attr _Elements)
    {
        return (((_Left & _Elements) != 0) ? ((byte)1) : ((byte)0)) != 0;
    }

    /// <summary>
    /// Clears the three pointers so beg starts from an empty, unallocated vector; _Al is not
    /// stored.
    /// </summary>
    internal static std.jb* ayy(std.jb* _Pthis, uint _Count, long* _Val, std.jc* _Al)
    {
        (*(int*)_Pthis) = 0;
        (*(int*)((byte*)_Pthis + 4)) = 0;
        (*(int*)((byte*)_Pthis + 8)) = 0;
        global::GalvoNor.Module1.beg(_Pthis, _Count, _Val);
        return _Pthis;
    }
    /// <summary>
    /// Creates an owner that holds no session.
    /// </summary>
    internal static std.tk* ayz(std.tk* _Pthis)
    {
        (*(int*)_Pthis) = 0;
        return _Pthis;
    }
    /// <summary>
    /// Takes the session pointer out of _Right and zeroes _Right before bgw installs the pointer in
    /// _Pthis, so the session is never held by both owners at once.
    /// </summary>
    internal static std.tk* azd(std.tk* _Pthis, std.tk* _Right)
    {
        Ort.Session* _Newptr;
        _Newptr = (*(Ort.Session**)_Right);
        (*(int*)_Right) = 0;
        global::GalvoNor.Module1.bgw(_Pthis, _Newptr);
        return _Pthis;
    }
    /// <summary>
    /// True when no session is held.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool aze(std.tk* _Left, void* unused)
    {
        return (*(int*)_Left) == 0;
    }
    internal static std.ir* azf(std.ke* _Pthis, std.ir* _Off_at)
    {
        return global::GalvoNor.Module1.beo(_Pthis, _Off_at);
    }
    internal static long* azh(std.rj* _It)
    {
        return (*(long**)_It);
    }
    internal static sbyte** azj(std.ii* _Pthis, sbyte** _Newoff)
    {
        return global::GalvoNor.Module1.beq(_Pthis, _Newoff);
    }
    internal static sbyte** azk(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns a pointer to the larger float; on a tie such as 2.0 against 2.0, _Left is returned.
    /// </summary>
    internal static float* azn(float* _Left, float* _Right)
    {
        return ((_Left)[0] < (_Right)[0]) ? _Right : _Left;
    }

    /// <summary>
    /// Clamps by pointer: returns _Min_val when the value is below it, _Max_val when the value is
    /// above it, and otherwise _Val. With the range 0..3, a value of 5 returns the max pointer and
    /// -1 returns the min pointer.
    /// </summary>
    internal static int* azo(int* _Val, int* _Min_val, int* _Max_val)
    {
        int* _Lower = ((*_Val) < (*_Min_val)) ? _Min_val : _Val;
        return ((*_Max_val) < (*_Val)) ? _Max_val : _Lower;
    }
    /// <summary>
    /// Wraps a vector as an OpenCV input array. The first int holds a fixed kind-and-flags word,
    /// the slot at 4 points at vec without copying it, and the ints at 8 and 12 are zeroed.
    /// </summary>
    internal static global::cv._InputArray* azq(global::cv._InputArray* _Pthis, std.tn* vec)
    {
        (*(int*)((byte*)_Pthis + 8)) = 0;
        (*(int*)((byte*)_Pthis + 12)) = 0;
        (*(int*)_Pthis) = -2130509812;
        (*(std.tn**)((byte*)_Pthis + 4)) = vec;
        return _Pthis;
    }

    internal static global::cv.bz* atn(global::cv.bz* size)
    {
        (*(int*)size) = 0;
        (*(int*)((byte*)size + 4)) = 0;
        return size;
    }
    /// <summary>
    /// Writes x, y, width and height into consecutive 4-byte fields, in that order.
    /// </summary>
    internal static global::cv.ca* apd(global::cv.ca* __ret, int _x, int _y, int _width, int _height)
    {
        (*(int*)__ret) = unchecked((int)_x);
        (*(int*)((byte*)__ret + 4))= unchecked((int)_y);
        (*(int*)((byte*)__ret + 8))= unchecked((int)_width);
        (*(int*)((byte*)__ret + 12))= unchecked((int)_height);
        return __ret;
    }

    /// <summary>
    /// Sets all four doubles to v0; the zeroing loop is fully overwritten.
    /// </summary>
    internal static cv.bw* azr(cv.bw* _Pthis, double v0)
    {
        for (int _Ix = 0; _Ix < 4; _Ix++)
        {
            ((double*)_Pthis)[_Ix] = 0.0;
        }

        *(double*)_Pthis = v0;
        ((double*)_Pthis)[1] = v0;
        ((double*)_Pthis)[2] = v0;
        ((double*)_Pthis)[3] = v0;
        return _Pthis;
    }
    /// <summary>
    /// Each element is 12 bytes, so the count is (last - first) / 12, and bgs is called when _Pos
    /// is not below that count. For first at 1000 and last at 1036 the count is 3, and _Pos 2 gives
    /// address 1024.
    /// </summary>
    internal static std.tn* bai(std.tl* _Pthis, uint _Pos)
    {
        if ((uint)(((*(int*)((byte*)_Pthis + 4)) - (*(int*)_Pthis)) / 12) <= _Pos)
        {
            global::GalvoNor.Module1.bgs();
        }

        return (std.tn*)((int)(_Pos * 12U) + (*(int*)_Pthis));
    }

    internal static uint baj(std.tl* _Pthis)
    {
        return (uint)(((*(int*)((byte*)_Pthis + 4)) - (*(int*)_Pthis)) / 12);
    }
    internal static void bak(std.tl* _Pthis)
    {
        global::GalvoNor.Module1.bgt(_Pthis);
    }
    internal static std.tl* bal(std.tl* _Pthis)
    {
        (*(uint*)_Pthis) = 0U;
        (*(uint*)((byte*)_Pthis + 4)) = 0U;
        (*(uint*)((byte*)_Pthis + 8)) = 0U;
        return _Pthis;
    }
    internal static Ort.Session* bam(std.tk* _Pthis)
    {
        return (*(Ort.Session**)_Pthis);
    }
    /// <summary>
    /// Returns the byte count of the char vector, computed as last minus first.
    /// </summary>
    internal static uint bao(std.jf* _Pthis)
    {
        return (uint)((*(int*)((byte*)_Pthis + 4)) - (*(int*)_Pthis));
    }
    internal static sbyte* bap(std.jf* _Pthis)
    {
        return (*(sbyte**)_Pthis);
    }
    internal static sbyte* chh(std.jf* _Pthis)
    {
        return (*(sbyte**)_Pthis);
    }
    internal static void bar(std.jf* _Pthis)
    {
        global::GalvoNor.Module1.bhb(_Pthis);
    }
    /// <summary>
    /// Reads capacity, last and first from the source and clears each one there, then writes them
    /// to the target. The source is left as an empty vector.
    /// </summary>
    internal static std.jf* bas(std.jf* _Pthis, std.jf* _Right)
    {
        int _Right_capacity;
        sbyte* _Right_head;
        sbyte* _Right_last;
        _Right_capacity = (*(int*)((byte*)_Right + 8));
        (*(int*)((byte*)_Right + 8)) = 0;
        _Right_last = (*(sbyte**)((byte*)_Right + 4));
        (*(int*)((byte*)_Right + 4)) = 0;
        _Right_head = (*(sbyte**)_Right);
        (*(int*)_Right) = 0;
        (*(int*)_Pthis) = (int)_Right_head;
        (*(int*)((byte*)_Pthis + 4)) = (int)_Right_last;
        (*(int*)((byte*)_Pthis + 8)) = (int)_Right_capacity;
        return _Pthis;
    }

    internal static std.jf* bas(std.jf* _Pthis)
    {
        (*(int*)_Pthis) = 0;
        (*(int*)((byte*)_Pthis + 4)) = 0;
        (*(int*)((byte*)_Pthis + 8)) = 0;
        return _Pthis;
    }
    internal static OrtAllocator* bat(Ort.detail.ha* _Pthis)
    {
        return (*(OrtAllocator**)_Pthis);
    }

    internal static Ort.detail.gv* awe(Ort.detail.gv* _Pthis, Ort.detail.gv* _Right)
    {
        (*(int*)_Pthis) = (*(int*)_Right);
        (*(int*)_Right) = 0;
        return _Pthis;
    }
    internal static global::Ort.detail.gv* awe(global::Ort.detail.gv* _Pthis, OrtValue* value)
    {
        (*(OrtValue**)_Pthis) = value;
        return _Pthis;
    }
    internal static global::Ort.detail.gr* baw(global::Ort.detail.gr* _Pthis, OrtTypeInfo* value)
    {
        (*(int*)_Pthis) = unchecked((int)value);
        return _Pthis;
    }
    internal static Ort.detail.jz* bax(Ort.detail.jz* _Pthis, OrtTensorTypeAndShapeInfo* value)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = unchecked((nint)value);
        return _Pthis;
    }
    /// <summary>
    /// Counts 8-byte elements by shifting the byte distance right by 3: pointers 24 bytes apart
    /// give 3, so _Pos 3 leads to the bhi call.
    /// </summary>
    internal static long* bay(std.jb* _Pthis, uint _Pos)
    {
        if ((uint)(((*(int*)((byte*)_Pthis + 4)) - (*(int*)_Pthis)) >> 3) <= _Pos)
        {
            global::GalvoNor.Module1.bhi();
        }

        return (long*)((int)(_Pos * 8U) + (*(int*)_Pthis));
    }

    internal static uint baz(std.jb* _Pthis)
    {
        return (uint)(((*(int*)((byte*)_Pthis + 4)) - (*(int*)_Pthis)) >> 3);
    }
    /// <summary>
    /// Returns an iterator at the last pointer; bbb returns one at the first pointer.
    /// </summary>
    internal static std.rj* bba(std.jb* _Pthis, std.rj* _Ret)
    {
        (*(int*)_Ret) = (*(int*)((byte*)_Pthis + 4));
        return _Ret;
    }

    internal static std.rj* bbb(std.jb* _Pthis, std.rj* _Ret)
    {
        (*(int*)_Ret) = (*(int*)_Pthis);
        return _Ret;
    }
    internal static long* bbc(std.jb* _Pthis)
    {
        return (*(long**)_Pthis);
    }
    internal static void bbd(std.jb* _Pthis)
    {
        global::GalvoNor.Module1.bhj(_Pthis);
    }
    /// <summary>
    /// Skips everything when both operands are the same object, because otherwise bhj would run on
    /// the buffer about to be taken. After bhj, the three pointers move across and the source is
    /// zeroed.
    /// </summary>
    internal static std.jb* bbe(std.jb* _Pthis, std.jb* _Right)
    {
        if (((nint)_Pthis) != ((nint)_Right))
        {
            global::GalvoNor.Module1.bhj(_Pthis);
            (*(int*)_Pthis) = (*(int*)_Right);
            (*(int*)((byte*)_Pthis + 4)) = (*(int*)((byte*)_Right + 4));
            (*(int*)((byte*)_Pthis + 8)) = (*(int*)((byte*)_Right + 8));
            (*(int*)_Right) = 0;
            (*(int*)((byte*)_Right + 4)) = 0;
            (*(int*)((byte*)_Right + 8)) = 0;
        }

        return _Pthis;
    }

    internal static std.jb* bbf(std.jb* _Pthis, std.jb* _Right)
    {
        int _Right_capacity;
        long* _Right_head;
        long* _Right_last;
        _Right_capacity = (*(int*)((byte*)_Right + 8));
        (*(int*)((byte*)_Right + 8)) = 0;
        _Right_last = (*(long**)((byte*)_Right + 4));
        (*(int*)((byte*)_Right + 4)) = 0;
        _Right_head = (*(long**)_Right);
        (*(int*)_Right) = 0;
        (*(int*)_Pthis) = (int)_Right_head;
        (*(int*)((byte*)_Pthis + 4)) = (int)_Right_last;
        (*(int*)((byte*)_Pthis + 8)) = _Right_capacity;
        return _Pthis;
    }

    internal static std.jb* bbf(std.jb* _Pthis)
    {
        (*(int*)_Pthis) = 0;
        (*(int*)((byte*)_Pthis + 4)) = 0;
        (*(int*)((byte*)_Pthis + 8)) = 0;
        return _Pthis;
    }
    internal static std.jc* aqh(std.jc* __ret)
    {
        return __ret;
    }

    internal static OrtMemoryInfo* bbg(Ort.detail.gf* _Pthis)
    {
        return (*(OrtMemoryInfo**)_Pthis);
    }
    internal static global::Ort.detail.gf* bbi(global::Ort.detail.gf* _Pthis, OrtMemoryInfo* value)
    {
        (*(OrtMemoryInfo**)_Pthis) = value;
        return _Pthis;
    }

    /// <summary>
    /// Counts 8-byte std.ir elements between first and last.
    /// </summary>
    internal static uint bbk(std.ke* _Pthis)
    {
        return (uint)(((*(int*)((byte*)_Pthis + 4)) - (*(int*)_Pthis)) >> 3);
    }
    internal static std.ir* bbl(std.ke* _Pthis)
    {
        return (*(std.ir**)((byte*)_Pthis + 4));
    }
    internal static std.ir* bbm(std.ke* _Pthis)
    {
        return (*(std.ir**)_Pthis);
    }
    internal static void bbo(std.ke* _Pthis)
    {
        global::GalvoNor.Module1.bhm(_Pthis);
    }
    /// <summary>
    /// Uses the same self-check and hand-over as bbe, with bhm run on the current contents first.
    /// </summary>
    internal static std.ke* bbp(std.ke* _Pthis, std.ke* _Right)
    {
        if (((nint)_Pthis) != ((nint)_Right))
        {
            global::GalvoNor.Module1.bhm(_Pthis);
            (*(int*)_Pthis) = (*(int*)_Right);
            (*(int*)((byte*)_Pthis + 4)) = (*(int*)((byte*)_Right + 4));
            (*(int*)((byte*)_Pthis + 8)) = (*(int*)((byte*)_Right + 8));
            (*(int*)_Right) = 0;
            (*(int*)((byte*)_Right + 4)) = 0;
            (*(int*)((byte*)_Right + 8)) = 0;
        }

        return _Pthis;
    }

    /// <summary>
    /// Takes capacity, last and first from the source, zeroing each, then stores them in the
    /// target.
    /// </summary>
    internal static std.ke* bbq(std.ke* _Pthis, std.ke* _Right)
    {
        int _Right_capacity;
        std.ir* _Right_head;
        std.ir* _Right_last;
        _Right_capacity = (*(int*)((byte*)_Right + 8));
        (*(int*)((byte*)_Right + 8)) = 0;
        _Right_last = (*(std.ir**)((byte*)_Right + 4));
        (*(int*)((byte*)_Right + 4)) = 0;
        _Right_head = (*(std.ir**)_Right);
        (*(int*)_Right) = 0;
        (*(int*)_Pthis) = (int)_Right_head;
        (*(int*)((byte*)_Pthis + 4)) = (int)_Right_last;
        (*(int*)((byte*)_Pthis + 8)) = _Right_capacity;
        return _Pthis;
    }

    internal static std.ke* bbq(std.ke* _Pthis)
    {
        (*(int*)_Pthis) = 0;
        (*(int*)((byte*)_Pthis + 4)) = 0;
        (*(int*)((byte*)_Pthis + 8)) = 0;
        return _Pthis;
    }
    internal static OrtSessionOptions* bbr(Ort.detail.fs* _Pthis)
    {
        return (*(OrtSessionOptions**)_Pthis);
    }

    internal static Ort.Value* bbt(std.io* _Pthis)
    {
        return (*(Ort.Value**)_Pthis);
    }
    internal static void bbv(std.io* _Pthis)
    {
        global::GalvoNor.Module1.bhr(_Pthis);
    }
    /// <summary>
    /// Moves the Value vector's three pointers into the target and leaves the source empty.
    /// </summary>
    internal static global::std.io* bbw(global::std.io* _Pthis, global::std.io* _Right)
    {
        int _Right_capacity;
        Ort.Value* _Right_head;
        Ort.Value* _Right_last;
        _Right_capacity = (*(int*)((byte*)_Right + 8));
        (*(int*)((byte*)_Right + 8)) = 0;
        _Right_last = (*(Ort.Value**)((byte*)_Right + 4));
        (*(int*)((byte*)_Right + 4)) = 0;
        _Right_head = (*(Ort.Value**)_Right);
        (*(int*)_Right) = 0;
        (*(int*)_Pthis) = (int)_Right_head;
        (*(int*)((byte*)_Pthis + 4)) = (int)_Right_last;
        (*(int*)((byte*)_Pthis + 8)) = _Right_capacity;
        return _Pthis;
    }

    internal static global::std.io* bbw(global::std.io* _Pthis)
    {
        (*(int*)_Pthis) = 0;
        (*(int*)((byte*)_Pthis + 4)) = 0;
        (*(uint*)((byte*)_Pthis + 8)) = 0U;
        return _Pthis;
    }
    internal static OrtEnv* bby(Ort.detail.fm* _Pthis)
    {
        return *(OrtEnv**)_Pthis;
    }
    /// <summary>
    /// Counts 4-byte string pointers by shifting the byte distance right by 2.
    /// </summary>
    internal static uint bca(std.ii* _Pthis)
    {
        return (uint)(((*(int*)((byte*)_Pthis + 4)) - (*(int*)_Pthis)) >> 2);
    }
    internal static sbyte** bcb(std.ii* _Pthis)
    {
        return (*(sbyte***)_Pthis);
    }
    internal static void bcd(std.ii* _Pthis)
    {
        global::GalvoNor.Module1.bhx(_Pthis);
    }
    internal static global::std.ii* bce(global::std.ii* __ret)
    {
        (*(int*)__ret) = 0;
        (*(int*)((byte*)__ret + 4)) = 0;
        (*(int*)((byte*)__ret + 8)) = 0;
        return __ret;
    }
    internal static std.iy* aqg(std.iy* __ret)
    {
        return __ret;
    }

    internal static Ort.detail.fe* bcg(Ort.detail.fe* _Pthis, OrtStatus* value)
    {
        global::System.Runtime.CompilerServices.Unsafe.AsRef<nint>(_Pthis) = unchecked((nint)value);
        return _Pthis;
    }
    internal static sbyte* bch(std.ir* _Pthis)
    {
        return (*(sbyte**)((byte*)_Pthis + 4));
    }
    internal static uint bcj(std.tn* _Pthis)
    {
        return (uint)(((*(int*)((byte*)_Pthis + 4)) - (*(int*)_Pthis)) >> 3);
    }
    internal static float* bck(std.jd* _Pthis)
    {
        return (*(float**)_Pthis);
    }
    internal static void bcm(std.jd* _Pthis)
    {
        global::GalvoNor.Module1.bib(_Pthis);
    }
    internal static std.jd* bcn(std.jd* __ret)
    {
        (*(int*)__ret) = 0;
        (*(int*)((byte*)__ret + 4)) = 0;
        (*(int*)((byte*)__ret + 8)) = 0;
        return __ret;
    }
    internal static std.je* aqi(std.je* __ret)
    {
        return __ret;
    }
    /// <summary>
    /// Computes the address of a 56-byte cv.Mat entry without a range check, so _Pos must stay
    /// below bcp's count.
    /// </summary>
    internal static global::cv.Mat* bco(std.ui* _Pthis, uint _Pos)
    {
        return (global::cv.Mat*)((int)(_Pos * 56U) + (*(int*)_Pthis));
    }
    internal static uint bcp(std.ui* _Pthis)
    {
        return (uint)(((*(int*)((byte*)_Pthis + 4)) - (*(int*)_Pthis)) / 56);
    }
    internal static void bcq(std.ui* _Pthis)
    {
        global::GalvoNor.Module1.bid(_Pthis);
    }
    internal static std.ui* bcr(std.ui* _Pthis)
    {
        (*(uint*)_Pthis) = 0U;
        (*(uint*)((byte*)_Pthis + 4)) = 0U;
        (*(uint*)((byte*)_Pthis + 8)) = 0U;
        return _Pthis;
    }
    /// <summary>
    /// Resizes a wide string whose size is at offset 16 and capacity at 20. A capacity above 7
    /// means the characters sit in a separate buffer pointed to from offset 0; otherwise they sit
    /// inline at the start of the object.
    /// </summary>
    internal static void bcs(std.py* _Pthis, uint _New_size, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
    {
        char* _Ptr;
        uint _Old_size = (uint)(*(int*)((byte*)_Pthis + 16));
        // Shrinking or keeping the size only moves the terminator: going from 10 to 4 writes '\0'
        // at index 4 and leaves the buffer in place. Growing hands the extra count (6 when going
        // from 4 to 10) and the fill character to big.
        if (_New_size <= _Old_size)
        {
            (*(int*)((byte*)_Pthis + 16)) = (int)_New_size;
            _Ptr = (char*)_Pthis;
            if ((*(uint*)((byte*)_Pthis + 20)) > 7U)
            {
                _Ptr = (*(char**)_Pthis);
            }

            _Ptr[_New_size] = '\0';
        }
        else
            global::GalvoNor.Module1.big(_Pthis, _New_size - _Old_size, _Ch);
    }

    /// <summary>
    /// Builds a view of the wide string, choosing the inline or separate storage by the same
    /// capacity rule and copying the size from offset 16.
    /// </summary>
    internal static std.qk* bcu(std.py* _Pthis, std.qk* _Result)
    {
        char* _Result_cstr;
        uint _Tmp_Result_size;
        _Result_cstr = (char*)_Pthis;
        if ((*(uint*)((byte*)_Pthis + 20)) > 7)
        {
            _Result_cstr = (*(char**)_Pthis);
        }

        (*(char**)_Result) = _Result_cstr;
        _Tmp_Result_size = (uint)(*(int*)((byte*)_Pthis + 16));
        (*(int*)((byte*)_Result + 4)) = (int)(_Tmp_Result_size);
        return _Result;
    }

    internal static global::std.dt* bcy(global::std.dt* _Pthis, sbyte _Ch)
    {
        global::GalvoNor.Module1.bsd(_Pthis, _Ch);
        return _Pthis;
    }
    internal static char* bcz(std.qk* _Pthis)
    {
        return (*(char**)_Pthis);
    }
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool bda(std.qk* _Pthis)
    {
        return (*(int*)((byte*)_Pthis + 4)) == 0;
    }
    internal static uint bdb(std.qk* _Pthis)
    {
        return (uint)(*(int*)((byte*)_Pthis + 4));
    }
    internal static sbyte* bdc(std.qu* _Pthis)
    {
        return (*(sbyte**)_Pthis);
    }
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool bdd(std.qu* _Pthis)
    {
        return (*(int*)((byte*)_Pthis + 4)) == 0;
    }
    internal static uint bde(std.qu* _Pthis)
    {
        return (uint)(*(int*)((byte*)_Pthis + 4));
    }
    /// <summary>
    /// Counts characters up to the first zero byte to set the view's length. "abc" gives 3; the
    /// terminator is not counted.
    /// </summary>
    internal static std.qu* bdf(std.qu* _Pthis, sbyte* _Ntcts)
    {
        (*(sbyte**)_Pthis) = _Ntcts;
        sbyte* _Scan;
        _Scan = _Ntcts;
        for (; (*_Scan) != 0; _Scan += 1)
        {
        }

        (*(int*)((byte*)_Pthis + 4)) = (int)(_Scan - _Ntcts);
        return _Pthis;
    }

    /// <summary>
    /// When cep reports true for the facet, offset 56 is cleared, and bdr later reads that as
    /// permission to push back with ungetc. Otherwise the facet is stored at 56 and cek runs on the
    /// buffer.
    /// </summary>
    internal static void bdi(std.uk* _Pthis, std.locale* _Loc)
    {
        std.vn* _Fac;
        _Fac = global::GalvoNor.Module1.bgp(_Loc);
        if (global::GalvoNor.Module1.cep((global::std.codecvt_base*)_Fac))
        {
            (*(int*)((byte*)_Pthis + 56)) = 0;
        }
        else
        {
            (*(std.vn**)((byte*)_Pthis + 56)) = _Fac;
            global::GalvoNor.Module1.cek((global::std.ul*)_Pthis);
        }
    }

    /// <summary>
    /// A null buffer with zero count asks setvbuf for mode 4 (unbuffered); any other pair asks for
    /// mode 0 (full buffering with the given buffer). The call succeeds only when a file is
    /// attached at offset 76 and setvbuf returns 0. In that case bis reinitialises with _Openfl and
    /// the buffer is returned; otherwise null is returned.
    /// </summary>
    internal static global::std.ul* bdk(std.uk* _Pthis, sbyte* _Buffer, long _Count)
    {
        int _Buffering;
        if (_Buffer == null && _Count == 0L)
        {
            _Buffering = 4;
        }
        else
        {
            _Buffering = 0;
        }

        if ((*(int*)((byte*)_Pthis + 76)) != 0 && setvbuf(*(_iobuf**)((byte*)_Pthis + 76), _Buffer, _Buffering, (uint)_Count) == 0)
        {
            global::GalvoNor.Module1.bis(_Pthis, *(_iobuf**)((byte*)_Pthis + 76), std.uk._Initfl._Openfl);
            return (global::std.ul*)_Pthis;
        }

        return null;
    }

    /// <summary>
    /// First tries to step back inside the current get area. This works when cfd's position is
    /// non-null and above ceg's, and _Meta is -1 or equals the byte just before. Then ced moves
    /// back, and the result is _Meta, or 0 when _Meta is -1.
    /// </summary>
    internal static int bdr(std.uk* _Pthis, int _Meta)
    {
        if (global::GalvoNor.Module1.cfd((global::std.ul*)_Pthis) != null
            && (nuint)global::GalvoNor.Module1.ceg((global::std.ul*)_Pthis) < (nuint)global::GalvoNor.Module1.cfd((global::std.ul*)_Pthis))
        {
            if ((-1) == _Meta || (byte)(*((sbyte*)global::GalvoNor.Module1.cfd((global::std.ul*)_Pthis) - 1)) == _Meta)
            {
                global::GalvoNor.Module1.ced((global::std.ul*)_Pthis);
                return (_Meta != (-1)) ? _Meta : 0;
            }
        }

        // With a file attached and a real character, ungetc is tried first when no facet is stored
        // at 56. Otherwise, or if ungetc fails, the one-byte slot at 60 takes the character and
        // bio points reading at it.
        if ((*(int*)((byte*)_Pthis + 76)) != 0 && (-1) != _Meta)
        {
            if ((*(int*)((byte*)_Pthis + 56)) == 0)
            {
                _iobuf* _Pfile = *(_iobuf**)((byte*)_Pthis + 76);
                if (ungetc((byte)_Meta, _Pfile) != (-1))
                {
                    return _Meta;
                }
            }

            // The slot at 60 holds a single byte, so a putback while reading already uses that
            // slot returns -1 instead of overwriting it.
            if ((nint)global::GalvoNor.Module1.cfd((global::std.ul*)_Pthis) != (nint)((byte*)_Pthis + 60))
            {
                (*(sbyte*)((byte*)_Pthis + 60)) = (sbyte)_Meta;
                global::GalvoNor.Module1.bio(_Pthis);
                return _Meta;
            }

            return -1;
        }

        return -1;
    }

    /// <summary>
    /// Releases the file lock only when a file is attached; bdu takes it under the same condition,
    /// so the two calls must be paired.
    /// </summary>
    internal static void bdt(std.uk* _Pthis)
    {
        if ((*(int*)((byte*)_Pthis + 76)) != 0)
        {
            _unlock_file(*(_iobuf**)((byte*)_Pthis + 76));
        }
    }
    internal static void bdu(std.uk* _Pthis)
    {
        if ((*(int*)((byte*)_Pthis + 76)) != 0)
        {
            _lock_file(*(_iobuf**)((byte*)_Pthis + 76));
        }
    }
    /// <summary>
    /// Returns the sum of the two 64-bit fields at offsets 0 and 8.
    /// </summary>
    internal static long bdw(std.um* _Pthis)
    {
        return (*(long*)((byte*)_Pthis + 8)) + (*(long*)_Pthis);
    }
    /// <summary>
    /// Stores only the pointer; _Cont is not kept.
    /// </summary>
    internal static global::std.rj* bdx(std.rj* __ret, long* _Ptr, std._Container_base0* _Cont)
    {
        (*(int*)__ret) = unchecked((int)_Ptr);
        return __ret;
    }

    internal static global::std.dt* bea(global::std.dt* _Pthis, global::std.qu* _Right)
    {
        sbyte* _Right_cstr;
        uint _Right_size;
        _Right_size = (uint)(*(int*)((byte*)_Right + 4));
        _Right_cstr = (*(sbyte**)_Right);
        return global::GalvoNor.Module1.bur(_Pthis, _Right_cstr, _Right_size);
    }

    internal static uint* beb(uint* _Arg)
    {
        return _Arg;
    }
    internal static global::Ort.detail.AllocatedFree* bec(global::Ort.detail.AllocatedFree* _Arg)
    {
        return _Arg;
    }
    internal static sbyte** bee(sbyte** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Zeroes all three fields; _Val1 is not stored.
    /// </summary>
    internal static std.kv* bef(std.kv* __ret, global::std._One_then_variadic_args_t tag, std.jc* _Val1)
    {
        (*(int*)__ret) = 0;
        (*(int*)((byte*)__ret + 4)) = 0;
        (*(int*)((byte*)__ret + 8)) = 0;
        return __ret;
    }
    internal static std.us* beh(std.us* __ret, global::std._Zero_then_variadic_args_t tag)
    {
        (*(int*)__ret) = 0;
        return __ret;
    }

    /// <summary>
    /// Views a narrow string: a capacity above 15 at offset 20 means the characters are in a
    /// separate buffer. The size comes from offset 16.
    /// </summary>
    internal static global::std.qu* bej(global::std.qu* _Pthis, global::std.dt* _Source)
    {
        sbyte* _My_ptr;
        uint _Source_size;
        _Source_size = (uint)(*(int*)((byte*)_Source + 16));
        _My_ptr = (sbyte*)_Source;
        if ((*(uint*)((byte*)_Source + 20)) > 15)
        {
            _My_ptr = (*(sbyte**)_Source);
        }

        (*(sbyte**)_Pthis) = _My_ptr;
        (*(int*)((byte*)(_Pthis) + 4)) = (int)(_Source_size);
        return _Pthis;
    }

    internal static global::Ort.Env* bek(global::Ort.Env* _Arg)
    {
        return _Arg;
    }
    internal static global::Ort.SessionOptions* bel(global::Ort.SessionOptions* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Takes ownership of _Ptr as given.
    /// </summary>
    internal static std.tk* ayz(std.tk* _Pthis, Ort.Session* _Ptr)
    {
        (*(int*)_Pthis) = (int)(_Ptr);
        return _Pthis;
    }

    internal static global::std.ut* bem(global::std.ut* _Arg)
    {
        return _Arg;
    }
    internal static global::std.ir* ben(global::std.ir* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// While last (offset 4) has not reached end of storage (offset 8), bmx builds the new 8-byte
    /// element in place at last, and last then advances by 8. The address of the new element is
    /// returned. When storage is full, bjh receives the end position and the argument instead.
    /// </summary>
    internal static std.ir* beo(std.ke* _Pthis, std.ir* _Off_at)
    {
        if ((*(int*)((byte*)_Pthis + 4)) != (*(int*)((byte*)_Pthis + 8)))
        {
            global::GalvoNor.Module1.bmx(*(std.ir**)((byte*)_Pthis + 4), _Off_at);
            std.ir* _Result = *(std.ir**)((byte*)_Pthis + 4);
            (*(int*)((byte*)_Pthis + 4)) = (*(int*)((byte*)_Pthis + 4)) + 8;
            return _Result;
        }

        return global::GalvoNor.Module1.bjh(_Pthis, *(std.ir**)((byte*)_Pthis + 4), _Off_at);
    }

    internal static void bep(global::std.rj* _First, global::std.rj* _Last)
    {
    }

    /// <summary>
    /// Uses the same clamp as azo; _Pred is not consulted.
    /// </summary>
    internal static int* bes(int* _Val, int* _Min_val, int* _Max_val, std.ro _Pred)
    {
        int* _Lower = ((*_Val) < (*_Min_val)) ? _Min_val : _Val;
        return ((*_Max_val) < (*_Val)) ? _Max_val : _Lower;
    }

    /// <summary>
    /// Forwards to bjm with the result slot unchanged.
    /// </summary>
    internal static Ort.Value* bet(std.io* _Pthis, void** _Result)
    {
        return global::GalvoNor.Module1.bjm(_Pthis, _Result);
    }

    internal static global::std.uu* beu(global::std.uu* __ret, global::std._Zero_then_variadic_args_t tag)
    {
        (*(int*)__ret) = 0;
        (*(int*)((byte*)__ret + 4)) = 0;
        (*(int*)((byte*)__ret + 8)) = 0;
        return __ret;
    }

    internal static sbyte* bew(sbyte* _Ptr)
    {
        return _Ptr;
    }
}
