/*
 * Declares the native entry points and pinned static state that Module1 works through. These cover
 * Windows pointer encoding and GDI bitmap calls, C runtime allocation, FILE I/O and error text,
 * C++ standard-library stream, locale, lock and exception helpers, the root of the ONNX Runtime C
 * API, and cv routines that build, copy, filter and compare Mat images. There is no logic here, so
 * the ordering rules are those of the native calls themselves. Objects built in caller-provided
 * storage by a constructor entry must later go through the matching destroy entry, and locks,
 * stream sentries and registered exception objects are taken and released in pairs. ThisCall
 * imports receive the object they act on as the first pointer argument, while Cdecl and StdCall
 * imports are free functions.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType pins this static at one address for its whole lifetime, so the garbage
    /// collector never moves it and a pointer handed to native code stays valid. Every field in
    /// this group carries the same attribute for that reason.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Progress initializedVtables;
    /// <summary>
    /// Plain int, so native code holding its pinned address reads and writes it as a 32-bit integer
    /// with no managed wrapper in between.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int uninitializedState;
    /// <summary>
    /// Shares the Progress type with initializedVtables, initializedPerProcess and
    /// initializedPerAppDomain, so one set of Progress values describes all four fields.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Progress initializedNative;
    /// <summary>
    /// A signed 32-bit counter; with no bounds kept here, it relies on its writers to keep it in
    /// range.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int allDomainsCount;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Progress initializedPerProcess;
    /// <summary>
    /// A managed bool, so native code reading it through its pinned address must treat it as one
    /// byte.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool isDefaultDomain;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Progress initializedPerAppDomain;
    /// <summary>
    /// Points into an array of parameterless native function pointers (delegate*&lt;void&gt;).
    /// Together with __onexitbegin_app_domain it can mark the ends of such an array, and
    /// __exit_list_size_app_domain is the uint kept beside them.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Held as an untyped void*, so the runtime neither tracks nor frees whatever it points to; its
    /// lifetime is entirely up to the native side.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* startupLock;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int startupState;
    /// <summary>
    /// Unsigned, so it can never go negative; decrementing it past zero wraps to a very large value
    /// instead.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Bound by name from KERNEL32.dll, unlike most imports below, which bind by export ordinal.
    /// DecodePointer undoes EncodePointer, but only inside the same process, because the encoding
    /// depends on a per-process value. The ReliabilityContract promises no state corruption and
    /// guaranteed success, which lets the call appear inside a constrained execution region.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [System.Security.SecurityCritical()]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    public static unsafe extern void* DecodePointer(void* _Ptr);

    /// <summary>
    /// The value returned is not a usable address. It must go back through DecodePointer before it
    /// is dereferenced or called, and it means nothing in another process. It carries the same
    /// reliability contract as DecodePointer, so the pair can be used together in constrained
    /// regions.
    /// </summary>
    [System.Runtime.InteropServices.DllImportAttribute("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    [System.Runtime.ConstrainedExecution.ReliabilityContractAttribute(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical()]
    public static unsafe extern void* EncodePointer(void* _Ptr);

    /// <summary>
    /// EntryPoint "#n" binds by export ordinal rather than by name. SetLastError true makes the
    /// marshaller save the thread's last Win32 error right after the call, so
    /// Marshal.GetLastWin32Error reports that call's error and not one from later runtime work.
    /// message is a null-terminated narrow string.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#80", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void RaiseError(sbyte* message);

    /// <summary>
    /// Releases whatever the __std_exception_data record owns. A record filled by
    /// __std_exception_copy must be destroyed once, and so must its source, separately.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#17", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void __std_exception_destroy(__std_exception_data* data);

    /// <summary>
    /// The argument order is source first and destination second, the reverse of memmove and
    /// __ExceptionPtrCopy below, so swapping them silently copies the wrong way.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#18", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void __std_exception_copy(__std_exception_data* source, __std_exception_data* destination);

    /// <summary>
    /// Raises a C++ exception described by throwInfo and does not return normally. exceptionObject
    /// must stay alive until a handler has taken it. It uses StdCall, while the exception helpers
    /// around it use Cdecl.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#29", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

    /// <summary>
    /// Reports an invalid parameter and never returns, so any code placed after a call to it in the
    /// same path is unreachable.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#32", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    /// <summary>
    /// The @ prefix lets the name new be used as an identifier. With no DllImport, binding comes
    /// from the Unmanaged and PreserveSig implementation flags, and the signature is used exactly
    /// as declared. size is a uint, so one request must fit in 32 bits, and a block from here is
    /// returned through delete with that same size.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void* @new(uint size);

    /// <summary>
    /// Constructs a Mat in the storage at mat from the dimension list in sizes and the element
    /// type, then returns mat. That storage must not already hold a live Mat, and the result later
    /// needs DestroyMat.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#89", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv.Mat* CreateMatFromSizes(cv.Mat* mat, std.dm* sizes, int type);

    /// <summary>
    /// Copy-constructs into uninitialised storage. If mat already holds a live Mat, its old
    /// contents are overwritten without being released; use AssignMat for a target that is already
    /// constructed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#89", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv.Mat* ConstructMat(cv.Mat* mat, cv.Mat* source);

    /// <summary>
    /// Copy assignment, for a target that is already constructed. It returns mat so calls can
    /// chain, and both objects still need their own DestroyMat afterwards.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#93", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv.Mat* AssignMat(cv.Mat* mat, cv.Mat* source);

    /// <summary>
    /// Move assignment. The source keeps a valid but moved-from state and still needs its own
    /// DestroyMat; skipping that call leaks whatever the source still holds.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#212", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv.Mat* MoveAssignMat(cv.Mat* mat, cv.Mat* source);

    /// <summary>
    /// Frees a GDI object such as the HBITMAP from CreateDIBSection. It returns nonzero on success
    /// and zero on failure, for example when the bitmap is still selected into a device context.
    /// After a successful call, the pixel pointer that CreateDIBSection returned through bits is no
    /// longer valid.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#3600", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int DeleteObject(void* handle);

    /// <summary>
    /// bits receives a pointer to pixel memory owned by the returned bitmap, valid until
    /// DeleteObject. When section is null, the system allocates that memory. Rows are padded to 4
    /// bytes: 101 pixels at 24 bits need 303 bytes, so the stride is 304. A 640-by-480 image at 32
    /// bits takes 2560 bytes per row and 1,228,800 bytes in all.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#3193", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern HBITMAP__* CreateDIBSection(HDC__* deviceContext, tagBITMAPINFO* bitmapInfo, uint usage, void** bits, void* section, uint offset);

    /// <summary>
    /// The result holds one score per template position, so its size is (image width − template
    /// width + 1) by (image height − template height + 1). For a 640×480 image and a 32×32 template
    /// that gives 609×449. method selects how each position is scored.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#3578", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void MatchTemplate(cv._InputArray* image, cv._InputArray* templ, cv._OutputArray* result, int method);

    /// <summary>
    /// code picks the colour conversion. channels sets the number of output channels, and zero lets
    /// the conversion derive it from code.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#3583", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void ConvertColor(cv._InputArray* source, cv._OutputArray* destination, int code, int channels);

    /// <summary>
    /// Default constructor: produces an empty Mat that owns no pixels, but it still needs
    /// DestroyMat before its storage is reused or freed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#1002", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv.Mat* ConstructMat(cv.Mat* mat);

    /// <summary>
    /// Wraps the memory at data without copying it, so data must outlive the Mat, and writes
    /// through either one are seen by the other. step is the row length in bytes, including
    /// padding. For a 101-pixel 24-bit DIB row it must be 304, not 303; otherwise every row after
    /// the first starts one byte off.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#1006", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv.Mat* ConstructMat(cv.Mat* mat, int rows, int cols, int type, void* data, uint step);

    /// <summary>
    /// Deletes a memory device context from CreateCompatibleDC. It returns nonzero on success. Any
    /// bitmap selected into the context should be selected out before the context goes, or that
    /// bitmap cannot be deleted cleanly.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#3357", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int DeleteDC(HDC__* deviceContext);

    /// <summary>
    /// A null deviceContext yields a memory context compatible with the screen. The return is null
    /// on failure, and each context created here must be released with DeleteDC.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#3346", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern HDC__* CreateCompatibleDC(HDC__* deviceContext);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "#1073", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void DestroyMat(cv.Mat* mat);

    /// <summary>
    /// Sized deallocation with no DllImport. size must equal the size the block was allocated with.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void FreeBlock(void* block, uint size);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void delete(void* block, uint size);

    /// <summary>
    /// Takes a plain int and returns nothing, so a caller cannot learn from this call alone whether
    /// the requested count was applied.
    /// </summary>
    [DllImport("", EntryPoint = "#3549", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void SetThreadCount(int threads);

    /// <summary>
    /// The single ONNX Runtime entry imported here. Every other ONNX Runtime call goes through the
    /// function table obtained from the returned OrtApiBase, so this must be called first and its
    /// result kept.
    /// </summary>
    [DllImport("", EntryPoint = "#6877", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern OrtApiBase* OrtGetApiBase();

    /// <summary>
    /// The output size comes from size. When size is zero, it comes from the scale factors instead:
    /// with scaleX 0.5 and scaleY 0.5, a 640×480 source gives 320×240. interpolation selects how
    /// new pixels are computed.
    /// </summary>
    [DllImport("", EntryPoint = "#3561", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void Resize(cv._InputArray* source, cv._OutputArray* destination, cv.bi size, double scaleX, double scaleY, int interpolation);

    /// <summary>
    /// Takes its size argument by pointer, whereas Resize and Blur take theirs by value; the caller
    /// must keep that value alive for the duration of the call.
    /// </summary>
    [DllImport("", EntryPoint = "#3561", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void SizedFilter(cv._InputArray* source, cv._OutputArray* destination, cv.bi* size, int mode);

    /// <summary>
    /// size and anchor are passed by value. borderType decides how pixels beyond the image edge are
    /// supplied to the filter.
    /// </summary>
    [DllImport("", EntryPoint = "#3561", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void Blur(cv._InputArray* source, cv._OutputArray* destination, cv.bi size, cv.bw anchor, int borderType);

    /// <summary>
    /// When normType selects min-max scaling, values are mapped linearly onto alpha..beta. A source
    /// spanning 10..60 with alpha 0 and beta 255 maps 10 to 0, 35 to 127.5 and 60 to 255. flag is
    /// marshalled as one byte to match a C++ bool.
    /// </summary>
    [DllImport("", EntryPoint = "#3475", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void NormalizeRange(cv._InputArray* source, cv._OutputArray* destination, double alpha, double beta, int normType, [MarshalAs(UnmanagedType.U1)] bool flag);

    /// <summary>
    /// Returns a shared placeholder that stands for "no array". It is passed where an optional
    /// argument such as a mask is absent, is not owned by the caller, and must never be destroyed.
    /// </summary>
    [DllImport("", EntryPoint = "#3466", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv._InputOutputArray* NoArray();

    /// <summary>
    /// When mask is a real array, only elements where it is nonzero are written. With 8-bit data
    /// the sums saturate, so 200 + 100 stores 255 rather than wrapping to 44.
    /// </summary>
    [DllImport("", EntryPoint = "#3562", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void AddArrays(cv._InputArray* first, cv._InputArray* second, cv._OutputArray* destination, cv._InputArray* mask, int type);

    /// <summary>
    /// The return is marshalled as a single byte to match a C++ bool. Without U1, the marshaller
    /// would read a 4-byte Win32 BOOL and could pick up stray upper bytes, reporting true for an
    /// empty Mat.
    /// </summary>
    [DllImport("", EntryPoint = "#1047", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe extern bool IsMatEmpty(cv.Mat* mat);

    /// <summary>
    /// Move-constructs into uninitialised storage, taking the source's contents. The source remains
    /// constructed and still needs its own DestroyMat.
    /// </summary>
    [DllImport("", EntryPoint = "#110", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv.Mat* MoveConstructMat(cv.Mat* mat, cv.Mat* source);

    /// <summary>
    /// Releases the pixels the Mat refers to and leaves it empty but still constructed, so
    /// DestroyMat is still required before the storage is reused.
    /// </summary>
    [DllImport("", EntryPoint = "#1047", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void ReleaseMat(cv.Mat* mat);

    /// <summary>
    /// Allocates pixels for an already constructed Mat. size is passed by value, and type sets the
    /// element format.
    /// </summary>
    [DllImport("", EntryPoint = "#1054", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void CreateMat(cv.Mat* mat, cv.bi size, int type);

    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern int RoundToInt(float value);

    /// <summary>
    /// Rows come before columns: a 640-wide, 480-high image is rows 480, cols 640. Swapping the two
    /// yields a transposed shape with the same byte count, so the mistake would not show up as a
    /// size error.
    /// </summary>
    [DllImport("", EntryPoint = "#1055", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void CreateMat(cv.Mat* mat, int rows, int cols, int type);

    /// <summary>
    /// The output grows by the border widths: a 100×100 source with 2 on every side becomes
    /// 104×104. value supplies the fill colour used when borderType asks for a constant border.
    /// </summary>
    [DllImport("", EntryPoint = "#1229", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void CopyMakeBorder(cv._InputArray* source, cv._OutputArray* destination, int top, int bottom, int left, int right, int borderType, cv.bu* value);

    /// <summary>
    /// Returns the level that was in force before the call, so a caller can lower logging around a
    /// noisy section and then restore exactly what was there.
    /// </summary>
    [DllImport("", EntryPoint = "#2758", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern cv.utils.logging.LogLevel SetLogLevel(cv.utils.logging.LogLevel level);

    [DllImport("", EntryPoint = "#935", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern std.pj* StreamInsert(std.ql* stream, std.pj* value);

    [DllImport("", EntryPoint = "#765", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern std.ql* StreamWriteValue(std.ql* stream, long value, int width);

    /// <summary>
    /// count gives the length, so text need not end in a null byte. Bytes after the first count are
    /// not read.
    /// </summary>
    [DllImport("", EntryPoint = "#886", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern std.ql* StreamWrite(std.ql* stream, sbyte* text, long count);

    /// <summary>
    /// isStandard is marshalled as one byte to match a C++ bool. This builds the stream in
    /// caller-provided storage, which later needs DestroyOutputStream.
    /// </summary>
    [DllImport("", EntryPoint = "#881", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern std.ql* InitOutputStream(std.ql* stream, std.pi* buffer, [MarshalAs(UnmanagedType.U1)] bool isStandard, int mode);

    [DllImport("", EntryPoint = "#896", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern std.re* FlushStream(std.re* stream);

    /// <summary>
    /// GetReadBegin, GetReadNext and GetReadEnd bound the read area, with begin ≤ next ≤ end. The
    /// characters still unread equal end minus next: with begin at offset 0, next at 2 and end at
    /// 10, eight remain.
    /// </summary>
    [DllImport("", EntryPoint = "#1087", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern sbyte* GetReadBegin(std.pi* buffer);

    [DllImport("", EntryPoint = "#928", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern sbyte* GetReadNext(std.pi* buffer);

    [DllImport("", EntryPoint = "#1128", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern sbyte* GetReadEnd(std.pi* buffer);

    /// <summary>
    /// The write area has the same begin ≤ next ≤ end shape as the read area, with GetWriteNext and
    /// GetWriteEnd giving the other two pointers.
    /// </summary>
    [DllImport("", EntryPoint = "#1129", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern sbyte* GetWriteBegin(std.pi* buffer);

    /// <summary>
    /// Converts bytes from first..last into destinationFirst..destinationLast. On return, next and
    /// destinationNext mark where each side stopped, and the int reports whether the input was
    /// complete, partial or in error. state carries an unfinished multibyte sequence across calls,
    /// so it must persist between chunks and not be reset between them.
    /// </summary>
    [DllImport("", EntryPoint = "#1177", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int ConvertIn(std.qp* converter, _Mbstatet* state, sbyte* first, sbyte* last, sbyte** next, sbyte* destinationFirst, sbyte* destinationLast, sbyte** destinationNext);

    /// <summary>
    /// Mirror of ConvertIn for the outgoing direction, with the same pointer and state rules. After
    /// a partial result, the caller resumes from next and destinationNext rather than from the
    /// start.
    /// </summary>
    [DllImport("", EntryPoint = "#1174", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int ConvertOut(std.qp* converter, _Mbstatet* state, sbyte* first, sbyte* last, sbyte** next, sbyte* destinationFirst, sbyte* destinationLast, sbyte** destinationNext);

    /// <summary>
    /// The six pointer cells and two counts passed here are the ones the buffer reads and writes
    /// through afterwards, so they must stay at fixed addresses for as long as the buffer is used.
    /// </summary>
    [DllImport("", EntryPoint = "#1080", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void InitStreamBuffer(std.pi* buffer, sbyte** readBegin, sbyte** writeBegin, int* readCount, sbyte** readNext, sbyte** writeNext, int* writeCount);

    [DllImport("", EntryPoint = "#1218", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void InitStreamBuffer(std.pi* buffer);

    /// <summary>
    /// The arguments must satisfy begin ≤ next ≤ end. SetReadArea(b, b + 2, b + 10) leaves eight
    /// characters readable and two already consumed.
    /// </summary>
    [DllImport("", EntryPoint = "#1296", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void SetReadArea(std.pi* buffer, sbyte* begin, sbyte* next, sbyte* end);

    /// <summary>
    /// result is caller-provided storage that receives the buffer's locale; the same pointer is
    /// returned.
    /// </summary>
    [DllImport("", EntryPoint = "#1246", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern std.locale* GetLocale(std.pi* buffer, std.locale* result);

    /// <summary>
    /// Constructs a stream buffer in caller storage; DestroyStreamBuffer is its counterpart.
    /// </summary>
    [DllImport("", EntryPoint = "#1221", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern std.pi* ConstructStreamBuffer(std.pi* buffer);

    /// <summary>
    /// Writes whatever sequence is needed to return the conversion state to its initial shift state
    /// into first..last; next marks the end of what was written. For stateless encodings nothing is
    /// written.
    /// </summary>
    [DllImport("", EntryPoint = "#1173", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int ConvertUnshift(std.qp* converter, _Mbstatet* state, sbyte* first, sbyte* last, sbyte** next);

    /// <summary>
    /// facet is an in-out cell: the call stores a facet pointer through it and returns a uint.
    /// </summary>
    [DllImport("", EntryPoint = "#2066", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern uint GetFacet(std.locale.facet** facet, std.locale* locale);

    /// <summary>
    /// Multiplies element by element and then by scale, saturating to the output type. For 8-bit
    /// data, 20 × 20 with scale 1 gives 400, clipped to 255; with scale 1/255 it gives about 1.57,
    /// stored as 2.
    /// </summary>
    [DllImport("", EntryPoint = "#3491", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void MultiplyArrays(cv._InputArray* first, cv._InputArray* second, cv._OutputArray* destination, double scale, int type);

    /// <summary>
    /// Copies the pixels into destination, reallocating it when shape or type differ, so afterwards
    /// the two no longer share data.
    /// </summary>
    [DllImport("", EntryPoint = "#1078", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void CopyMatTo(cv.Mat* mat, cv._OutputArray* destination);

    /// <summary>
    /// Counts are in characters, not bytes. The replace_chars form substitutes characters the code
    /// page cannot represent instead of failing. The returned __std_fs_convert_result carries both
    /// the produced length and the error status, so both must be checked.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern __std_fs_convert_result __std_fs_convert_wide_to_narrow_replace_chars(__std_code_page codePage, char* source, int sourceCount, sbyte* destination, int destinationCount);

    /// <summary>
    /// Returns a table of 16-bit entries owned by the locale information behind info; the caller
    /// does not free it.
    /// </summary>
    [DllImport("", EntryPoint = "#1272", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern ushort* GetCharTable(std._Locinfo* info);

    [DllImport("", EntryPoint = "#1037", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern ushort* GetCtypeTable(std._Locinfo* info);

    /// <summary>
    /// Allocates count × size bytes, all zero: calloc(4, 16) gives 64 zeroed bytes. It returns null
    /// on failure, and the block goes back through free, not delete or FreeBlock.
    /// </summary>
    [DllImport("", EntryPoint = "#254", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void* calloc(uint count, uint size);

    /// <summary>
    /// mode and shareFlag are plain ints here. A null return means the open failed, and a non-null
    /// stream must eventually be closed with fclose.
    /// </summary>
    [DllImport("", EntryPoint = "#858", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern _iobuf* OpenFileShared(sbyte* fileName, int mode, int shareFlag);

    /// <summary>
    /// Flushes pending output and releases the stream. It returns 0 on success, and the _iobuf
    /// pointer must not be used afterwards, even when the call fails.
    /// </summary>
    [DllImport("", EntryPoint = "#802", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int fclose(_iobuf* stream);

    /// <summary>
    /// Each out parameter receives the address of one of the stream's own fields: base pointer,
    /// current pointer and remaining count. They let code read the buffer in place, but stay
    /// meaningful only while the stream is open and locked with _lock_file.
    /// </summary>
    [DllImport("", EntryPoint = "#889", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int _get_stream_buffer_pointers(_iobuf* stream, sbyte*** basePointer, sbyte*** pointer, int** count);

    /// <summary>
    /// The result is marshalled as one byte. When it is true, bytes pass through unchanged, and
    /// ConvertIn and ConvertOut can be skipped entirely.
    /// </summary>
    [DllImport("", EntryPoint = "#948", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe extern bool IsNoConversion(std.codecvt_base* converter);

    [DllImport("", EntryPoint = "#162", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void ReleaseText(sbyte* text);

    /// <summary>
    /// Returns the index used to find a facet inside a locale; it is fixed once assigned.
    /// </summary>
    [DllImport("", EntryPoint = "#1058", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern uint GetLocaleId(std.locale.id* id);

    [DllImport("", EntryPoint = "#2061", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern std.locale._Locimp* InitLocale();

    /// <summary>
    /// result is caller storage that is filled and then returned. The filled _Cvtvec is what
    /// _Mbrtowc expects as its conversion argument.
    /// </summary>
    [DllImport("", EntryPoint = "#1257", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern _Cvtvec* GetConversionVector(std._Locinfo* info, _Cvtvec* result);

    /// <summary>
    /// Takes a lock in the caller-provided lockit storage; kind selects which lock. It stays held
    /// until ReleaseLock is called on the same storage, so every exit path, including exceptional
    /// ones, must reach that release.
    /// </summary>
    [DllImport("", EntryPoint = "#2054", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern std._Lockit* AcquireLock(std._Lockit* lockit, int kind);

    [DllImport("", EntryPoint = "#743", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void ReleaseLock(std._Lockit* lockit);

    /// <summary>
    /// Destroys a stream built by InitOutputStream without freeing the storage it occupies.
    /// </summary>
    [DllImport("", EntryPoint = "#1051", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void DestroyOutputStream(std.ql* stream);

    /// <summary>
    /// Counterpart of ConstructStreamBuffer; like the other destroy calls it leaves the storage
    /// itself to the caller.
    /// </summary>
    [DllImport("", EntryPoint = "#1076", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void DestroyStreamBuffer(std.pi* buffer);

    /// <summary>
    /// Locks the stream against other threads. Every _lock_file needs a matching _unlock_file on
    /// all paths, or any other thread touching this stream will block.
    /// </summary>
    [DllImport("", EntryPoint = "#878", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void _lock_file(_iobuf* stream);

    [DllImport("", EntryPoint = "#1208", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void _unlock_file(_iobuf* stream);

    /// <summary>
    /// Returns whole elements read, not bytes. Reading 38 bytes with elementSize 4 and count 10
    /// returns 9, and the partial tenth element's contents are indeterminate. A short count means
    /// end of file or an error.
    /// </summary>
    [DllImport("", EntryPoint = "#1206", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern uint fread(void* buffer, uint elementSize, uint count, _iobuf* stream);

    [DllImport("", EntryPoint = "#977", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern long CountAvailable(std.pi* buffer);

    /// <summary>
    /// Moves the read pointer forward by count; the result must not pass the end of the read area.
    /// </summary>
    [DllImport("", EntryPoint = "#821", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void AdvanceRead(std.pi* buffer, int count);

    [DllImport("", EntryPoint = "#1088", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern sbyte* GetWriteNext(std.pi* buffer);

    /// <summary>
    /// Returns how many characters were actually copied into data, which is fewer than count when
    /// the input runs out.
    /// </summary>
    [DllImport("", EntryPoint = "#1079", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern long ReadCharBlock(std.pi* buffer, sbyte* data, long count);

    /// <summary>
    /// Returns whole elements written; a count below the requested one signals a write error.
    /// </summary>
    [DllImport("", EntryPoint = "#1240", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern uint fwrite(void* buffer, uint elementSize, uint count, _iobuf* stream);

    /// <summary>
    /// position is an opaque saved location meant only to be handed back unchanged to fsetpos. It
    /// is not a byte offset to calculate with; use _fseeki64 for arithmetic positions.
    /// </summary>
    [DllImport("", EntryPoint = "#1219", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int fgetpos(_iobuf* stream, long* position);

    /// <summary>
    /// The 64-bit offset allows positions beyond 2 GB. It returns 0 on success, and a successful
    /// seek clears the end-of-file flag and discards any character pushed back with ungetc.
    /// </summary>
    [DllImport("", EntryPoint = "#962", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int _fseeki64(_iobuf* stream, long offset, int origin);

    [DllImport("", EntryPoint = "#819", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern sbyte* GetWriteEnd(std.pi* buffer);

    [DllImport("", EntryPoint = "#1242", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int fsetpos(_iobuf* stream, long* position);

    /// <summary>
    /// Must come after the stream is opened and before any other operation on it. A null buffer
    /// lets the runtime allocate size bytes itself; a supplied buffer must outlive the stream.
    /// </summary>
    [DllImport("", EntryPoint = "#1245", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int setvbuf(_iobuf* stream, sbyte* buffer, int mode, uint size);

    /// <summary>
    /// Writes buffered output to the file; returns 0 on success and EOF on failure.
    /// </summary>
    [DllImport("", EntryPoint = "#817", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int fflush(_iobuf* stream);

    /// <summary>
    /// Each iteration applies the kernel again, so a single bright pixel dilated with a 3×3 kernel
    /// and 2 iterations grows to 5×5. borderValue supplies the outside value for a constant border.
    /// </summary>
    [DllImport("", EntryPoint = "#3436", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void Dilate(cv._InputArray* source, cv._OutputArray* destination, cv._InputArray* kernel, cv.bw anchor, int iterations, int borderType, cv.bu* borderValue);

    /// <summary>
    /// Produces the integer rectangle that encloses the rotated one, which can extend past the
    /// image edges. Clip it before using it as a region for ConstructMat.
    /// </summary>
    [DllImport("", EntryPoint = "#3570", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv.bx* GetBoundingRect(cv.RotatedRect* rect, cv.bx* result);

    /// <summary>
    /// result is caller storage that is filled and returned, so the struct never crosses the
    /// boundary by value.
    /// </summary>
    [DllImport("", EntryPoint = "#1077", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv.RotatedRect* MinAreaRect(cv.RotatedRect* result, cv._InputArray* points);

    [DllImport("", EntryPoint = "#3660", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void FilterWithAnchor(cv._InputArray* source, cv._OutputArray* destination, int depth, int mode, cv.bw anchor);

    /// <summary>
    /// Only elements where mask is nonzero are copied. If destination already has the right shape
    /// and type, its other pixels keep their previous values.
    /// </summary>
    [DllImport("", EntryPoint = "#3524", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void CopyMatTo(cv.Mat* mat, cv._OutputArray* destination, cv._InputArray* mask);

    /// <summary>
    /// Returns the threshold actually used. For a binary threshold of 128 with maxValue 255, a
    /// source of 128 gives 0 and 129 gives 255, because the comparison is strictly greater than.
    /// </summary>
    [DllImport("", EntryPoint = "#3473", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern double Threshold(cv._InputArray* source, cv._OutputArray* destination, double threshold, double maxValue, int type);

    /// <summary>
    /// Fills the caller-provided result with an expression of first minus second and returns that
    /// pointer; it is a MatExpr, not a Mat.
    /// </summary>
    [DllImport("", EntryPoint = "#837", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv.MatExpr* SubtractMats(cv.MatExpr* result, cv.Mat* first, cv.Mat* second);

    /// <summary>
    /// Builds a view of region inside source that shares its pixels with no copy, so writes through
    /// the view change the source. region must lie inside source.
    /// </summary>
    [DllImport("", EntryPoint = "#1054", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv.Mat* ConstructMat(cv.Mat* mat, cv.Mat* source, cv.bx* region);

    /// <summary>
    /// size must be odd and positive, such as 5×5, or zero to derive it from sigmaX. A sigmaY of
    /// zero reuses sigmaX.
    /// </summary>
    [DllImport("", EntryPoint = "#3489", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void GaussianBlur(cv._InputArray* source, cv._OutputArray* destination, cv.bi size, double sigmaX, double sigmaY, int borderType);

    /// <summary>
    /// With 8-bit data the differences saturate, so 50 − 100 stores 0, not a wrapped 206. mask
    /// limits which elements are written.
    /// </summary>
    [DllImport("", EntryPoint = "#3406", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void SubtractArrays(cv._InputArray* first, cv._InputArray* second, cv._OutputArray* destination, cv._InputArray* mask, int type);

    /// <summary>
    /// Allocates rows × cols elements without initialising them: 480 × 640 of a three-channel 8-bit
    /// type reserves 921,600 bytes of unspecified content.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv.Mat* ConstructMat(cv.Mat* mat, int rows, int cols, int type);

    /// <summary>
    /// Rows and columns swap, so a 480×640 source gives a 640×480 result.
    /// </summary>
    [DllImport("", EntryPoint = "#1092", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void TransposeArray(cv._InputArray* source, cv._OutputArray* destination);

    /// <summary>
    /// Each element becomes source × alpha + beta, rounded and saturated to type. With alpha 255
    /// and beta 0, a float 0.5 becomes 127.5 and is stored as 128.
    /// </summary>
    [DllImport("", EntryPoint = "#71", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void ConvertMatTo(cv.Mat* mat, cv._OutputArray* destination, int type, double alpha, double beta);

    /// <summary>
    /// Produces a copy with its own pixel storage in uninitialised memory, unlike ConstructMat(mat,
    /// source); later changes to either object do not affect the other.
    /// </summary>
    [DllImport("", EntryPoint = "#1038", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv.Mat* CloneMatInto(cv.Mat* mat, cv.Mat* source);

    /// <summary>
    /// Reads the field width without changing it; the overload that takes a width sets it instead.
    /// </summary>
    [DllImport("", EntryPoint = "#726", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern long StreamWidth(std.ios_base* stream);

    [DllImport("", EntryPoint = "#1100", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern std.uy* GetStreamSentry(std.re* stream);

    /// <summary>
    /// A sentry built here is checked before formatted I/O and must be destroyed with DestroySentry
    /// afterwards on every path, including failure.
    /// </summary>
    [DllImport("", EntryPoint = "#1102", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern std.uy* ConstructSentry(std.uy* sentry);

    /// <summary>
    /// Reports whether an exception is currently propagating, letting cleanup skip steps that could
    /// throw a second time during unwinding. The result is marshalled as one byte.
    /// </summary>
    [DllImport("", EntryPoint = "#1004", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool IsUnwinding();

    /// <summary>
    /// The result is marshalled as one byte to match a C++ bool.
    /// </summary>
    [DllImport("", EntryPoint = "#1218", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe extern bool IsStreamGood(std.ios_base* stream);

    [DllImport("", EntryPoint = "#1076", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void DestroySentry(std.uy* sentry);

    [DllImport("", EntryPoint = "#726", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int GetStreamFlags(std.ios_base* stream);

    [DllImport("", EntryPoint = "#1086", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern sbyte* GetReadPosition(std.pi* buffer);

    /// <summary>
    /// Moves the write pointer forward by count, which must not pass the end of the write area.
    /// </summary>
    [DllImport("", EntryPoint = "#826", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void AdvanceWrite(std.pi* buffer, int count);

    /// <summary>
    /// Returns the number of characters taken from data; fewer than count means the buffer accepted
    /// no more.
    /// </summary>
    [DllImport("", EntryPoint = "#971", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern long WriteCharBlock(std.pi* buffer, sbyte* data, long count);

    [DllImport("", EntryPoint = "#1104", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern long PeekCharBlock(std.pi* buffer, sbyte* data, long count);

    [DllImport("", EntryPoint = "#1091", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern long GetBufferCount(std.pi* buffer);

    [DllImport("", EntryPoint = "#880", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern sbyte* GetWritePosition(std.pi* buffer);

    /// <summary>
    /// Returns the character on success or an end-of-file value when no put-back position is
    /// available.
    /// </summary>
    [DllImport("", EntryPoint = "#828", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int PutBackChar(std.pi* buffer, sbyte value);

    [DllImport("", EntryPoint = "#859", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern std.pi* GetStreamBuffer(std.re* stream);

    /// <summary>
    /// Padding uses this character when output is narrower than the field width: writing "42" at
    /// width 5 with a space fill adds three spaces.
    /// </summary>
    [DllImport("", EntryPoint = "#864", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern sbyte GetFillChar(std.re* stream);

    /// <summary>
    /// Sets the width and returns the previous one. Formatted insertions reset the width to zero
    /// after use, so it has to be set again before each padded field.
    /// </summary>
    [DllImport("", EntryPoint = "#730", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern long StreamWidth(std.ios_base* stream, long width);

    /// <summary>
    /// state must be the value __CxxRegisterExceptionObject returned for the same exceptionObject;
    /// each registration needs exactly one matching unregistration.
    /// </summary>
    [DllImport("", EntryPoint = "#25", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void __CxxUnregisterExceptionObject(void* exceptionObject, int state);

    /// <summary>
    /// Returns the number of bytes of storage that __CxxRegisterExceptionObject needs for its
    /// storage argument.
    /// </summary>
    [DllImport("", EntryPoint = "#2", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("", EntryPoint = "#1", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int __CxxDetectRethrow(void* exceptionObject);

    /// <summary>
    /// storage must be at least __CxxQueryExceptionSize() bytes and must stay alive until the
    /// matching unregister call.
    /// </summary>
    [DllImport("", EntryPoint = "#26", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int __CxxRegisterExceptionObject(void* exceptionObject, void* storage);

    /// <summary>
    /// Decides whether a C++ exception matches a catch clause of the given type, returning an
    /// exception-filter verdict instead of catching the exception itself.
    /// </summary>
    [DllImport("", EntryPoint = "#28", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int __CxxExceptionFilter(void* exceptionObject, void* type, int adjectives, void* buildObject);

    /// <summary>
    /// Sets the state bits. Setting a bit that the stream's exception mask watches can raise an
    /// exception. reraise is marshalled as one byte.
    /// </summary>
    [DllImport("", EntryPoint = "#1099", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void SetStreamState(std.re* stream, int state, [MarshalAs(UnmanagedType.U1)] bool reraise);

    [DllImport("", EntryPoint = "#1294", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void ResetStream(std.re* stream);

    [DllImport("", EntryPoint = "#885", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void ClearStreamState(std.ios_base* stream, int state);

    /// <summary>
    /// Builds a kernel into result storage; it later needs DestroyMat. Such a kernel is what Dilate
    /// takes.
    /// </summary>
    [DllImport("", EntryPoint = "#8", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern cv.Mat* GetStructuringElement(cv.Mat* result, int shape, cv.bi size, cv.bw anchor);

    /// <summary>
    /// Only one character of push-back is guaranteed. Pushing back the end-of-file value fails and
    /// leaves the stream unchanged.
    /// </summary>
    [DllImport("", EntryPoint = "#963", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int ungetc(int character, _iobuf* stream);

    /// <summary>
    /// Returns the character written, or EOF on failure.
    /// </summary>
    [DllImport("", EntryPoint = "#829", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int fputc(int character, _iobuf* stream);

    /// <summary>
    /// Returns an int so that end of file (-1) stays distinct from a real byte 0xFF, which comes
    /// back as 255. Storing the result in a byte before testing would conflate the two.
    /// </summary>
    [DllImport("", EntryPoint = "#819", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int fgetc(_iobuf* stream);

    [DllImport("", EntryPoint = "#19", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void AbortOperation();

    /// <summary>
    /// Failures come back as a __std_win_error value rather than an exception, so each caller must
    /// test it. flags selects which parts of stats get filled in.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern __std_win_error __std_fs_get_stats(char* path, __std_fs_stats* stats, __std_fs_stats_flags flags, __std_fs_file_attr attributes);

    /// <summary>
    /// Supplies the code page to pass to the __std_fs conversion functions, so narrow and wide
    /// conversions agree on one encoding.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern __std_code_page __std_fs_code_page();

    /// <summary>
    /// Copies size bytes correctly even when the source and destination ranges overlap, and returns
    /// destination.
    /// </summary>
    [DllImport("", EntryPoint = "#788", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void* memmove(void* destination, void* source, uint size);

    /// <summary>
    /// Converts one multibyte character and returns how many bytes it used. Incomplete input is
    /// kept in state, so a three-byte sequence fed two bytes at a time is finished on the next
    /// call, provided state is preserved between the calls.
    /// </summary>
    [DllImport("", EntryPoint = "#256", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int _Mbrtowc(char* destination, sbyte* source, uint size, _Mbstatet* state, _Cvtvec* conversion);

    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern __std_fs_convert_result __std_fs_convert_narrow_to_wide(__std_code_page codePage, sbyte* source, int sourceCount, char* destination, int destinationCount);

    /// <summary>
    /// Returns the message length and stores a newly allocated string through message; that string
    /// must go back through __std_system_error_deallocate_message, not free.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern uint __std_system_error_allocate_message(uint errorCode, sbyte** message);

    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void __std_system_error_deallocate_message(sbyte* message);

    [DllImport("", EntryPoint = "#711", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern int ConvertChar(int character);

    [DllImport("", EntryPoint = "#800", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern sbyte* GetErrorText(int errorNumber);

    /// <summary>
    /// Returns a pointer to a shared category object; callers never delete it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern std._Generic_error_category* GetGenericCategory();

    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern std._System_error_category* GetSystemCategory();

    /// <summary>
    /// Destroys one exception-pointer copy. Each copy made by __ExceptionPtrCopy is destroyed
    /// exactly once.
    /// </summary>
    [DllImport("", EntryPoint = "#32", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void __ExceptionPtrDestroy(void* pointer);

    /// <summary>
    /// The order here is destination first and source second, the reverse of __std_exception_copy.
    /// </summary>
    [DllImport("", EntryPoint = "#33", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void __ExceptionPtrCopy(void* destination, void* source);

    [DllImport("", EntryPoint = "#39", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

    /// <summary>
    /// Returns the address of a slot for the current thread rather than a value, so the result is
    /// read through the pointer.
    /// </summary>
    [DllImport("", EntryPoint = "#31", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void** __current_exception_context();

    /// <summary>
    /// Ends the process; code after the call never runs.
    /// </summary>
    [DllImport("", EntryPoint = "#30", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void terminate();

    [DllImport("", EntryPoint = "#29", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void** __current_exception();

    /// <summary>
    /// Returns a pointer that differs between fibers, useful as an identity for comparison and not
    /// meant to be dereferenced.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void* _getFiberPtrId();

    /// <summary>
    /// Runs the runtime's exit-time cleanup, such as registered exit handlers and stream flushing,
    /// without ending the process.
    /// </summary>
    [DllImport("", EntryPoint = "#20", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void _cexit();

    /// <summary>
    /// The delay is in milliseconds; Sleep(0) only gives up the remainder of the current time
    /// slice.
    /// </summary>
    [DllImport("", EntryPoint = "#6957", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void Sleep(uint milliseconds);

    /// <summary>
    /// Ends the process at once, without running registered exit handlers or flushing streams.
    /// </summary>
    [DllImport("", EntryPoint = "#395", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void abort();

    /// <summary>
    /// Sets the stack-check cookie, so it must run before any function guarded by that cookie
    /// returns; a later change would make such a function's stored cookie stop matching.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// Returns null on failure. The block is uninitialised and must be released with free, not
    /// delete or FreeBlock.
    /// </summary>
    [DllImport("", EntryPoint = "#317", SetLastError=true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void* malloc(uint size);

    /// <summary>
    /// Passing null does nothing. Freeing the same block twice, or a block that did not come from
    /// malloc or calloc, is undefined.
    /// </summary>
    [DllImport("", EntryPoint = "#285", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal static unsafe extern void free(void* block);
}
