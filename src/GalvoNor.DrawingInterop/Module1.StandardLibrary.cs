/*
 * Provides small helpers for a mixed-mode module that work on raw pointers at fixed byte offsets,
 * so every caller must use the same struct layouts. Several layouts are shared across the helpers.
 * The byte-string and wide-string objects keep a length at offset 16 and a second word at 20.
 * Error codes and conditions keep an int value at 0 and a category pointer at 4. The two-word
 * handles keep a control value at 4, which the release helpers test before calling bvn. The move
 * helpers zero their source, so a later release on that source finds 0 and does nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

#pragma warning disable CS0649
#pragma warning disable CS1734
#pragma warning disable CS8981
#pragma warning disable CS8625
#pragma warning disable CA2101
#pragma warning disable CA1401
#pragma warning disable CS8500
#pragma warning disable CA2200

internal unsafe partial class Module1
{
    /// <summary>
    /// Copies the long behind _2 into _1; the first argument is not read.
    /// </summary>
    internal static void bnp(std.ho* _0, long* _1, long* _2)
    {
        *_1 = *_2;
    }

    internal static Ort.Value* bnq(Ort.Value* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves one int from _2 to _1 and then zeroes _2, so the value ends up owned only by _1.
    /// </summary>
    internal static void bnr(std.jf* _0, Ort.Value* _1, Ort.Value* _2)
    {
        *(int*)_1 = *(int*)_2;
        *(int*)_2 = 0;
    }

    /// <summary>
    /// Takes the pointer stored at offset 4, clears that slot to null and returns the old value, so
    /// the caller becomes its only holder.
    /// </summary>
    internal static sbyte* bns(std.ht* _1)
    {
        sbyte* released = *(sbyte**)((byte*)_1 + 4);
        *(sbyte**)((byte*)_1 + 4) = null;
        return released;
    }

    /// <summary>
    /// Reinterprets the object's address as the other type without reading or changing any memory.
    /// </summary>
    internal static Ort.detail.AllocatedFree* bnt(std.ht* _0)
    {
        return (Ort.detail.AllocatedFree*)_0;
    }

    internal static sbyte* bnv(sbyte* _Arg)
    {
        return _Arg;
    }

    internal static void bnw(std.dr* _0, sbyte* _1, sbyte* _2)
    {
        *_1 = *_2;
    }

    internal static float* bnx(float* _Arg)
    {
        return _Arg;
    }

    internal static void bny(std.hm* _0, float* _1, float* _2)
    {
        *_1 = *_2;
    }

    internal static float* boa(float* _Arg)
    {
        return _Arg;
    }

    internal static sbyte* bob(sbyte** _Val)
    {
        return *_Val;
    }

    internal static sbyte* boc(sbyte* _Arg)
    {
        return _Arg;
    }

    internal static sbyte* bod(sbyte** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Converts an element count to a byte size at 4 bytes per element. The limit 1073741823 is the
    /// largest count whose product still fits in a uint (1073741823 * 4 = 4294967292); larger
    /// counts go to anv instead of wrapping.
    /// </summary>
    internal static uint boe(uint _Count)
    {
        if (_Count > 1073741823u)
        {
            anv();
        }
        return _Count << 2;
    }

    /// <summary>
    /// Reads the uint pointer stored at the start of the step object and returns it advanced by _1
    /// elements; no bounds are checked.
    /// </summary>
    internal static uint* bof(cv.MatStep* _0, int _1)
    {
        return *(uint**)_0 + _1;
    }

    /// <summary>
    /// Stores _p as the first field and returns the same object, so the call can be chained.
    /// </summary>
    internal static cv.MatSize* boh(cv.MatSize* _0, int* _p)
    {
        *(int**)_0 = _p;
        return _0;
    }

    /// <summary>
    /// Checks an offset against the length at offset 16. An offset equal to the length passes,
    /// which makes the end position valid; with length 10, offset 10 passes and offset 11 calls
    /// bol.
    /// </summary>
    internal static void bom(std.dq* _0, uint _Off)
    {
        if (*(uint*)((byte*)_0 + 16) < _Off)
        {
            bol();
        }
    }

    internal static std._Facet_base** bot(std._Facet_base** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the facet pointer held in _2 into the first field of _0; the tag argument only
    /// selects this overload.
    /// </summary>
    internal static std.us* bou(std.us* _0, std._Zero_then_variadic_args_t _1, std._Facet_base** _2)
    {
        *(std._Facet_base**)_0 = *_2;
        return _0;
    }

    internal static std.ut* bov(std.ut* _0, std._Facet_base* _Ptr)
    {
        *(std._Facet_base**)_0 = _Ptr;
        return _0;
    }

    internal static std.uu* boy(std.us* _0)
    {
        return (std.uu*)_0;
    }

    /// <summary>
    /// Exchanges the stored facet pointer for the value behind _New_val and returns the previous
    /// pointer, so the caller can release the old one.
    /// </summary>
    internal static std._Facet_base* bpa(std._Facet_base** _Val, void** _New_val)
    {
        std._Facet_base* previous = *_Val;
        *_Val = (std._Facet_base*)*_New_val;
        return previous;
    }

    /// <summary>
    /// Releases ownership: returns the held facet pointer and nulls the field, so any later cleanup
    /// of _0 sees null.
    /// </summary>
    internal static std._Facet_base* bpb(std.ut* _0)
    {
        std._Facet_base* released = *(std._Facet_base**)_0;
        *(std._Facet_base**)_0 = null;
        return released;
    }

    /// <summary>
    /// Keeps only the low byte of the int, so 300 becomes 44 and 255 becomes -1.
    /// </summary>
    internal static sbyte bpg(int _Meta)
    {
        return (sbyte)_Meta;
    }

    /// <summary>
    /// Math.Ceiling works on double. A float widens to double exactly and the rounded result
    /// narrows back exactly, so 2.1f gives 3f and -2.1f gives -2f.
    /// </summary>
    internal static float ceilf(float _X)
    {
        return (float)Math.Ceiling(_X);
    }

    internal static float ceil(float _Xx)
    {
        return (float)Math.Ceiling(_Xx);
    }

    internal static std.uy* bpl(std.uy* _Val)
    {
        return _Val;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bpq(std.uy.sentry* _0)
    {
        // Reads the byte at offset 4 of the sentry as a flag; any nonzero value counts as true.
        return *((byte*)_0 + 4) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bpr(int _Left, int _Right)
    {
        return _Left == _Right;
    }

    /// <summary>
    /// Casting through byte first keeps the result in 0..255 (sbyte -1 gives 255). This keeps an
    /// ordinary character from ever equalling the -1 returned by bpt when the two are compared with
    /// bpr.
    /// </summary>
    internal static int bps(sbyte _Ch)
    {
        return (byte)_Ch;
    }

    internal static int bpt()
    {
        return -1;
    }

    internal static sbyte* ceg(std.dm* _0)
    {
        // Forwards to aqa after treating the object as the std.dq layout, which keeps its data
        // where aqa reads it.
        return aqa((std.dq*)_0);
    }

    internal static sbyte* bqb(c.ve* _Array)
    {
        // Returns a pointer 21 bytes past the start of the array.
        return (sbyte*)_Array + 21;
    }

    /// <summary>
    /// Writes the decimal digits of _UVal backwards, ending just before _RNext, and returns the
    /// position of the first digit. For 305 it stores '5', '0' and '3' in three steps down and
    /// returns a pointer to '3'. The do-while makes 0 produce a single '0'. The caller must leave
    /// room for up to 10 digits below _RNext.
    /// </summary>
    internal static sbyte* bqc(sbyte* _RNext, uint _UVal)
    {
        uint value = _UVal;
        do
        {
            _RNext--;
            uint quotient = value / 10u;
            *_RNext = (sbyte)('0' + (value - quotient * 10u));
            value = quotient;
        } while (value != 0u);
        return _RNext;
    }

    internal static std.dr* bqd(std.dr* _Arg)
    {
        return _Arg;
    }

    internal static void bqf(sbyte** _First, sbyte** _Last)
    {
    }

    internal static sbyte* bqg(sbyte** _It)
    {
        return *_It;
    }

    internal static cv.bx* amg(cv.bx* _0)
    {
        // Zeroes the first four ints of the object and returns it.
        int* fields = (int*)_0;
        fields[0] = 0;
        fields[1] = 0;
        fields[2] = 0;
        fields[3] = 0;
        return _0;
    }

    internal static sbyte* bqo(std.dm* _0, uint _Off)
    {
        // Returns the address _Off characters into the buffer that cdu returns; no bounds are
        // checked, so a caller that needs a check uses bom first.
        return (sbyte*)cdu((std.dq*)_0) + _Off;
    }

    /// <summary>
    /// Stores the new length at offset 16 and writes a terminating zero at that index. It does not
    /// grow storage, so _New_size must fit within the existing buffer.
    /// </summary>
    internal static void bqp(std.dm* _0, uint _New_size)
    {
        *(uint*)((byte*)_0 + 16) = _New_size;
        *((sbyte*)cdu((std.dq*)_0) + _New_size) = 0;
    }

    /// <summary>
    /// Shrinks in place, or grows by appending. When the new size is at most the current length, it
    /// updates the length and re-terminates. Otherwise it passes the difference and the fill
    /// character to the bqs overload that takes a count and a character. For example, length 5 to 8
    /// appends three copies of _Ch.
    /// </summary>
    internal static void bqt(std.dm* _0, uint _New_size, sbyte _Ch)
    {
        uint size = *(uint*)((byte*)_0 + 16);
        if (_New_size <= size)
        {
            *(uint*)((byte*)_0 + 16) = _New_size;
            *((sbyte*)cdu((std.dq*)_0) + _New_size) = 0;
        }
        else
        {
            bqs(_0, _New_size - size, _Ch);
        }
    }

    internal static std.dm* bqu(std.dm* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds a zero error code whose category pointer comes from ccw; bqw resets an existing
    /// object to the same state without returning it.
    /// </summary>
    internal static std.error_code* bqv(std.error_code* _0)
    {
        *(int*)_0 = 0;
        *(std.error_category**)((byte*)_0 + 4) = (std.error_category*)ccw();
        return _0;
    }

    internal static void bqw(std.error_code* _0)
    {
        *(int*)_0 = 0;
        *(std.error_category**)((byte*)_0 + 4) = (std.error_category*)ccw();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bqx(std.error_code* _0)
    {
        // Only the int value at offset 0 is tested, so a code counts as set whenever that value is
        // nonzero, whatever its category.
        return *(int*)_0 != 0;
    }

    /// <summary>
    /// Reads the length and data of _Right and appends them with the pointer-and-length bqs
    /// overload; bqs(std.dm*, std.dm*) below does the same.
    /// </summary>
    internal static std.dm* azl(std.dm* _0, std.dm* _Right)
    {
        uint size = *(uint*)((byte*)_Right + 16);
        sbyte* data = aqa((std.dq*)_Right);
        return bqs(_0, data, size);
    }

    /// <summary>
    /// Fills a two-word view: the data pointer at offset 0 and the count at offset 4. bqy and arr
    /// build the same layout.
    /// </summary>
    internal static std.nd* azq(std.nd* _0, sbyte* _Cts, uint _Count)
    {
        *(sbyte**)_0 = _Cts;
        *(uint*)((byte*)_0 + 4) = _Count;
        return _0;
    }

    internal static std.nd* bqy(std.nd* _0, sbyte* _Str, uint _Len)
    {
        *(sbyte**)_0 = _Str;
        *(uint*)((byte*)_0 + 4) = _Len;
        return _0;
    }

    internal static uint bqz(std.dm* _0)
    {
        return *(uint*)((byte*)_0 + 16);
    }

    /// <summary>
    /// Puts the object into its empty state: length 0 at offset 16, the value 15 at offset 20, and
    /// a zero first byte so the inline text reads as an empty string.
    /// </summary>
    internal static void bra(std.dm* _0)
    {
        *(uint*)((byte*)_0 + 16) = 0u;
        *(uint*)((byte*)_0 + 20) = 15u;
        *(sbyte*)_0 = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool brb(std.dm* _0)
    {
        return *(uint*)((byte*)_0 + 16) == 0u;
    }

    /// <summary>
    /// Counts characters up to the first zero byte and then appends that many with the length
    /// overload. "abc" gives a length of 3, and the terminator itself is not copied.
    /// </summary>
    internal static std.dm* bqs(std.dm* _0, sbyte* _Ptr)
    {
        sbyte* end = _Ptr;
        while (*end != 0)
        {
            end++;
        }
        return bqs(_0, _Ptr, (uint)(end - _Ptr));
    }

    /// <summary>
    /// memmove allows the source and destination ranges to overlap.
    /// </summary>
    internal static sbyte* brc(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        memmove(_First1, _First2, _Count);
        return _First1;
    }

    internal static std.dm* bqs(std.dm* _0, std.dm* _Right)
    {
        uint size = *(uint*)((byte*)_Right + 16);
        sbyte* data = aqa((std.dq*)_Right);
        return bqs(_0, data, size);
    }

    internal static void* @new(uint _0, void* _Where, g.__clr_placement_new_t _1)
    {
        return _Where;
    }

    internal static char* bri(std.om* _0)
    {
        return brj((std.rp*)_0);
    }

    internal static std.dr* brk(std.dr* _Arg)
    {
        return _Arg;
    }

    internal static void brl(std.dm* _0, std.dm* _Right)
    {
    }

    internal static sbyte** brm(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static void brn(sbyte** _Obj, sbyte** _1)
    {
        *_Obj = *_1;
    }

    internal static void bro(std.dq* _0)
    {
    }

    internal static void brq(std._Iterator_base0* _0, void* _1)
    {
    }

    internal static std.dq* brr(std.dq* _Val)
    {
        return _Val;
    }

    internal static std.mt* arr(std.mt* _0, char* _Cts, uint _Count)
    {
        *(char**)_0 = _Cts;
        *(uint*)((byte*)_0 + 4) = _Count;
        return _0;
    }

    internal static uint brs(std.om* _0)
    {
        return *(uint*)((byte*)_0 + 16);
    }

    /// <summary>
    /// Fills _N wide characters with _C and returns the start. With _N of 0 nothing is written.
    /// brt(char*, uint, char) does the same fill.
    /// </summary>
    internal static char* wmemset(char* _S, [MarshalAs(UnmanagedType.U2)] char _C, uint _N)
    {
        char* cursor = _S;
        while (_N > 0u)
        {
            *cursor = _C;
            cursor++;
            _N--;
        }
        return _S;
    }

    internal static char* brt(char* _First, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        char* cursor = _First;
        uint remaining = _Count;
        while (remaining > 0u)
        {
            *cursor = _Ch;
            cursor++;
            remaining--;
        }
        return _First;
    }

    /// <summary>
    /// Returns a fixed upper limit, 2147483647, without reading the argument; bry likewise returns
    /// the fixed 2147483646.
    /// </summary>
    internal static uint brv(std.ri* _1)
    {
        return 2147483647u;
    }

    internal static std.ri* brw(std.ub* _0)
    {
        return (std.ri*)_0;
    }

    internal static std.ri* brx(std.om* _0)
    {
        return (std.ri*)_0;
    }

    internal static uint bry(std.om* _0)
    {
        return 2147483646u;
    }

    /// <summary>
    /// Converts a wide-character count to bytes at 2 bytes per char. Counts above 2147483647 would
    /// overflow the shift, so they go to anv.
    /// </summary>
    internal static uint brz(uint _Count)
    {
        if (_Count > 2147483647u)
        {
            anv();
        }
        return _Count << 1;
    }

    internal static char* bsa(std.ri* _0, uint _Count)
    {
        if (_Count > 2147483647u)
        {
            anv();
        }
        uint bytes = _Count << 1;
        void* memory;
        if (bytes == 0u)
        {
            memory = null;
        }
        else if (bytes >= 4096u)
        {
            memory = anw(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        return (char*)memory;
    }

    internal static char* bsb(std.ri* _Al, uint* _Count)
    {
        return bsa(_Al, *_Count);
    }

    /// <summary>
    /// Allocates one extra char beyond the capacity, then restores *_Capacity, so the caller's
    /// value is unchanged. A capacity of 7 allocates 8 chars (16 bytes) and leaves 7 in *_Capacity.
    /// </summary>
    internal static char* bsc(std.ri* _Al, uint* _Capacity)
    {
        *_Capacity = *_Capacity + 1u;
        char* result = bsa(_Al, *_Capacity);
        *_Capacity = *_Capacity - 1u;
        return result;
    }

    internal static char* bsd(char* _Ptr)
    {
        return _Ptr;
    }

    internal static char** bse(char** _Arg)
    {
        return _Arg;
    }

    internal static void bsf(char** _Obj, char** _1)
    {
        *_Obj = *_1;
    }

    internal static std.ri* bsg(std.ri* _Arg)
    {
        return _Arg;
    }

    internal static std.ri* bsi(std.ri* _Arg)
    {
        return _Arg;
    }

    internal static std.rp* bsj(std.rp* _Val)
    {
        return _Val;
    }

    internal static void bsk(std._Container_base0* _0, std._Container_base0* _1)
    {
    }

    internal static void bsl(std.om* _0, std.om* _Right)
    {
    }

    internal static char** bsm(char** _Val)
    {
        return _Val;
    }

    internal static char** bsn(char** _Arg)
    {
        return _Arg;
    }

    internal static void bso(char** _Obj, char** _1)
    {
        *_Obj = *_1;
    }

    /// <summary>
    /// Stores the errc value with the category that ccv returns. The system-code builders bus and
    /// bqv() use ccw instead.
    /// </summary>
    internal static std.error_code* bsr(std.error_code* _0, std.errc _Ec)
    {
        std.error_category* category = (std.error_category*)ccv();
        *(int*)_0 = (int)_Ec;
        *(std.error_category**)((byte*)_0 + 4) = category;
        return _0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bst(std.rp* _0)
    {
        // Tests the word at offset 20 against 7, the same value that btj writes for an empty wide
        // string, so an empty object reads false here.
        return *(uint*)((byte*)_0 + 20) > 7u;
    }

    internal static std.ri* ceq(std.ub* _0)
    {
        return (std.ri*)_0;
    }

    internal static std.ri* cer(std.om* _0)
    {
        return (std.ri*)_0;
    }

    internal static void bsw(char** _Obj)
    {
    }

    internal static void bsx(std.rp._Bxty* _0)
    {
    }

    internal static std.ri* bta(std.ri* _0)
    {
        return _0;
    }

    internal static void bte(std.rp._Bxty* _0)
    {
    }

    internal static void btf(std.rp* _0)
    {
    }

    internal static void btg(std.ub* _0)
    {
    }

    internal static void bth(std._Container_base0* _0, std._Fake_allocator* _1)
    {
    }

    internal static void bti(std.rp* _0)
    {
    }

    internal static void brt(char* _Left, char* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Empty state for the wide-string layout: length 0, the value 7 at offset 20, and a zero first
    /// char.
    /// </summary>
    internal static void btj(std.om* _0)
    {
        *(uint*)((byte*)_0 + 16) = 0u;
        *(uint*)((byte*)_0 + 20) = 7u;
        *(char*)_0 = '\0';
    }

    internal static std.error_code* bqv(std.error_code* _0, int _Val, std.error_category* _Cat)
    {
        *(int*)_0 = _Val;
        *(std.error_category**)((byte*)_0 + 4) = _Cat;
        return _0;
    }

    /// <summary>
    /// Nulls the message pointer before the call, so it holds null if the call stores nothing. The
    /// returned count is stored at offset 4, and bto later passes the pointer back to be
    /// deallocated.
    /// </summary>
    internal static std._System_error_message* btn(std._System_error_message* _0, uint _Ec)
    {
        *(sbyte**)_0 = null;
        *(uint*)((byte*)_0 + 4) = (uint)__std_system_error_allocate_message(_Ec, (sbyte**)_0);
        return _0;
    }

    internal static void bto(std._System_error_message* _0)
    {
        __std_system_error_deallocate_message(*(sbyte**)_0);
    }

    internal static int* btq(std.vw* _Source)
    {
        return (int*)_Source;
    }

    internal static std.error_category._Addr_storage* btr(std.error_category._Addr_storage* _0, uint _Addr_num)
    {
        *(uint*)_0 = _Addr_num;
        return _0;
    }

    /// <summary>
    /// Stores an identifier at offset 4 of the category; buf compares categories by this same
    /// field.
    /// </summary>
    internal static std.error_category* bts(std.error_category* _0, uint _Addr_)
    {
        *(uint*)((byte*)_0 + 4) = _Addr_;
        return _0;
    }

    internal static void btx(std._Generic_error_category* _0)
    {
    }

    internal static std._Generic_error_category* bty(std._Generic_error_category* _Val)
    {
        return _Val;
    }

    internal static std.error_category* btz()
    {
        return (std.error_category*)ccv();
    }

    /// <summary>
    /// Maps a system error value to a condition. A value of 0 becomes (0, ccv category). Otherwise
    /// cct is consulted: a result of 0 keeps the original value with the ccw category, and any
    /// nonzero result X becomes (X, ccv category).
    /// </summary>
    internal static std.error_condition* bua(std._System_error_category* _0, std.error_condition* _1, int _Errval)
    {
        if (_Errval == 0)
        {
            std.error_category* genericCategory = (std.error_category*)ccv();
            *(int*)_1 = 0;
            *(std.error_category**)((byte*)_1 + 4) = genericCategory;
            return _1;
        }
        int mapped = cct(_Errval);
        if (mapped == 0)
        {
            std.error_category* systemCategory = (std.error_category*)ccw();
            *(int*)_1 = _Errval;
            *(std.error_category**)((byte*)_1 + 4) = systemCategory;
            return _1;
        }
        std.error_category* mappedCategory = (std.error_category*)ccv();
        *(int*)_1 = mapped;
        *(std.error_category**)((byte*)_1 + 4) = mappedCategory;
        return _1;
    }

    internal static std.error_category* bub(std.error_code* _0)
    {
        return *(std.error_category**)((byte*)_0 + 4);
    }

    internal static int buc(std.error_code* _0)
    {
        return *(int*)_0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool buf(std.error_category* _0, std.error_category* _Right)
    {
        // Two categories count as equal when their offset-4 identifiers match, even at different
        // addresses.
        return *(uint*)((byte*)_0 + 4) == *(uint*)((byte*)_Right + 4);
    }

    internal static std.error_category* bug(std.error_condition* _0)
    {
        return *(std.error_category**)((byte*)_0 + 4);
    }

    internal static int buh(std.error_condition* _0)
    {
        return *(int*)_0;
    }

    internal static std.error_condition* buj(std.error_condition* _0, int _Val, std.error_category* _Cat)
    {
        *(int*)_0 = _Val;
        *(std.error_category**)((byte*)_0 + 4) = _Cat;
        return _0;
    }

    /// <summary>
    /// Builds a condition from _Errval with the receiving category itself as its category pointer.
    /// </summary>
    internal static std.error_condition* buk(std.error_category* _0, std.error_condition* _1, int _Errval)
    {
        *(int*)_1 = _Errval;
        *(std.error_category**)((byte*)_1 + 4) = _0;
        return _1;
    }

    internal static void bum(std.error_category* _0)
    {
    }

    internal static void bun(std._System_error_category* _0)
    {
    }

    internal static std._System_error_category* buo(std._System_error_category* _Val)
    {
        return _Val;
    }

    internal static int* ces(std.vw* _Source)
    {
        return (int*)_Source;
    }

    /// <summary>
    /// Reinterprets the stored bits as a signed int, so 4294967295 reads as -1.
    /// </summary>
    internal static int bup(uint* _Source)
    {
        return *(int*)_Source;
    }

    internal static std.error_category* bur()
    {
        return (std.error_category*)ccw();
    }

    internal static std.error_code* bus(std.error_code* _0, __std_win_error _Errno)
    {
        std.error_category* category = (std.error_category*)ccw();
        *(int*)_0 = (int)_Errno;
        *(std.error_category**)((byte*)_0 + 4) = category;
        return _0;
    }

    internal static void* @new(uint _0, void* _Where, z.__clr_placement_new_t _1)
    {
        return _Where;
    }

    /// <summary>
    /// Placement delete. Since the placement new does not allocate, this is
    /// a no-op.
    /// </summary>
    internal static void delete(void* _0, void* _1, z.__clr_placement_new_t _2)
    {
    }

    /// <summary>
    /// Calls __ExceptionPtrDestroy.
    /// </summary>
    internal static void buy(std.exception_ptr* _0)
    {
        // Cleanup is left entirely to __ExceptionPtrDestroy; no field is touched here.
        __ExceptionPtrDestroy(_0);
    }

    /// <summary>
    /// <para>Copy Constructor and Assignment Operator</para>
    /// <para>Calls __ExceptionPtrCopy.</para>
    /// </summary>
    [SpecialName]
    internal static std.exception_ptr* buz(std.exception_ptr* _0, std.exception_ptr* _Rhs)
    {
        *(int*)_0 = 0;
        *(int*)((byte*)_0 + 4) = 0;
        // Both words are zeroed first, so the target starts empty before __ExceptionPtrCopy fills
        // it from _Rhs.
        __ExceptionPtrCopy(_0, _Rhs);
        return _0;
    }

    /// <summary>
    /// Copies only the first word from _Right and clears the second. bvf copies the first word and
    /// leaves the second as it was.
    /// </summary>
    [SpecialName]
    internal static std._Iterator_base12* bve(std._Iterator_base12* _0, std._Iterator_base12* _Right)
    {
        *(int*)((byte*)_0 + 4) = 0;
        *(int*)_0 = *(int*)_Right;
        return _0;
    }

    internal static std._Iterator_base12* bvf(std._Iterator_base12* _0, std._Iterator_base12* _Right)
    {
        *(int*)_0 = *(int*)_Right;
        return _0;
    }

    [SpecialName]
    internal static cv.Matx_AddOp* bvp(cv.Matx_AddOp* _0, cv.Matx_AddOp* _1)
    {
        return _0;
    }

    [SpecialName]
    internal static cv.Matx_SubOp* bvq(cv.Matx_SubOp* _0, cv.Matx_SubOp* _1)
    {
        return _0;
    }

    [SpecialName]
    internal static cv.Matx_ScaleOp* bvr(cv.Matx_ScaleOp* _0, cv.Matx_ScaleOp* _1)
    {
        return _0;
    }

    [SpecialName]
    internal static cv.Matx_MulOp* bvs(cv.Matx_MulOp* _0, cv.Matx_MulOp* _1)
    {
        return _0;
    }

    [SpecialName]
    internal static cv.Matx_DivOp* bvt(cv.Matx_DivOp* _0, cv.Matx_DivOp* _1)
    {
        return _0;
    }

    [SpecialName]
    internal static cv.Matx_MatMulOp* bvu(cv.Matx_MatMulOp* _0, cv.Matx_MatMulOp* _1)
    {
        return _0;
    }

    [SpecialName]
    internal static cv.Matx_TOp* bvv(cv.Matx_TOp* _0, cv.Matx_TOp* _1)
    {
        return _0;
    }

    /// <summary>
    /// Copies two floats element by element and returns the target. bvx does the same, and aou and
    /// aqv copy two ints.
    /// </summary>
    [SpecialName]
    internal static cv.bv* bvw(cv.bv* _0, cv.bv* _1)
    {
        float* target = (float*)_0;
        float* source = (float*)_1;
        target[0] = source[0];
        target[1] = source[1];
        return _0;
    }

    [SpecialName]
    internal static cv.ux* bvx(cv.ux* _0, cv.ux* _1)
    {
        float* target = (float*)_0;
        float* source = (float*)_1;
        target[0] = source[0];
        target[1] = source[1];
        return _0;
    }

    [SpecialName]
    internal static cv.bi* aou(cv.bi* a, cv.bi* _1)
    {
        int* target = (int*)a;
        int* source = (int*)_1;
        target[0] = source[0];
        target[1] = source[1];
        return a;
    }

    /// <summary>
    /// Copies five ints from the source iterator into the target. bvz and bwa copy three.
    /// </summary>
    [SpecialName]
    internal static cv.MatConstIterator* bvy(cv.MatConstIterator* _0, cv.MatConstIterator* it)
    {
        int* target = (int*)_0;
        int* source = (int*)it;
        target[0] = source[0];
        target[1] = source[1];
        target[2] = source[2];
        target[3] = source[3];
        target[4] = source[4];
        return _0;
    }

    [SpecialName]
    internal static cv.SparseMatConstIterator* bvz(cv.SparseMatConstIterator* _0, cv.SparseMatConstIterator* it)
    {
        int* target = (int*)_0;
        int* source = (int*)it;
        target[0] = source[0];
        target[1] = source[1];
        target[2] = source[2];
        return _0;
    }

    [SpecialName]
    internal static cv.SparseMatIterator* bwa(cv.SparseMatIterator* _0, cv.SparseMatIterator* it)
    {
        int* target = (int*)_0;
        int* source = (int*)it;
        target[0] = source[0];
        target[1] = source[1];
        target[2] = source[2];
        return _0;
    }

    /// <summary>
    /// Calls bvn only when the control value at offset 4 is nonzero, so an object that is empty or
    /// has been moved from is skipped. bwg and bwo apply the same test to their types.
    /// </summary>
    internal static void bwb(cv.wz* _0)
    {
        uint control = *(uint*)((byte*)_0 + 4);
        if (control != 0u)
        {
            bvn(control);
        }
    }

    internal static void bwc(std.xh* _0)
    {
        bwi((std.xj*)_0);
    }

    internal static void bwe(std.xj* _0)
    {
        bwi(_0);
    }

    /// <summary>
    /// Move: the target is cleared, takes both words from _Right, and then _Right is zeroed. A
    /// later bwb on _Right finds 0 at offset 4 and does not call bvn.
    /// </summary>
    internal static cv.wz* bwf(cv.wz* _0, cv.wz* _Right)
    {
        int* target = (int*)_0;
        int* source = (int*)_Right;
        target[0] = 0;
        target[1] = 0;
        target[0] = source[0];
        target[1] = source[1];
        source[0] = 0;
        source[1] = 0;
        return _0;
    }

    internal static void bwg(std.xo* _0)
    {
        uint control = *(uint*)((byte*)_0 + 4);
        if (control != 0u)
        {
            bvn(control);
        }
    }

    internal static std.yl* bwh(std.xj* _0)
    {
        // The pointer at offset 36 is the field that bwl tests for null, bwm clears, bwq sets and
        // bwr compares with the object's own address.
        return *(std.yl**)((byte*)_0 + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bwl(std.xj* _0)
    {
        return *(std.yl**)((byte*)_0 + 36) == null;
    }

    internal static std.xj* bwm(std.xj* _0)
    {
        *(std.yl**)((byte*)_0 + 36) = null;
        return _0;
    }

    /// <summary>
    /// Moves both words and zeroes the source, so bwg on _Right afterwards does nothing; bwv does
    /// the same for std.yn.
    /// </summary>
    internal static std.xo* bwn(std.xo* _0, std.xo* _Right)
    {
        int* target = (int*)_0;
        int* source = (int*)_Right;
        target[0] = source[0];
        target[1] = source[1];
        source[0] = 0;
        source[1] = 0;
        return _0;
    }

    internal static void bwo(std.yn* _0)
    {
        uint control = *(uint*)((byte*)_0 + 4);
        if (control != 0u)
        {
            bvn(control);
        }
    }

    /// <summary>
    /// Zeroes both words, which is the state bwo treats as having nothing to release.
    /// </summary>
    internal static std.yn* bwp(std.yn* _0)
    {
        int* fields = (int*)_0;
        fields[0] = 0;
        fields[1] = 0;
        return _0;
    }

    [SpecialName]
    internal static std.dr* amt(std.dr* _0, std.dr* _1)
    {
        return _0;
    }

    internal static void bwq(std.xj* _0, std.yl* _Ptr)
    {
        *(std.yl**)((byte*)_0 + 36) = _Ptr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bwr(std.xj* _0)
    {
        // True only when the stored pointer is the object's own address, not merely any non-null
        // value.
        return *(byte**)((byte*)_0 + 36) == (byte*)_0;
    }

    /// <summary>
    /// Copies four doubles from _1 into _0. bww and apc do the same for their types.
    /// </summary>
    [SpecialName]
    internal static cv.bu* apa(cv.bu* _0, cv.bu* _1)
    {
        double* target = (double*)_0;
        double* source = (double*)_1;
        target[0] = source[0];
        target[1] = source[1];
        target[2] = source[2];
        target[3] = source[3];
        return _0;
    }

    internal static std.xh* bws(std.xh* _Arg)
    {
        return _Arg;
    }

    internal static cv.wz* bwt(cv.wz* _Arg)
    {
        return _Arg;
    }

    internal static std.xo* bwu(std.xo* _Arg)
    {
        return _Arg;
    }

    internal static void bwv(std.yn* _0, std.yn* _Right)
    {
        int* target = (int*)_0;
        int* source = (int*)_Right;
        target[0] = source[0];
        target[1] = source[1];
        source[0] = 0;
        source[1] = 0;
    }

    [SpecialName]
    internal static cv.zb* bww(cv.zb* _0, cv.zb* _1)
    {
        double* target = (double*)_0;
        double* source = (double*)_1;
        target[0] = source[0];
        target[1] = source[1];
        target[2] = source[2];
        target[3] = source[3];
        return _0;
    }

    [SpecialName]
    internal static cv.bw* aqv(cv.bw* a, cv.bw* _1)
    {
        int* target = (int*)a;
        int* source = (int*)_1;
        target[0] = source[0];
        target[1] = source[1];
        return a;
    }

    [SpecialName]
    internal static std.ri* bta(std.ri* _0, std.ri* _1)
    {
        return _0;
    }

    [SpecialName]
    internal static cv.dp* apc(cv.dp* _0, cv.dp* _1)
    {
        double* target = (double*)_0;
        double* source = (double*)_1;
        target[0] = source[0];
        target[1] = source[1];
        target[2] = source[2];
        target[3] = source[3];
        return _0;
    }

    /// <summary>
    /// Reads exactly four doubles from vals, so the array must hold at least four.
    /// </summary>
    internal static cv.dn* apb(cv.dn* _0, double* vals)
    {
        double* target = (double*)_0;
        target[0] = vals[0];
        target[1] = vals[1];
        target[2] = vals[2];
        target[3] = vals[3];
        return _0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityPermission(SecurityAction.Assert, UnmanagedCode = true)]
    [SecurityCritical]
    internal static int bwx(_EXCEPTION_POINTERS* pExPtrs)
    {
        // The first field of the exception pointers is the exception record; its first int is the
        // code tested next.
        EHExceptionRecord* record = *(EHExceptionRecord**)pExPtrs;
        // Any other exception code gives 0, so this filter handles only records carrying this one
        // code.
        if (*(int*)record != -529697949)
        {
            return 0;
        }
        *(void**)__current_exception() = record;
        *(void**)__current_exception_context() = *(void**)((byte*)pExPtrs + 4);
        // Before terminate is called, the record and the context (the second field of pExPtrs) are
        // stored in the current-exception slots. The final return is reached only if terminate
        // returns.
        terminate();
        return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static void __ehvec_dtor(void* ptr, uint size, int count, delegate*<void*, void> destructor)
    {
        // Casting a negative count to uint wraps it, so -1 becomes 4294967295 in the uint
        // overload.
        __ehvec_dtor(ptr, size, (uint)count, destructor);
    }

    internal static void bwy(Exception innerException, Exception nestedException)
    {
        // Keeps both the primary and the nested exception in the thrown exception.
        throw new d.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void bwz(string errorMessage)
    {
        throw new d.ModuleLoadException(errorMessage);
    }

    internal static void bwz(string errorMessage, Exception innerException)
    {
        throw new d.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Registers the handler with the module uninitializer, which decides when it runs.
    /// </summary>
    internal static void bxa(EventHandler handler)
    {
        d.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecuritySafeCritical]
    internal static Guid bxb(_GUID* guid)
    {
        // Reads the native GUID fields in order: a uint at 0, ushorts at 4 and 6, then the eight
        // bytes from offset 8 to 15, matching the Guid constructor's parameters.
        byte* raw = (byte*)guid;
        return new Guid(*(uint*)raw, *(ushort*)(raw + 4), *(ushort*)(raw + 6), raw[8], raw[9], raw[10], raw[11], raw[12], raw[13], raw[14], raw[15]);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        // Only reason values 0 and 1 report false; every other value reports true.
        uint reason = __scrt_native_dllmain_reason;
        switch (reason)
        {
            case 0u:
            case 1u:
                return false;
        }
        return true;
    }

    [SecuritySafeCritical]
    internal static int bxe(void* cookie)
    {
        // The cookie is not read, and the method returns 0 for every input.
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool bxh()
    {
        // && binds tighter than ||. The result is true when bxf() holds and ale is false, or when
        // bxg() holds, all is false and the startup state is 0. Because of short-circuiting, bxg
        // is not called when the first clause is true.
        return bxf() && !ale || bxg() && !all && __scrt_current_native_startup_state == 0;
    }
}
