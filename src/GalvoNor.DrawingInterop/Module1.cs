internal partial class Module1 {
  /// <summary>
  /// Copies the 16 bytes of a cv.ca as four 32-bit words and returns target so calls can be
  /// chained.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe cv.ca* Assign(cv.ca* target, cv.ca* source) {
    *(int*)target = *(int*)source;
    *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
    *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
    *(int*)((nint)target + 12) = *(int*)((nint)source + 12);
    return target;
  }

  /// <summary>
  /// Only Format1bppIndexed maps to Format8bppIndexed. Every other format, including other indexed
  /// and alpha formats, maps to Format24bppRgb.
  /// </summary>
  internal static System.Drawing.Imaging.PixelFormat GetOutputPixelFormat(System.Drawing.Imaging.PixelFormat format) {
    System.Drawing.Imaging.PixelFormat result;
    if (format == System.Drawing.Imaging.PixelFormat.Format1bppIndexed) {
      result = System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
    }
    else {
      result = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
    }
    return result;
  }

  /// <summary>
  /// Treats the vector as a flat array of doubles, so index 2 addresses the third double, 16 bytes
  /// in.
  /// </summary>
  internal static unsafe double* VectorElement(cv.dv* vector, int index) {
    return (double*)vector + index;
  }

  /// <summary>
  /// The channel count sits in the flags word at offset 0, where bits 3 to 11 hold the count minus
  /// one. A flags value whose low bits are 16 gives (16 &gt;&gt; 3) &amp; 511 = 2, plus 1, so three
  /// channels.
  /// </summary>
  internal static unsafe int MatChannels(cv.Mat* mat) {
    return ((*(int*)mat >> 3) & 511) + 1;
  }

  /// <summary>
  /// Returns the 32-bit word four bytes into the step object as an unsigned value.
  /// </summary>
  internal static unsafe uint GetStep(cv.MatStep* step) {
    return (uint)(*(int*)((nint)step + 4));
  }

  /// <summary>
  /// Keeps the low twelve bits of the flags word, which include both the channel bits read by
  /// MatChannels and the bits below them. Tint passes the same masked value back when it creates
  /// its output.
  /// </summary>
  internal static unsafe int MatType(cv.Mat* mat) {
    return *(int*)mat & 4095;
  }

  /// <summary>
  /// Wraps an existing Mat: the first word gets a fixed flags constant, the second gets the Mat's
  /// address, and the two words at offset 8 are zeroed.
  /// </summary>
  internal static unsafe cv._InputArray* InitInputArray(cv._InputArray* array, cv.Mat* mat) {
    *(int*)((nint)array + 8) = 0;
    *(int*)((nint)array + 8 + 4) = 0;
    *(int*)array = 16842752;
    *(int*)((nint)array + 4) = (int)mat;
    return array;
  }

  internal static unsafe void DestroyOutputArray(cv._OutputArray* array) {
  }

  /// <summary>
  /// Zeroes both int fields of a cv.bk; the other InitSize overload fills them with a width and a
  /// height.
  /// </summary>
  internal static unsafe cv.bk* InitSize(cv.bk* size) {
    *(int*)size = 0;
    *(int*)((nint)size + 4) = 0;
    return size;
  }

  /// <summary>
  /// Builds an empty input array in which the flags, the object pointer and both words at offset 8
  /// are all zero.
  /// </summary>
  internal static unsafe cv._InputArray* InitInputArray(cv._InputArray* array) {
    *(int*)((nint)array + 8) = 0;
    *(int*)((nint)array + 8 + 4) = 0;
    *(int*)array = 0;
    *(int*)((nint)array + 4) = 0;
    return array;
  }

  internal static unsafe void DestroyInputArray(cv._InputArray* array) {
  }

  /// <summary>
  /// Overwrites only the flags and object words and leaves the words at offset 8 as they were, so
  /// it is meant to follow one of the InitInputArray overloads.
  /// </summary>
  internal static unsafe void SetInputArray(cv._InputArray* array, int _flags, void* _obj) {
    *(int*)array = _flags;
    *(int*)((nint)array + 4) = (int)_obj;
  }

  /// <summary>
  /// Returns the pointer, not the value. On a tie the left pointer wins, because the test is right
  /// &gt;= left.
  /// </summary>
  internal static unsafe int* MinRef(int* _Left, int* _Right) {
    int* result;
    if (*_Right >= *_Left) {
      result = _Left;
    }
    else {
      result = _Right;
    }
    return result;
  }

  /// <summary>
  /// Fills the scalar in blue, green, red order and zeroes the fourth slot, so Color.FromArgb(10,
  /// 20, 30) gives {30, 20, 10, 0}. The colour's alpha is dropped.
  /// </summary>
  internal static unsafe cv.bw* InitScalar(cv.bw* scalar, System.Drawing.Color color) {
    double red = (uint)color.R;
    double green = (uint)color.G;
    double blue = (uint)color.B;
    double* values = (double*)scalar;
    for (int index = 0; index < 4; index++) {
      values[index] = 0d;
    }
    values[0] = blue;
    values[1] = green;
    values[2] = red;
    values[3] = 0d;
    return scalar;
  }

  /// <summary>
  /// The loop clears all four doubles first, and then the arguments overwrite them in order.
  /// </summary>
  internal static unsafe cv.bw* InitScalar(cv.bw* scalar, double v0, double v1, double v2, double v3) {
    double* values = (double*)scalar;
    for (int index = 0; index < 4; index++) {
      values[index] = 0d;
    }
    values[0] = v0;
    values[1] = v1;
    values[2] = v2;
    values[3] = v3;
    return scalar;
  }

  /// <summary>
  /// Clears the first four doubles of the matrix and touches nothing else.
  /// </summary>
  internal static unsafe cv.du* InitMatrix(cv.du* matrix) {
    double* values = (double*)matrix;
    for (int index = 0; index < 4; index++) {
      values[index] = 0d;
    }
    return matrix;
  }

  internal static unsafe cv.dv* InitVector(cv.dv* vector) {
    double* values = (double*)vector;
    for (int index = 0; index < 4; index++) {
      values[index] = 0d;
    }
    return vector;
  }

  /// <summary>
  /// Copies the leading bytes and the byte at offset 8 of a SymbolicInteger.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe Ort.ShapeInferContext.SymbolicInteger* Assign(Ort.ShapeInferContext.SymbolicInteger* target, Ort.ShapeInferContext.SymbolicInteger* source) {
    *(long*)target = *(long*)source;
    *(int*)target = *(int*)source;
    *(byte*)((nint)target + 8) = *(byte*)((nint)source + 8);
    return target;
  }

  /// <summary>
  /// Runs axh on the classifier, then frees its 356 bytes only when bit 0 of flags is set. With
  /// flags 0 the storage stays with the caller. The pointer is returned either way.
  /// </summary>
  internal static unsafe void* DeleteOrtPixelClassifier(galvonor.OrtPixelClassifier* classifier, uint flags) {
    axh(classifier);
    if ((flags & 1u) != 0u) {
      delete((void*)classifier, 356u);
    }
    return (void*)classifier;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe Ort.detail.binding_utils.am.__l2.ia* Assign(Ort.detail.binding_utils.am.__l2.ia* target, Ort.detail.binding_utils.am.__l2.ia* source) {
    *(int*)target = *(int*)source;
    *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
    *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
    return target;
  }

  /// <summary>
  /// Copies the int at offset 0 and the 64-bit value at offset 8; the four bytes between them are
  /// not copied.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe Ort.ag.__l2.ic* Assign(Ort.ag.__l2.ic* target, Ort.ag.__l2.ic* source) {
    *(int*)target = *(int*)source;
    *(long*)((nint)target + 8) = *(long*)((nint)source + 8);
    return target;
  }

  /// <summary>
  /// Copies nothing and only returns target, like the other bodiless Assign overloads for std types
  /// here.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.iw* Assign(std.iw* target, std.iw* source) {
    return target;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe Ort.af.__l2.ie* Assign(Ort.af.__l2.ie* target, Ort.af.__l2.ie* source) {
    *(int*)target = *(int*)source;
    return target;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.iy* Assign(std.iy* target, std.iy* source) {
    return target;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.jc* Assign(std.jc* target, std.jc* source) {
    return target;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.je* Assign(std.je* target, std.je* source) {
    return target;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.lk* Assign(std.lk* target, std.lk* source) {
    return target;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.lm* Assign(std.lm* target, std.lm* source) {
    return target;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.lo* Assign(std.lo* target, std.lo* source) {
    return target;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.kl* Assign(std.kl* target, std.kl* source) {
    return target;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe Ort.ai.__l2.ig* Assign(Ort.ai.__l2.ig* target, Ort.ai.__l2.ig* source) {
    *(int*)target = *(int*)source;
    return target;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.li* Assign(std.li* target, std.li* source) {
    return target;
  }

  /// <summary>
  /// Placement form: no memory is taken and _Where comes back unchanged, so the caller must supply
  /// at least size bytes.
  /// </summary>
  internal static unsafe void* @new(uint size, void* _Where, ad.__clr_placement_new_t tag) {
    return _Where;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.md* Assign(std.md* target, std.md* source) {
    return target;
  }

  internal static unsafe std.jg* CopyAllocator(std.jg* allocator, std.jg* _Al) {
    return allocator;
  }

  internal static unsafe std._Fake_proxy_ptr_impl* InitFakeProxy(std._Fake_proxy_ptr_impl* proxy, std._Fake_allocator* allocator, std._Container_base0* container)
  {
    return proxy;
  }

  /// <summary>
  /// Reports uint.MaxValue as the largest count this allocator may be asked for.
  /// </summary>
  internal static unsafe uint AllocatorMaxSize(std.jg* allocator) {
    return uint.MaxValue;
  }

  /// <summary>
  /// Reinterprets the start of the pair as the allocator, with no offset added.
  /// </summary>
  internal static unsafe std.jg* GetAllocator(std.pl* pair) {
    return (std.jg*)pair;
  }

  internal static unsafe std.jg* GetAllocator(std.dt* text) {
    return (std.jg*)text;
  }

  /// <summary>
  /// Compares as unsigned and returns _Left when the values are equal.
  /// </summary>
  internal static unsafe uint* MaxRef(uint* _Left, uint* _Right) {
    uint* result;
    if ((uint)(*(int*)_Left) >= (uint)(*(int*)_Right)) {
      result = _Left;
    }
    else {
      result = _Right;
    }
    return result;
  }

  /// <summary>
  /// Unsigned counterpart of the int MinRef; ties also return _Left.
  /// </summary>
  internal static unsafe uint* MinRef(uint* _Left, uint* _Right) {
    uint* result;
    if ((uint)(*(int*)_Right) >= (uint)(*(int*)_Left)) {
      result = _Left;
    }
    else {
      result = _Right;
    }
    return result;
  }

  /// <summary>
  /// Over-allocates by 35 bytes so the result can move up to a 32-byte boundary while keeping at
  /// least four spare bytes below it for the original address. Because aligned = (block + 35)
  /// rounded down to a multiple of 32, aligned - block always lies between 4 and 35. For block
  /// 4100, 4135 rounds down to 4128, which is 28 bytes in.
  /// </summary>
  internal static unsafe void* AllocateBigBlock(uint _Bytes) {
    uint blockSize = _Bytes + 35u;
    // If _Bytes is within 35 of uint.MaxValue, the sum wraps to a value no larger than _Bytes. In
    // that case ark is called instead of allocating a short block.
    if (blockSize <= _Bytes) {
      ark();
    }
    uint block = (uint)@new(blockSize);
    // A zero address from @new leads to _invoke_watson rather than a null return.
    if (block == 0u) {
      _invoke_watson(null, null, null, 0u, 0u);
    }
    // The word just below the aligned result then receives the unaligned address, which every free
    // of 4096 bytes or more reads back.
    void* aligned = (void*)((block + 35u) & 4294967264u);
    *(int*)((nint)aligned - 4) = (int)block;
    return aligned;
  }

  /// <summary>
  /// Plain allocation with no zero-size check and no large-block handling.
  /// </summary>
  internal static unsafe void* AllocateDefault(uint _Bytes) {
    return @new(_Bytes);
  }

  internal static unsafe void* AllocateBytes(uint _Bytes) {
    if (_Bytes == 0u) {
      return null;
    }
    if (_Bytes >= 4096u) {
      return AllocateBigBlock(_Bytes);
    }
    return @new(_Bytes);
  }

  /// <summary>
  /// The element size is one byte, so the byte count equals the element count.
  /// </summary>
  internal static uint SizeOfCount(uint _Count) {
    return _Count;
  }

  /// <summary>
  /// Same three-way split as AllocateBytes, applied to a character count.
  /// </summary>
  internal static unsafe sbyte* AllocateChars(std.jg* allocator, uint _Count) {
    uint count = _Count;
    void* block;
    if (count == 0u) {
      block = null;
    }
    else if (count >= 4096u) {
      block = AllocateBigBlock(count);
    }
    else {
      block = @new(count);
    }
    return (sbyte*)block;
  }

  /// <summary>
  /// Reads the requested count through the pointer but never changes it, so the caller receives
  /// exactly the count it asked for.
  /// </summary>
  internal static unsafe sbyte* AllocateAtLeast(std.jg* _Al, uint* _Count) {
    uint count = (uint)(*(int*)_Count);
    void* block;
    if (count == 0u) {
      block = null;
    }
    else if (count >= 4096u) {
      block = AllocateBigBlock(count);
    }
    else {
      block = @new(count);
    }
    return (sbyte*)block;
  }

  /// <summary>
  /// The capacity excludes the terminating character, so one is added for the allocation and taken
  /// off again before returning. A capacity of 4095 therefore asks for 4096 bytes and takes the
  /// aligned path, and *_Capacity is unchanged on return.
  /// </summary>
  internal static unsafe sbyte* AllocateForCapacity(std.jg* _Al, uint* _Capacity) {
    *(int*)_Capacity = *(int*)_Capacity + 1;
    uint count = (uint)(*(int*)_Capacity);
    void* block;
    if (count == 0u) {
      block = null;
    }
    else if (count >= 4096u) {
      block = AllocateBigBlock(count);
    }
    else {
      block = @new(count);
    }
    *(int*)_Capacity = *(int*)_Capacity - 1;
    return (sbyte*)block;
  }

  internal static unsafe sbyte** UnwrapPointer(sbyte** _Arg) {
    return _Arg;
  }

  /// <summary>
  /// Copies the pointer's 32-bit value into the storage at _Obj.
  /// </summary>
  internal static unsafe void ConstructPointer(sbyte** _Obj, sbyte** source) {
    *(int*)_Obj = *(int*)source;
  }

  internal static unsafe void ReleaseFakeProxy(std._Fake_proxy_ptr_impl* proxy) {
  }

  internal static unsafe sbyte* UnwrapPointer(sbyte* _Ptr) {
    return _Ptr;
  }

  /// <summary>
  /// Large blocks are recognised by size alone. For 4096 bytes or more, the original address is
  /// read from the word before _Ptr and accepted only if it lies 4 to 35 bytes below, the range
  /// AllocateBigBlock produces; otherwise _invoke_watson is called. The size passed to delete then
  /// includes the 35 extra bytes.
  /// </summary>
  internal static unsafe void Deallocate(void* _Ptr, uint _Bytes) {
    if (_Bytes >= 4096u) {
      _Bytes = _Bytes + 35u;
      uint realBlock = (uint)(*(int*)((nint)_Ptr - 4));
      uint distance = (uint)(int)((nint)_Ptr - (int)realBlock);
      if (distance >= 4u && distance <= 35u) {
        _Ptr = (void*)realBlock;
      }
      else {
        _invoke_watson(null, null, null, 0u, 0u);
      }
    }
    delete(_Ptr, _Bytes);
  }

  /// <summary>
  /// Mirrors Deallocate for a character count, so the count must be the one that was passed to
  /// AllocateChars.
  /// </summary>
  internal static unsafe void DeallocateChars(std.jg* allocator, sbyte* _Ptr, uint _Count) {
    uint count = _Count;
    void* block = (void*)_Ptr;
    if (count >= 4096u) {
      count = count + 35u;
      uint realBlock = (uint)(*(int*)((nint)block - 4));
      uint distance = (uint)(int)((nint)block - (int)realBlock);
      if (distance >= 4u && distance <= 35u) {
        block = (void*)realBlock;
      }
      else {
        _invoke_watson(null, null, null, 0u, 0u);
      }
    }
    delete(block, count);
  }

  /// <summary>
  /// Adds one for the terminator to match AllocateForCapacity, so a capacity of 4095 frees a
  /// 4096-byte aligned block.
  /// </summary>
  internal static unsafe void DeallocateForCapacity(std.jg* _Al, sbyte* _Old_ptr, uint _Capacity) {
    uint count = _Capacity + 1u;
    void* block = (void*)_Old_ptr;
    if (count >= 4096u) {
      count = count + 35u;
      uint realBlock = (uint)(*(int*)((nint)block - 4));
      uint distance = (uint)(int)((nint)block - (int)realBlock);
      if (distance >= 4u && distance <= 35u) {
        block = (void*)realBlock;
      }
      else {
        _invoke_watson(null, null, null, 0u, 0u);
      }
    }
    delete(block, count);
  }

  /// <summary>
  /// A capacity word above 15 at offset 20 means the characters live in a separate block whose
  /// address is the first word. That block, capacity plus one bytes long, is freed under the same
  /// large-block rules as DeallocateForCapacity. In every case the string is then reset to the
  /// inline state: length 0 at offset 16, capacity 15 and an empty first character.
  /// </summary>
  internal static unsafe void TidyDeallocate(std.dt* text) {
    std.np* value = (std.np*)text;
    if ((uint)(*(int*)((nint)value + 20)) > 15u) {
      uint count = (uint)(*(int*)((nint)value + 20) + 1);
      void* block = (void*)*(int*)value;
      if (count >= 4096u) {
        count = count + 35u;
        uint realBlock = (uint)(*(int*)((nint)block - 4));
        uint distance = (uint)(int)((nint)block - (int)realBlock);
        if (distance >= 4u && distance <= 35u) {
          block = (void*)realBlock;
        }
        else {
          _invoke_watson(null, null, null, 0u, 0u);
        }
      }
      delete(block, count);
    }
    *(int*)((nint)value + 16) = 0;
    *(int*)((nint)value + 20) = 15;
    *(sbyte*)value = 0;
  }

  internal static unsafe std.jg* ForwardAllocator(std.jg* _Arg) {
    return _Arg;
  }

  internal static unsafe void ReleaseBuffer(std.np._Bxty* buffer) {
  }

  internal static unsafe void DestroyStringValue(std.np* value) {
  }

  internal static unsafe void DestroyCompressedPair(std.pl* pair) {
  }

  internal static unsafe std.jg* GetAllocatorConst(std.pl* pair) {
    return (std.jg*)pair;
  }

  internal static unsafe std.jg* GetAllocatorConst(std.dt* text) {
    return (std.jg*)text;
  }

  /// <summary>
  /// Uses the same capacity test as TidyDeallocate to tell whether a separate character block
  /// exists.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool IsLargeString(std.np* value) {
    return (uint)(*(int*)((nint)value + 20)) > 15u;
  }

  internal static unsafe void* @new(uint _Size, void* _Where) {
    return _Where;
  }

  internal static unsafe sbyte** AddressOf(sbyte** _Val) {
    return _Val;
  }

  internal static unsafe void DestroyPointer(sbyte** _Obj) {
  }

  internal static unsafe void InitBuffer(std.np._Bxty* buffer) {
  }

  internal static unsafe void InitContainerBase(std._Container_base0* container) {
  }

  /// <summary>
  /// Copies one character.
  /// </summary>
  internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right) {
    *_Left = *_Right;
  }

  /// <summary>
  /// Runs asz on the processor and, only when bit 0 of flags is set, also frees its 460 bytes; the
  /// pointer is returned in both cases.
  /// </summary>
  internal static unsafe void* DeleteImageProcessor(ImageProcessor* processor, uint flags) {
    asz(processor);
    if ((flags & 1u) != 0u) {
      delete((void*)processor, 460u);
    }
    return (void*)processor;
  }

  /// <summary>
  /// Returns the left pointer when the values are equal.
  /// </summary>
  internal static unsafe int* MaxRef(int* _Left, int* _Right) {
    int* result;
    if (*_Left >= *_Right) {
      result = _Left;
    }
    else {
      result = _Right;
    }
    return result;
  }

  /// <summary>
  /// ReleaseImages skips the Mat at offset 404, which both contrast methods receive as their last
  /// argument. That Mat is passed to cds here, so it survives calls to ReleaseImages alone.
  /// </summary>
  internal static unsafe void DestroyImageProcessor(ImageProcessor* processor) {
    ReleaseImages(processor);
    cds((cv.Mat*)((nint)processor + 404));
  }

  /// <summary>
  /// Passes seven Mats to cds and clears the byte at offset 344. The percentile and offset cached
  /// at 336 and 340 are left as they were.
  /// </summary>
  internal static unsafe void ReleaseImages(ImageProcessor* processor) {
    cds((cv.Mat*)processor);
    cds((cv.Mat*)((nint)processor + 56));
    cds((cv.Mat*)((nint)processor + 112));
    cds((cv.Mat*)((nint)processor + 168));
    cds((cv.Mat*)((nint)processor + 224));
    cds((cv.Mat*)((nint)processor + 280));
    cds((cv.Mat*)((nint)processor + 348));
    *(sbyte*)((nint)processor + 344) = 0;
  }

  /// <summary>
  /// Does nothing when cdr reports true for the Mat at offset 0. Otherwise StretchContrast reads
  /// that Mat and is given the one at offset 404.
  /// </summary>
  internal static unsafe void ApplyStretchContrast(ImageProcessor* processor, int percentile, int center) {
    if (!cdr((cv.Mat*)processor)) {
      StretchContrast((cv.Mat*)processor, (cv.Mat*)((nint)processor + 404), percentile, center);
    }
  }

  /// <summary>
  /// If cdr reports true for the Mat at offset 56 or offset 0, nothing happens. The mask at 112 is
  /// recomputed from the Mat at 56 when updateMask is set or when cdr reports true for the mask
  /// itself.
  /// </summary>
  internal static unsafe void ApplyDynamicContrast(ImageProcessor* processor, int percentile, int offset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool updateMask) {
    if (!cdr((cv.Mat*)((nint)processor + 56)) && !cdr((cv.Mat*)processor)) {
      // The table at 280 is rebuilt when cdr reports true for it or when either setting differs
      // from the copies at 336 and 340. The copies are updated first, so repeating the same
      // settings on the next call skips the rebuild.
      if (cdr((cv.Mat*)((nint)processor + 280)) || *(int*)((nint)processor + 336) != percentile || *(int*)((nint)processor + 340) != offset) {
        *(int*)((nint)processor + 336) = percentile;
        *(int*)((nint)processor + 340) = offset;
        BuildDynamicConstrastLut((cv.Mat*)((nint)processor + 280), percentile, offset);
      }
      if (updateMask || cdr((cv.Mat*)((nint)processor + 112))) {
        UpdateDynamicContrastMask((cv.Mat*)((nint)processor + 56), (cv.Mat*)((nint)processor + 112));
      }
      // Runs only after the table and mask may have been refreshed, combining the Mat at 0 with
      // both and passing the Mat at 404 as the last argument.
      DynamicStretchContrast((cv.Mat*)processor, (cv.Mat*)((nint)processor + 280), (cv.Mat*)((nint)processor + 112), (cv.Mat*)((nint)processor + 404));
    }
  }

  /// <summary>
  /// Scales all four components by alpha, so {10, 20, 30, 0} with alpha 0.5 gives {5, 10, 15, 0}.
  /// Every product is taken before anything is written, so source and result may be the same
  /// scalar.
  /// </summary>
  internal static unsafe cv.bw* MultiplyScalar(cv.bw* result, cv.bw* source, double alpha) {
    double* sourceValues = (double*)source;
    double first = sourceValues[0] * alpha;
    double second = sourceValues[1] * alpha;
    double third = sourceValues[2] * alpha;
    double fourth = sourceValues[3] * alpha;
    double* values = (double*)result;
    for (int index = 0; index < 4; index++) {
      values[index] = 0d;
    }
    values[0] = first;
    values[1] = second;
    values[2] = third;
    values[3] = fourth;
    return result;
  }

  /// <summary>
  /// Copies four doubles.
  /// </summary>
  internal static unsafe cv.bw* CopyScalar(cv.bw* target, cv.bw* s) {
    *(double*)target = *(double*)s;
    *(double*)((nint)target + 8) = *(double*)((nint)s + 8);
    *(double*)((nint)target + 16) = *(double*)((nint)s + 16);
    *(double*)((nint)target + 24) = *(double*)((nint)s + 24);
    return target;
  }

  internal static unsafe cv.bw* CloneScalar(cv.bw* target, cv.bw* s) {
    *(double*)target = *(double*)s;
    *(double*)((nint)target + 8) = *(double*)((nint)s + 8);
    *(double*)((nint)target + 16) = *(double*)((nint)s + 16);
    *(double*)((nint)target + 24) = *(double*)((nint)s + 24);
    return target;
  }

  internal static unsafe double* ForwardValue(double* _Arg) {
    return _Arg;
  }

  internal static unsafe void* @new(uint size, void* _Where, e.__clr_placement_new_t tag)
  {
    return _Where;
  }

  /// <summary>
  /// Leaves all four doubles at zero.
  /// </summary>
  internal static unsafe cv.bw* InitScalar(cv.bw* scalar) {
    double* values = (double*)scalar;
    for (int index = 0; index < 4; index++) {
      values[index] = 0d;
    }
    values[3] = 0d;
    values[2] = 0d;
    values[1] = 0d;
    values[0] = 0d;
    return scalar;
  }

  /// <summary>
  /// Puts the width in the first int and the height in the second.
  /// </summary>
  internal static unsafe cv.bk* InitSize(cv.bk* size, int _width, int _height) {
    *(int*)size = _width;
    *(int*)((nint)size + 4) = _height;
    return size;
  }

  internal static unsafe cv.bz* InitPoint(cv.bz* point, int _x, int _y) {
    *(int*)point = _x;
    *(int*)((nint)point + 4) = _y;
    return point;
  }

  /// <summary>
  /// Makes the same two calls as ConfigureOpenCV, passing LOG_LEVEL_WARNING to cdw. It returns the
  /// helper with its memory untouched.
  /// </summary>
  internal static unsafe aa.OpenCVHelper* InitOpenCVHelper(aa.OpenCVHelper* helper) {
    cdw(cv.utils.logging.LogLevel.LOG_LEVEL_WARNING);
    cdi(0);
    return helper;
  }

  /// <summary>
  /// Same two calls as InitOpenCVHelper, without a helper object.
  /// </summary>
  internal static void ConfigureOpenCV() {
    cdw(cv.utils.logging.LogLevel.LOG_LEVEL_WARNING);
    cdi(0);
  }

  /// <summary>
  /// Three-level step: below edge0 gives 0, edge0 through edge1 inclusive gives 127, and above
  /// edge1 gives 255. With edges 50 and 100, the inputs 49, 50 and 101 give 0, 127 and 255.
  /// </summary>
  internal static int StepThreshold(int edge0, int edge1, int x) {
    if (x < edge0) {
      return 0;
    }
    int result;
    if (x <= edge1) {
      result = 127;
    }
    else {
      result = 255;
    }
    return result;
  }

  /// <summary>
  /// Fills a 256 by 256 byte table in which row r holds a 63-value ramp for input r. The ramp is
  /// centred on r + offset, saturated to 0..255 and then clamped to 31..224 so it fits in 0..255.
  /// Column c maps to 0 up to the low edge, then to (c - low) * 255 / 62, capped at 255.
  /// </summary>
  internal static unsafe void BuildDynamicConstrastLut(cv.Mat* lut, int percentile, int offset) {
    int width = 63;
    cdt(lut, 256, 256, 0);
    for (int row = 0; row < *(int*)((nint)lut + 8); row++) {
      // Each row pointer is the data pointer at offset 16 plus the row number times the step at
      // offset 48.
      byte* line = (byte*)(*(int*)((nint)lut + 48) * row + *(int*)((nint)lut + 16));
      // For row 100 and offset 0, the centre is 100, low is 69 and high is 131. Column 69 gives 0,
      // column 100 gives 31 * 255 / 62 = 127, and column 131 and above give 255.
      int center = SaturateToByte(row + offset);
      // Near the ends the centre is pinned: with offset 0, row 10 uses centre 31 (low 0) and row
      // 250 uses centre 224 (high 255).
      if (center < width / 2) {
        center = width / 2;
      }
      if (center > 255 - width / 2) {
        center = 255 - width / 2;
      }
      int low = center - width / 2;
      int high = width / 2 + center;
      for (int column = 0; column < *(int*)((nint)lut + 12); column++) {
        int distance = column - low;
        if (distance <= 0) {
          line[column] = 0;
        }
        else {
          distance = distance * 255 / (high - low);
          line[column] = (byte)(distance <= 255 ? distance : 255);
        }
      }
    }
  }

  /// <summary>
  /// Lowers each channel by how far the matching colour component is below 255, saturating at 0. A
  /// colour of {255, 128, 0} leaves channel 0 alone, lowers channel 1 by 127 and sets channel 2 to
  /// 0 for any input. dst gets img's rows, columns and type, and each row is walked as columns
  /// times three bytes, so img is expected to hold three 8-bit channels.
  /// </summary>
  internal static unsafe void Tint(cv.Mat* img, cv.bw* color, cv.Mat* dst) {
    double* components = (double*)color;
    // The (int) casts truncate, so a component of 127.9 gives a shift of 127.
    int firstShift = (int)(255d - components[0]);
    int secondShift = (int)(255d - components[1]);
    int thirdShift = (int)(255d - components[2]);
    cdt(dst, *(int*)((nint)img + 8), *(int*)((nint)img + 12), *(int*)img & 4095);
    for (int row = 0; row < *(int*)((nint)dst + 8); row++) {
      byte* source = (byte*)(*(int*)((nint)img + 48) * row + *(int*)((nint)img + 16));
      byte* target = (byte*)(*(int*)((nint)dst + 48) * row + *(int*)((nint)dst + 16));
      for (int index = 0; index < *(int*)((nint)img + 12) * 3; index += 3) {
        target[index] = SaturateToByte(source[index] - firstShift);
        target[index + 1] = SaturateToByte(source[index + 1] - secondShift);
        target[index + 2] = SaturateToByte(source[index + 2] - thirdShift);
      }
    }
  }

  /// <summary>
  /// Returns the midpoint of the lowest and highest values in a ksize by ksize window centred on
  /// (x, y); with ksize 5 the window runs from x - 2 to x + 2. A window whose values span 40 to 200
  /// gives (200 - 40) / 2 + 40 = 120. The window is read without clamping, so it must lie inside
  /// src.
  /// </summary>
  internal static unsafe byte LocalMidrange(cv.Mat* src, int y, int x, int ksize) {
    int radius = ksize / 2;
    int minimum = 255;
    int maximum = 0;
    int lastRow = radius + y;
    int lastColumn = radius + x;
    for (int row = y - radius; row <= lastRow; row++) {
      byte* line = (byte*)(*(int*)((nint)src + 48) * row + *(int*)((nint)src + 16));
      for (int column = x - radius; column <= lastColumn; column++) {
        if (line[column] < minimum) {
          minimum = line[column];
        }
        if (line[column] > maximum) {
          maximum = line[column];
        }
      }
    }
    return (byte)((maximum - minimum) / 2 + minimum);
  }

  /// <summary>
  /// Averages only the nonzero values in the same window shape as LocalMidrange, using integer
  /// division, so 0, 0, 10, 20, 31 gives 61 / 3 = 20. A window of all zeros returns 0 instead of
  /// dividing by zero.
  /// </summary>
  internal static unsafe byte LocalNonZeroMean(cv.Mat* src, int y, int x, int ksize) {
    int radius = ksize / 2;
    int sum = 0;
    int count = 0;
    int lastRow = radius + y;
    int lastColumn = radius + x;
    for (int row = y - radius; row <= lastRow; row++) {
      byte* line = (byte*)(*(int*)((nint)src + 48) * row + *(int*)((nint)src + 16));
      for (int column = x - radius; column <= lastColumn; column++) {
        byte value = line[column];
        if (value != 0) {
          sum = value + sum;
          count = count + 1;
        }
      }
    }
    int mean;
    if (count == 0) {
      mean = 0;
    }
    else {
      mean = sum / count;
    }
    return (byte)mean;
  }

  /// <summary>
  /// Sets the first component to v0 and the other three to zero.
  /// </summary>
  internal static unsafe cv.bw* InitScalar(cv.bw* scalar, double v0) {
    double* values = (double*)scalar;
    for (int index = 0; index < 4; index++) {
      values[index] = 0d;
    }
    values[0] = v0;
    values[3] = 0d;
    values[2] = 0d;
    values[1] = 0d;
    return scalar;
  }

  /// <summary>
  /// Cuts the value toward zero and adds one only if a positive fraction was lost. So 2.3 gives 3,
  /// -2.3 gives -2 and 4.0 stays 4.
  /// </summary>
  internal static int CeilToInt(float value) {
    var truncated = (int)(double)value;
    int increment;
    if ((double)(float)truncated < (double)value) {
      increment = 1;
    }
    else {
      increment = 0;
    }
    return increment + truncated;
  }

  /// <summary>
  /// A single unsigned comparison accepts 0..255, because a negative v becomes a huge unsigned
  /// number and falls through to the v &lt;= 0 branch. So -5 gives 0, 128 stays 128 and 300 gives
  /// 255.
  /// </summary>
  internal static byte SaturateToByte(int v) {
    int result;
    if ((uint)v <= 255u) {
      result = v;
    }
    else if (v <= 0) {
      result = 0;
    }
    else {
      result = 255;
    }
    return (byte)result;
  }

  /// <summary>
  /// Groups the error codes that mean the path, or part of it, does not exist. RefreshFileStatus
  /// relies on this to choose between not_found and none.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool __std_is_file_not_found(__std_win_error _Error) {
    switch (_Error) {
      case __std_win_error._File_not_found:
      case __std_win_error._Path_not_found:
      case __std_win_error._Error_bad_netpath:
      case __std_win_error._Error_netname_deleted:
      case __std_win_error._Invalid_name:
      case __std_win_error._Error_bad_pathname:
      case __std_win_error._Directory_name_is_invalid:
        return true;
      default:
        return false;
    }
  }

  /// <summary>
  /// Bitwise AND of two attribute masks.
  /// </summary>
  internal static __std_fs_file_attr MaskAttributes(__std_fs_file_attr _Left, __std_fs_file_attr _Right) {
    return _Left & _Right;
  }

  /// <summary>
  /// Reinterprets the path as its native string with no offset.
  /// </summary>
  internal static unsafe std.py* GetNativeString(std.filesystem.path* path) {
    return (std.py*)path;
  }

  internal static unsafe std.filesystem.path* InitPath(std.filesystem.path* path) {
    bcv((std.py*)path);
    return path;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.qk* Assign(std.qk* target, std.qk* source) {
    *(int*)target = *(int*)source;
    *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
    return target;
  }

  internal static unsafe std.filesystem.path* CopyPath(std.filesystem.path* target, std.filesystem.path* source) {
    chi((std.py*)target, (std.py*)source);
    return target;
  }

  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.filesystem.path* Assign(std.filesystem.path* target, std.filesystem.path* source) {
    bcv((std.py*)target, (std.py*)source);
    return target;
  }

  /// <summary>
  /// The file type is the first int of a file_status and the permissions are the second, as
  /// SetPermissions, GetFileType and Assign also assume.
  /// </summary>
  internal static unsafe void SetFileType(std.filesystem.file_status* status, std.filesystem.file_type _Ft) {
    *(int*)status = (int)_Ft;
  }

  internal static unsafe void SetPermissions(std.filesystem.file_status* status, std.filesystem.perms _Perms) {
    *(int*)((nint)status + 4) = (int)_Perms;
  }

  internal static unsafe std.filesystem.file_type GetFileType(std.filesystem.file_status* status) {
    return (std.filesystem.file_type)(*(int*)status);
  }

  /// <summary>
  /// On success, the permissions come from the read-only attribute. A reparse point with one of two
  /// recognised tags becomes symlink or junction and returns before the directory bit is checked;
  /// any other entry becomes directory or regular. On failure, the permissions are unknown and the
  /// type is not_found for errors that __std_is_file_not_found accepts, none otherwise.
  /// </summary>
  internal static unsafe void RefreshFileStatus(std.filesystem.file_status* status, __std_win_error _Error, __std_fs_stats* _Stats) {
    if (_Error == __std_win_error._Success) {
      // The attributes are the 32-bit word at offset 16 of the stats. The reparse tag at offset 20
      // is read only when the reparse-point bit is set.
      __std_fs_file_attr attributes = (__std_fs_file_attr)(uint)(*(int*)((nint)_Stats + 16));
      if ((attributes & __std_fs_file_attr._Readonly) != 0) {
        *(int*)((nint)status + 4) = 365;
      }
      else {
        *(int*)((nint)status + 4) = (int)std.filesystem.perms.all;
      }
      if ((attributes & __std_fs_file_attr._Reparse_point) != 0) {
        int reparseTag = *(int*)((nint)_Stats + 20);
        if (reparseTag == -1610612724) {
          *(int*)status = (int)std.filesystem.file_type.symlink;
          return;
        }
        if (reparseTag == -1610612733) {
          *(int*)status = (int)std.filesystem.file_type.junction;
          return;
        }
      }
      if ((attributes & __std_fs_file_attr._Directory) != 0) {
        *(int*)status = (int)std.filesystem.file_type.directory;
      }
      else {
        *(int*)status = (int)std.filesystem.file_type.regular;
      }
    }
    else {
      *(int*)((nint)status + 4) = (int)std.filesystem.perms.unknown;
      if (__std_is_file_not_found(_Error)) {
        *(int*)status = (int)std.filesystem.file_type.not_found;
      }
      else {
        *(int*)status = (int)std.filesystem.file_type.none;
      }
    }
  }

  /// <summary>
  /// Type 0 with unknown permissions, the same starting state InitFileStatus gives.
  /// </summary>
  internal static unsafe std.filesystem._File_status_and_error* InitStatusAndError(std.filesystem._File_status_and_error* result) {
    *(int*)result = 0;
    *(int*)((nint)result + 4) = (int)std.filesystem.perms.unknown;
    return result;
  }

  internal static unsafe std.filesystem.file_status* InitFileStatus(std.filesystem.file_status* status) {
    *(int*)status = 0;
    *(int*)((nint)status + 4) = (int)std.filesystem.perms.unknown;
    return status;
  }

  /// <summary>
  /// Copies both the type word and the permission word.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  internal static unsafe std.filesystem.file_status* Assign(std.filesystem.file_status* target, std.filesystem.file_status* source) {
    *(int*)target = *(int*)source;
    *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
    return target;
  }
}
