/*
 * Reads and writes the raw 32-bit layouts of containers, iterators, strings, locks and a wide file
 * buffer through fixed byte offsets. The vector-like structures keep three pointers at offsets 0,
 * 4 and 8: first element, end of the used elements, and end of storage. Size and capacity are
 * therefore byte differences divided by the element size, which is 40 bytes for SymbolInfo and 4
 * bytes for int. Iterators are a single pointer word that the begin and end helpers fill in, and
 * other helpers advance and compare them. Appending goes through ReserveSymbolInfoVector and
 * CopyConstructSymbolInfo, and teardown goes through TidySymbolInfoVector. The wide file buffer
 * helpers all share the fields at offsets 60 to 84.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Puts the vector in the empty state by zeroing its first, last and end-of-storage words. No
    /// storage is allocated, and the same pointer is returned so calls can be chained.
    /// </summary>
    internal static unsafe std.SymbolInfoVector* InitializeSymbolInfoVector(std.SymbolInfoVector* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Destruction is delegated entirely to TidySymbolInfoVector, which destroys every element,
    /// frees the storage and leaves the three words zeroed.
    /// </summary>
    internal static unsafe void DestroySymbolInfoVector(std.SymbolInfoVector* a)
    {
        TidySymbolInfoVector(a);
    }

    /// <summary>
    /// Copies the first-element pointer at offset 0 into the caller's iterator and returns that
    /// same iterator. For an empty vector this equals the end iterator.
    /// </summary>
    internal static unsafe std.hn* GetSymbolInfoVectorBegin(std.SymbolInfoVector* a, std.hn* f)
    {
        *(int*)f = *(int*)a;
        return f;
    }

    internal static unsafe std.ex* GetSymbolInfoVectorBegin(std.SymbolInfoVector* a, std.ex* f)
    {
        *(int*)f = *(int*)a;
        return f;
    }

    /// <summary>
    /// Copies the last pointer at offset 4, one past the final used element, into the caller's
    /// iterator. Comparing it with the begin iterator tells whether a loop is done.
    /// </summary>
    internal static unsafe std.hn* GetSymbolInfoVectorEnd(std.SymbolInfoVector* a, std.hn* f)
    {
        *(int*)f = *(int*)((nint)a + 4);
        return f;
    }

    internal static unsafe std.ex* GetSymbolInfoVectorEnd(std.SymbolInfoVector* a, std.ex* f)
    {
        *(int*)f = *(int*)((nint)a + 4);
        return f;
    }

    /// <summary>
    /// Size is the used byte span divided by the 40-byte element size. For example, begin 1000 and
    /// last 1120 give 120 / 40 = 3 elements.
    /// </summary>
    internal static unsafe uint GetSymbolInfoVectorSize(std.SymbolInfoVector* a)
    {
        return (uint)((*(int*)((nint)a + 4) - *(int*)a) / 40);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSymbolInfoVectorEmpty(std.SymbolInfoVector* a)
    {
        // The vector is empty exactly when the first and last words are equal, which includes the
        // all-zero state left by initialization or tidy.
        return (*(int*)a == *(int*)((nint)a + 4) ? 1 : 0) != 0;
    }

    internal static unsafe ascii_export_helper.SymbolInfo* cmk(std.SymbolInfoVector* a)
    {
        // Returns the raw first-element pointer, which is null when no storage has been allocated.
        return (ascii_export_helper.SymbolInfo*)(*(int*)a);
    }

    internal static unsafe void PushBackSymbolInfo(std.SymbolInfoVector* a, ascii_export_helper.SymbolInfo* _Val)
    {
        // The test checks whether _Val points inside the used range [first, last). That matters
        // because reserving can move the storage and leave an interior pointer dangling.
        if ((nuint)(nint)_Val >= (uint)(*(int*)((nint)a + 4)) || (nuint)(nint)_Val < (uint)(*(int*)a))
        {
            // If last has reached end of storage, there is no room for one more element, so
            // capacity is grown first.
            if (*(int*)((nint)a + 4) == *(int*)((nint)a + 8))
            {
                ReserveSymbolInfoVector(a, 1u);
            }

            // The new element is copy-constructed in place at the current last pointer, and last
            // then advances by one 40-byte element.
            ascii_export_helper.SymbolInfo* ptr2 = (ascii_export_helper.SymbolInfo*)(*(int*)((nint)a + 4));
            try
            {
                if (ptr2 != null)
                {
                    CopyConstructSymbolInfo(ptr2, _Val);
                }
            }
            catch
            {
                delete((void*)ptr2, (void*)ptr2);
                throw;
            }

            *(int*)((nint)a + 4) += (sbyte)40;
        }
        else
        {
            // _Val lies inside the vector, so its element index is saved before a possible
            // reallocation. For example, first 1000 and _Val 1080 give index 2. If storage then
            // moves to 5000, the source is recomputed as 5000 + 2 * 40 = 5080.
            nint num = ((nint)_Val - *(int*)a) / 40;
            if (*(int*)((nint)a + 4) == *(int*)((nint)a + 8))
            {
                ReserveSymbolInfoVector(a, 1u);
            }

            ascii_export_helper.SymbolInfo* ptr = (ascii_export_helper.SymbolInfo*)(num * 40 + *(int*)a);
            ascii_export_helper.SymbolInfo* ptr2 = (ascii_export_helper.SymbolInfo*)(*(int*)((nint)a + 4));
            try
            {
                if (ptr2 != null)
                {
                    CopyConstructSymbolInfo(ptr2, ptr);
                }
            }
            catch
            {
                delete((void*)ptr2, (void*)ptr2);
                throw;
            }

            *(int*)((nint)a + 4) += (sbyte)40;
        }
    }

    /// <summary>
    /// Forwards to LookupLoadRequest with false as the last argument. That flag is the only
    /// difference from TakeLoadRequest.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool FindLoadRequest(ts.gh* a, int* Key, boost.gl* Result)
    {
        return LookupLoadRequest(a, Key, Result, false);
    }

    /// <summary>
    /// Same lookup as FindLoadRequest, but passes true as the final flag.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TakeLoadRequest(ts.gh* a, int* Key, boost.gl* Result)
    {
        return LookupLoadRequest(a, Key, Result, true);
    }

    /// <summary>
    /// A null output pointer gets a negative (failure) code back. Otherwise the function writes 1
    /// to *pctinfo and returns 0.
    /// </summary>
    internal static unsafe int cmv(ATL.gf* a, uint* pctinfo)
    {
        if (pctinfo == null)
        {
            return -2147467261;
        }

        *(int*)pctinfo = 1;
        return 0;
    }

    /// <summary>
    /// Zeroes the single pointer word and returns the same object.
    /// </summary>
    internal static unsafe ATL.ge* cmz(ATL.ge* a)
    {
        *(int*)a = 0;
        return a;
    }

    internal static unsafe ATL.hq* cnb(ATL.hp* a)
    {
        return (ATL.hq*)(*(int*)a);
    }

    internal static unsafe ATL.hq** cnc(ATL.hp* a)
    {
        return (ATL.hq**)a;
    }

    internal static unsafe ATL.hs* cnd(ATL.hp* a)
    {
        return (ATL.hs*)(*(int*)a);
    }

    /// <summary>
    /// InterlockedIncrement atomically raises the counter at offset 4 and returns the new value, so
    /// concurrent callers each see a distinct result.
    /// </summary>
    internal static unsafe uint cnf(ATL.hq* a)
    {
        return (uint)InterlockedIncrement((int*)((nint)a + 4));
    }

    internal static unsafe boost.io* cni(boost.io* a)
    {
        return a;
    }

    internal static unsafe boost.ip* cnj(boost.ip* a)
    {
        return a;
    }

    internal static unsafe boost.iq* cnk(boost.iq* a)
    {
        return a;
    }

    internal static unsafe boost.ir* cnl(boost.ir* a)
    {
        return a;
    }

    internal static unsafe boost.it* cnm(boost.it* a)
    {
        return a;
    }

    internal static unsafe boost.iu* cnn(boost.iu* a)
    {
        return a;
    }

    internal static unsafe boost.iv* cno(boost.iv* a)
    {
        return a;
    }

    internal static unsafe boost.iw* cnp(boost.iw* a)
    {
        return a;
    }

    internal static unsafe boost.ix* cnq(boost.ix* a)
    {
        return a;
    }

    /// <summary>
    /// Writes _First2 into *_Mid2 and returns 0. Callers therefore see that no input was consumed
    /// past the start.
    /// </summary>
    internal static unsafe int cnv(std.iy* a, int* __unnamed000, sbyte* _First2, sbyte* __unnamed002, sbyte** _Mid2)
    {
        *(int*)_Mid2 = (int)_First2;
        return 0;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cnx(std.iy* a)
    {
        return false;
    }

    internal static unsafe int cny(std.iy* a)
    {
        return 6;
    }

    internal static unsafe int cnz(std.iy* a)
    {
        return 0;
    }

    /// <summary>
    /// Stores the section pointer first, so the destructor knows whether to leave. The native
    /// critical section lives 4 bytes into the object.
    /// </summary>
    internal static unsafe ts.iz* InitializeCriticalSectionLock(ts.iz* a, ts.CCriticalSection* pObj)
    {
        *(int*)a = (int)pObj;
        // A null object is allowed: nothing is entered, and the stored zero makes
        // DestroyCriticalSectionLock skip the leave.
        if (pObj != null)
        {
            EnterCriticalSection((_RTL_CRITICAL_SECTION*)((nint)pObj + 4));
        }

        return a;
    }

    /// <summary>
    /// Must be paired with InitializeCriticalSectionLock on the same object. The section is left
    /// only when a non-null object was stored there.
    /// </summary>
    internal static unsafe void DestroyCriticalSectionLock(ts.iz* a)
    {
        uint section = (uint)(*(int*)a);
        if (section != 0)
        {
            LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(section + 4u));
        }
    }

    internal static unsafe ascii_export_helper.SymbolInfo* coc(std.ex* a)
    {
        return (ascii_export_helper.SymbolInfo*)(*(int*)a);
    }

    internal static unsafe ascii_export_helper.SymbolInfo* cod(std.ex* a)
    {
        return (ascii_export_helper.SymbolInfo*)(*(int*)a);
    }

    /// <summary>
    /// Advances the iterator by one 40-byte SymbolInfo element. No bounds check is made.
    /// </summary>
    internal static unsafe std.ex* coe(std.ex* a)
    {
        *(int*)a += (sbyte)40;
        return a;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cof(std.ex* a, std.ex* _Right)
    {
        // Returns true when the two iterators hold different pointers, which is the usual
        // condition for continuing a loop.
        return ((*(int*)a == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    internal static unsafe std.ja* cog(std.gk* a, std.ja* f)
    {
        *(int*)f = *(int*)a;
        return f;
    }

    internal static unsafe std.ja* coh(std.gk* a, std.ja* f)
    {
        *(int*)f = *(int*)((nint)a + 4);
        return f;
    }

    internal static unsafe resolution_field* coi(std.ja* a)
    {
        return (resolution_field*)(*(int*)a);
    }

    /// <summary>
    /// Advances by 8 bytes, the size of one resolution_field step in this layout.
    /// </summary>
    internal static unsafe std.ja* coj(std.ja* a)
    {
        *(int*)a += 8;
        return a;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cok(std.ja* a, std.ja* _Right)
    {
        return ((*(int*)a == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Zeroes both words of the shared-pointer object, giving an empty pointer with no control
    /// block.
    /// </summary>
    internal static unsafe boost.gl* cih(boost.gl* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe ascii_export_helper.LoadRequestInfo* col(boost.gl* a)
    {
        return (ascii_export_helper.LoadRequestInfo*)(*(int*)a);
    }

    internal static unsafe ascii_export_helper.LoadRequestInfo* com(boost.gl* a)
    {
        return (ascii_export_helper.LoadRequestInfo*)(*(int*)a);
    }

    /// <summary>
    /// Deque iterators advance by incrementing the logical offset at 8. The container word at 0 is
    /// left unchanged.
    /// </summary>
    internal static unsafe std.gs* coo(std.gs* a)
    {
        *(int*)((nint)a + 8) += 1;
        return a;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cop(std.gs* a, std.gs* _Right)
    {
        // Only the offsets at 8 are compared, not the container words at 0.
        return ((*(int*)((nint)a + 8) == *(int*)((nint)_Right + 8) ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    internal static unsafe void cou(std.jj* a)
    {
        DestroyLoadRequestSharedPtr((boost.gl*)((nint)a + 4));
    }

    /// <summary>
    /// The byte at offset 24 of the critical-section object records whether it was initialized. It
    /// is cleared before DeleteCriticalSection, so a second call on the same object does nothing.
    /// </summary>
    internal static unsafe void cow(ascii_export_helper.CtsStorageListener* a)
    {
        ATL.pc* l = (ATL.pc*)((nint)a + 4);
        ATL.CComAutoDeleteCriticalSection* ptr = (ATL.CComAutoDeleteCriticalSection*)((nint)l + 4);
        ATL.CComAutoDeleteCriticalSection* ptr2 = (ATL.CComAutoDeleteCriticalSection*)((nint)ptr + 24);
        if (*(byte*)ptr2 != 0)
        {
            *(sbyte*)ptr2 = 0;
            DeleteCriticalSection((_RTL_CRITICAL_SECTION*)ptr);
        }
    }

    internal static unsafe void coy(std.jk* a)
    {
        DestroyLoadRequestSharedPtr((boost.gl*)((nint)a + 4));
    }

    /// <summary>
    /// Measures the null-terminated wide string by scanning to its terminating zero char, then
    /// assigns it with that explicit count. A null source gives a count of 0. For example, "ab"
    /// ends 4 bytes after the start, so 4 &gt;&gt; 1 = 2 chars.
    /// </summary>
    internal static unsafe ATL.CSimpleStringT* CStringAssign(ATL.CSimpleStringT* a, char* pszSrc)
    {
        int ccnt;
        if (pszSrc == null)
        {
            ccnt = 0;
        }
        else
        {
            char* ptr = pszSrc;
            if (*(short*)pszSrc != 0)
            {
                do
                {
                    ptr++;
                }
                while (*(short*)ptr != 0);
            }

            ccnt = (int)((nint)ptr - (nint)pszSrc >> 1);
        }

        CStringSetString(a, pszSrc, ccnt);
        return a;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CStringCheckImplicitLoad(ATL.CStringT* a, void* pv)
    {
        bool result = false;
        // A non-null value whose upper 16 bits are all zero is treated as a string resource ID
        // rather than a text pointer. For example, 0x0065 becomes uIndex 101.
        if (pv != null && ((nint)pv & -65536) == 0)
        {
            uint uIndex = (ushort)(nint)pv;
            HINSTANCE__* pszLib = AtlFindStringResourceInstance(uIndex, 0);
            // The string is loaded only if a module holding that ID is found. The result is still
            // true otherwise, so the caller does not read pv as text.
            if (pszLib != null)
            {
                CStringLoadString(a, pszLib, uIndex);
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Before copying _Right, sets the capacity word at 20 to 15, the length at 16 to 0, and a
    /// terminating zero in the inline buffer. This makes the target a valid empty small string.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ga* cpc(std.ga* a, std.ga* _Right)
    {
        *(int*)((nint)a + 20) = 15;
        *(int*)((nint)a + 16) = 0;
        *(sbyte*)a = (sbyte)0;
        AssignNarrowString(a, _Right, 0u, uint.MaxValue);
        return a;
    }

    /// <summary>
    /// Same empty small-string setup as the copy overload, then assigns exactly _Count chars from
    /// _Ptr.
    /// </summary>
    internal static unsafe std.ga* cpc(std.ga* a, sbyte* _Ptr, uint _Count)
    {
        *(int*)((nint)a + 20) = 15;
        *(int*)((nint)a + 16) = 0;
        *(sbyte*)a = (sbyte)0;
        AssignNarrowString(a, _Ptr, _Count);
        return a;
    }

    internal static unsafe sbyte* cpd(std.jr* a)
    {
        return (sbyte*)(*(int*)a);
    }

    internal static unsafe sbyte* cpe(std.bh* a)
    {
        return (sbyte*)(*(int*)a);
    }

    internal static unsafe void cph(std.gx* a)
    {
        // Bit 0 of the mode word at offset 64 marks a buffer this object allocated. Only then is
        // the block at eback freed.
        if ((*(int*)((nint)a + 64) & 1) != 0)
        {
            if (NarrowStreambufPptr((std.jl*)a) != null)
            {
                NarrowStreambufEpptr((std.jl*)a);
            }
            else
            {
                NarrowStreambufEgptr((std.jl*)a);
            }

            NarrowStreambufEback((std.jl*)a);
            delete((void*)NarrowStreambufEback((std.jl*)a));
        }
        // Get and put areas are cleared and the state at 60 and flag bit 0 are reset regardless,
        // so a second call frees nothing.
        NarrowStreambufSetg((std.jl*)a, null, null, null);
        NarrowStreambufSetp((std.jl*)a, null, null);
        *(int*)((nint)a + 60) = 0;
        *(int*)((nint)a + 64) &= -2;
    }

    internal static unsafe void cpi(std.gz* a)
    {
        // Storage is released only if allocated. The three pointer words are then zeroed, so the
        // vector is left empty either way.
        if (*(int*)a != 0)
        {
            ContainerBaseOrphanAll((std._Container_base0*)a);
            delete((void*)(*(int*)a));
        }

        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
    }

    internal static unsafe void cpj(std.js* a)
    {
    }

    /// <summary>
    /// Capacity in ints is the byte span to end of storage shifted right by 2. For example, 40
    /// bytes gives 10.
    /// </summary>
    internal static unsafe uint GetIntVectorCapacity(std.ha* a)
    {
        return (uint)(*(int*)((nint)a + 8) - *(int*)a >> 2);
    }

    internal static unsafe uint GetIntVectorMaxSize(std.ha* a)
    {
        return 1073741823u;
    }

    internal static unsafe void cpm(std.ha* a, int* _First, int* _Last)
    {
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cpn(std.ha* a, int* _Ptr)
    {
        int num;
        // Pointer lies in the used range when first <= _Ptr < last. An empty vector never contains
        // any pointer.
        if (!((nuint)(nint)_Ptr >= (uint)(*(int*)((nint)a + 4))) && !((nuint)(nint)_Ptr < (uint)(*(int*)a)))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }

        return (byte)num != 0;
    }

    internal static unsafe void cpp(std.ha* a)
    {
        if (*(int*)a != 0)
        {
            ContainerBaseOrphanAll((std._Container_base0*)a);
            delete((void*)(*(int*)a));
        }

        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
    }

    internal static unsafe void cpr(std.ha* a, int* f, int* h)
    {
    }

    /// <summary>
    /// Zeroes first, last and end of storage. The allocator argument is not read.
    /// </summary>
    internal static unsafe std.jt* cps(std.jt* a, std.jb* _Al)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe void cpt(std.jt* a)
    {
    }

    internal static unsafe std.jb* cpu(std.jb* a)
    {
        return a;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.jb* cpu(std.jb* a, std.jb* f)
    {
        return a;
    }

    /// <summary>
    /// The element count argument is ignored, and the block is released with a plain delete.
    /// </summary>
    internal static unsafe void cpv(std.jb* a, int* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe int* cpw(std.jb* a, uint _Count)
    {
        return cxn(_Count, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cpy(hd* a, int @null)
    {
        // A nonzero argument raises a COM error through _com_issue_error instead of returning.
        // Otherwise the result is true when the held pointer is null.
        if (@null != 0)
        {
            _com_issue_error(-2147467261);
        }

        return (*(int*)a == 0 ? 1 : 0) != 0;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsWideFileBufferOpen(std.WideFileBuffer* a)
    {
        int num;
        // The buffer counts as open when the FILE pointer at offset 84 is nonzero.
        if (*(int*)((nint)a + 84) == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }

        return (byte)num != 0;
    }

    /// <summary>
    /// Returns a on success and null if no file was open, the pending write could not be finished,
    /// or fclose failed. Both steps are tried even if the first fails.
    /// </summary>
    internal static unsafe std.WideFileBuffer* quarevia(std.WideFileBuffer* a)
    {
        std.WideFileBuffer* result = a;
        if (*(int*)((nint)a + 84) == 0)
        {
            result = null;
        }
        else
        {
            if (!EndWideFileBufferWrite(a))
            {
                result = null;
            }

            if (fclose((_iobuf*)(*(int*)((nint)a + 84))) != 0)
            {
                result = null;
            }
        }

        *(sbyte*)((nint)a + 80) = (sbyte)0;
        *(sbyte*)((nint)a + 74) = (sbyte)0;
        WideStreambufInit((std.hf*)a);
        *(int*)((nint)a + 84) = 0;
        *(int*)((nint)a + 76) = bcp;
        *(int*)((nint)a + 68) = 0;
        return result;
    }

    internal static unsafe void InitializeWideFileBuffer(std.WideFileBuffer* a, _iobuf* _File, std.WideFileBuffer._Initfl _Which)
    {
        int num;
        // The byte at 80 records whether the buffer was initialized for an opened file. quarevia
        // clears it again on close.
        if (_Which == std.WideFileBuffer._Initfl._Openfl)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }

        *(sbyte*)((nint)a + 80) = (sbyte)num;
        *(sbyte*)((nint)a + 74) = (sbyte)0;
        WideStreambufInit((std.hf*)a);
        *(int*)((nint)a + 84) = (int)_File;
        *(int*)((nint)a + 76) = bcp;
        *(int*)((nint)a + 68) = 0;
    }

    internal static unsafe void SetWideFileBufferConverter(std.WideFileBuffer* a, std.ju* _Newpcvt)
    {
        // A converter that never converts is not kept: storing 0 sends I/O down the direct path
        // with no conversion. Only a real converter is stored, and it triggers reinitialization of
        // the streambuf pointers.
        if (CodecvtAlwaysNoconv((std.codecvt_base*)_Newpcvt))
        {
            *(int*)((nint)a + 68) = 0;
        }
        else
        {
            *(int*)((nint)a + 68) = (int)_Newpcvt;
            WideStreambufInit((std.hf*)a);
        }
    }

    internal static unsafe void ResetWideFileBufferBack(std.WideFileBuffer* a)
    {
        // Pointers are restored only while the get area still points at the one-character buffer
        // at offset 72; the values saved by SetWideFileBufferBack are put back.
        if ((nint)WideStreambufEback((std.hf*)a) == (nint)a + 72)
        {
            int num = *(int*)((nint)a + 64);
            WideStreambufSetg((std.hf*)a, (char*)(*(int*)((nint)a + 60)), (char*)num, (char*)num);
        }
    }

    /// <summary>
    /// Redirects the get area to the one-character buffer at offset 72. The current get area is
    /// saved at 60 and 64 first, unless it already points there, so repeated calls do not overwrite
    /// the saved values with the buffer's own address.
    /// </summary>
    internal static unsafe void SetWideFileBufferBack(std.WideFileBuffer* a)
    {
        std.WideFileBuffer* ptr = (std.WideFileBuffer*)((nint)a + 72);
        if ((nint)WideStreambufEback((std.hf*)a) != (nint)ptr)
        {
            *(int*)((nint)a + 60) = (int)WideStreambufEback((std.hf*)a);
            *(int*)((nint)a + 64) = (int)WideStreambufEgptr((std.hf*)a);
        }

        // The range 72 to 74 holds exactly one wide char, and begin equals current, so the
        // character there is the next one read.
        WideStreambufSetg((std.hf*)a, (char*)ptr, (char*)ptr, (char*)((nint)a + 74));
    }

    /// <summary>
    /// Stores in f the node found by SymbolInfoMapLowerBound for the key.
    /// </summary>
    internal static unsafe std.fc* cqn(std.hg* a, std.fc* f, int* _Keyval)
    {
        *(int*)f = (int)SymbolInfoMapLowerBound(a, _Keyval);
        return f;
    }

    internal static unsafe void cqp(std.jy* a)
    {
        delete((void*)(*(int*)((nint)a + 4)));
    }

    internal static unsafe int* cqq(std.jz._Node* _Pnode)
    {
        // The node's value starts 12 bytes in, after the three link words. This returns a pointer
        // to that value, whose key is its first int.
        return (int*)((nint)_Pnode + 12);
    }

    internal static unsafe std.jv* cqr(std.jv* a)
    {
        return a;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cqs(std.ff* a, int* _Left, int* _Right)
    {
        // Strict less-than on the two int keys. Equal keys return false, which orders the map.
        return ((*_Left >= *_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    internal static unsafe std.fc* cqt(std.fc* a, std.jz._Node* _Pnode, std.jy* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cqu(std.fc* a, std.fc* _Right)
    {
        // Returns true when the two iterators hold the same node pointer.
        return ((*(int*)a != *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    internal static unsafe std.hi* cqv(std.hh* a)
    {
        return (std.hi*)(*(int*)a + 12);
    }

    internal static unsafe std.jz._Node* cqw(std.hh* a)
    {
        return (std.jz._Node*)(*(int*)a);
    }

    internal static unsafe std.jd* crb(std.jd* a)
    {
        return a;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.jd* crb(std.jd* a, std.jd* f)
    {
        return a;
    }

    internal static unsafe ascii_export_helper.CustomDataFields* AllocateDequeBlock(std.jd* a, uint _Count)
    {
        return cxx(_Count, null);
    }

    internal static unsafe ATL.hk* crd(ATL.hk* a)
    {
        *(int*)a = 0;
        return a;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cre(ATL.hk* a, global::ITS_tsStorage.ItsStorage* pT)
    {
        // Returns true when the stored pointer differs from pT. ctc is the equality counterpart.
        return ((*(int*)a == (nint)pT ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsInsideSymbolInfoVector(std.SymbolInfoVector* a, ascii_export_helper.SymbolInfo* _Ptr)
    {
        int num;
        // Same [first, last) containment test as cpn, applied to 40-byte SymbolInfo elements.
        if (!((nuint)(nint)_Ptr >= (uint)(*(int*)((nint)a + 4))) && !((nuint)(nint)_Ptr < (uint)(*(int*)a)))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }

        return (byte)num != 0;
    }

    internal static unsafe void TidySymbolInfoVector(std.SymbolInfoVector* a)
    {
        // When storage exists, every element from first up to last is destroyed in 40-byte steps
        // before the block is freed. Afterwards all three words are zeroed so the vector reads as
        // empty.
        if (*(int*)a != 0)
        {
            ContainerBaseOrphanAll((std._Container_base0*)a);
            ascii_export_helper.SymbolInfo* ptr = (ascii_export_helper.SymbolInfo*)(*(int*)a);
            for (ascii_export_helper.SymbolInfo* right = (ascii_export_helper.SymbolInfo*)(*(int*)((nint)a + 4)); right != ptr; ptr = (ascii_export_helper.SymbolInfo*)((nint)ptr + 40))
            {
                DestroySymbolInfo((ascii_export_helper.SymbolInfo*)ptr);
            }

            delete((void*)(*(int*)a));
        }

        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
    }

    internal static unsafe void crj(std.SymbolInfoVector* a, ascii_export_helper.SymbolInfo* f, ascii_export_helper.SymbolInfo* h)
    {
    }

    internal static unsafe std.kb* crk(std.kb* a, std.jh* _Al)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe void crl(std.kb* a)
    {
    }

    internal static unsafe std.jh* crm(std.jh* a)
    {
        return a;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.jh* crm(std.jh* a, std.jh* f)
    {
        return a;
    }

    internal static unsafe uint crp(std.ho* a)
    {
        return (uint)(*(int*)((nint)a + 8));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool crq(std.ho* a)
    {
        // The tree is empty when its element count at offset 8 is zero.
        return ((*(int*)((nint)a + 8) != 0 ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    internal static unsafe void crt(std.kf* a)
    {
        delete((void*)(*(int*)((nint)a + 4)));
    }

    internal static unsafe std.kc* cru(std.kc* a)
    {
        return a;
    }

    internal static unsafe ATL.hp* crv(ATL.hp* a)
    {
        *(int*)a = 0;
        return a;
    }

    internal static unsafe std.ex* crw(std.ex* a, ascii_export_helper.SymbolInfo* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = (int)_Parg;
        return a;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool crx(std.ex* a, std.ex* _Right)
    {
        return (*(int*)a == *(int*)_Right ? 1 : 0) != 0;
    }

    internal static unsafe std.hn* cry(std.hn* a, ascii_export_helper.SymbolInfo* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = (int)_Parg;
        return a;
    }

    internal static unsafe ascii_export_helper.SymbolInfo* crz(std.hn* a)
    {
        return (ascii_export_helper.SymbolInfo*)(*(int*)a);
    }

    internal static unsafe std.ja* csa(std.ja* a, resolution_field* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)a = (int)_Parg;
        return a;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool csb(std.ja* a, std.ja* _Right)
    {
        return (*(int*)a == *(int*)_Right ? 1 : 0) != 0;
    }

    /// <summary>
    /// Builds a deque iterator from a logical offset. The container word is taken from the first
    /// word of _Pdeque when given, and otherwise left zero.
    /// </summary>
    internal static unsafe std.gs* csc(std.gs* a, uint _Off, std._Container_base12* _Pdeque)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        if (_Pdeque != null)
        {
            *(int*)a = *(int*)_Pdeque;
        }

        *(int*)((nint)a + 8) = (int)_Off;
        return a;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool csd(std.gs* a, std.gs* _Right)
    {
        // Iterators are equal when their logical offsets at 8 match.
        return (*(int*)((nint)a + 8) == *(int*)((nint)_Right + 8) ? 1 : 0) != 0;
    }

    internal static unsafe char* CStringGetString(ATL.CSimpleStringT* a)
    {
        return (char*)(*(int*)a);
    }

    /// <summary>
    /// Same length scan as CStringAssign, but returns nothing.
    /// </summary>
    internal static unsafe void CStringSetString(ATL.CSimpleStringT* a, char* pszSrc)
    {
        int ccnt;
        if (pszSrc == null)
        {
            ccnt = 0;
        }
        else
        {
            char* ptr = pszSrc;
            if (*(short*)pszSrc != 0)
            {
                do
                {
                    ptr++;
                }
                while (*(short*)ptr != 0);
            }

            ccnt = (int)((nint)ptr - (nint)pszSrc >> 1);
        }

        CStringSetString(a, pszSrc, ccnt);
    }

    /// <summary>
    /// Maps the stream mode bits to a different mask: a clear bit 1 sets 4, a clear bit 2 sets 2,
    /// bit 8 sets 8, and bit 4 sets 16. For example, mode 1 gives 2, mode 3 gives 0 and mode 9
    /// gives 10.
    /// </summary>
    internal static unsafe int csi(std.gx* a, int _Mode)
    {
        int num = 0;
        if ((_Mode & 1) == 0)
        {
            num = 4;
        }

        if ((_Mode & 2) == 0)
        {
            num |= 2;
        }

        if ((_Mode & 8) != 0)
        {
            num |= 8;
        }

        if ((_Mode & 4) != 0)
        {
            num |= 16;
        }

        return num;
    }

    internal static unsafe void csj(std.gz* a, char* _First, char* _Last)
    {
    }

    /// <summary>
    /// New capacity is the current one plus half of it, or _Count if that is larger. If adding half
    /// would pass the 1073741823 maximum, the grown value becomes 0 and _Count wins. For example,
    /// capacity 10 and count 11 give 15, and capacity 0 and count 1 give 1.
    /// </summary>
    internal static unsafe uint CalculateIntVectorGrowth(std.ha* a, uint _Count)
    {
        uint num = (uint)(*(int*)((nint)a + 8) - *(int*)a >> 2);
        uint num2 = num >> 1;
        uint num3;
        if (1073741823u - num2 < num)
        {
            num3 = 0u;
        }
        else
        {
            num3 = num2 + num;
        }

        uint num4 = num3;
        if (num3 < _Count)
        {
            num4 = _Count;
        }

        return num4;
    }

    internal static unsafe uint csl(std.jb* a)
    {
        return 1073741823u;
    }

    internal static unsafe std.ki* clo(std.hg* a, std.ki* f)
    {
        *(int*)f = *(int*)((nint)a + 4);
        return f;
    }

    internal static unsafe std.hi* css(std.jz._Node* _Pnode)
    {
        return (std.hi*)((nint)_Pnode + 12);
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.jv* cqr(std.jv* a, std.jv* f)
    {
        return a;
    }

    internal static unsafe void cst(std.kj* a, std.jz._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.hh* csu(std.hh* a, std.jz._Node* _Pnode, std.jy* _Plist)
    {
        *(int*)a = (int)_Pnode;
        return a;
    }

    internal static unsafe uint GetDequeMaxSize(std.hj* a)
    {
        return 1073741823u;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsDequeEmpty(std.hj* a)
    {
        return ((*(int*)((nint)a + 16) != 0 ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// An empty deque is left unchanged. The element count at 16 drops by one, and when it reaches
    /// zero the start offset at 12 is reset to 0, so the next push starts from the beginning.
    /// </summary>
    internal static unsafe void DequePopBack(std.hj* a)
    {
        uint num = *(uint*)((nint)a + 16);
        if (num != 0)
        {
            uint num2 = num - 1;
            *(int*)((nint)a + 16) = (int)num2;
            if (num2 == 0)
            {
                *(int*)((nint)a + 12) = 0;
            }
        }
    }

    internal static unsafe void DeallocateDequeBlock(std.jd* a, ascii_export_helper.CustomDataFields* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void DeallocateDequeMap(std.kk* a, ascii_export_helper.CustomDataFields** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe ascii_export_helper.CustomDataFields** AllocateDequeMap(std.kk* a, uint _Count)
    {
        return cyb(_Count, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ctc(ATL.hk* a, global::ITS_tsStorage.ItsStorage* pT)
    {
        return (*(int*)a == (nint)pT ? 1 : 0) != 0;
    }

    /// <summary>
    /// Capacity is the byte span from first to end of storage divided by 40. For example, 200 bytes
    /// gives 5 elements.
    /// </summary>
    internal static unsafe uint GetSymbolInfoVectorCapacity(std.SymbolInfoVector* a)
    {
        return (uint)((*(int*)((nint)a + 8) - *(int*)a) / 40);
    }

    internal static unsafe uint GetSymbolInfoVectorMaxSize(std.SymbolInfoVector* a)
    {
        return 107374182u;
    }

    /// <summary>
    /// Destroys each 40-byte element in [_First, _Last) without freeing storage. An empty range
    /// does nothing.
    /// </summary>
    internal static unsafe void DestroySymbolInfoRange(std.SymbolInfoVector* a, ascii_export_helper.SymbolInfo* _First, ascii_export_helper.SymbolInfo* _Last)
    {
        for (ascii_export_helper.SymbolInfo* right = _First; right != _Last; right = (ascii_export_helper.SymbolInfo*)((nint)right + 40))
        {
            DestroySymbolInfo(right);
        }
    }

    /// <summary>
    /// Same one-and-a-half growth as the int vector, but measured in 40-byte elements against a
    /// maximum of 107374182. For example, capacity 4 and count 5 give 6, and capacity 0 and count 1
    /// give 1.
    /// </summary>
    internal static unsafe uint CalculateSymbolInfoVectorGrowth(std.SymbolInfoVector* a, uint _Count)
    {
        uint num = (uint)((*(int*)((nint)a + 8) - *(int*)a) / 40);
        uint num2 = num >> 1;
        uint num3;
        if (107374182u - num2 < num)
        {
            num3 = 0u;
        }
        else
        {
            num3 = num2 + num;
        }

        uint num4 = num3;
        if (num3 < _Count)
        {
            num4 = _Count;
        }

        return num4;
    }

    internal static unsafe void ctk(std.jh* a, ascii_export_helper.SymbolInfo* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.kl* ctm(std.ho* a, std.kl* f)
    {
        *(int*)f = *(int*)((nint)a + 4);
        return f;
    }

    /// <summary>
    /// Frees a whole subtree. The right child at offset 8 is handled by recursion and the left
    /// child at offset 0 by looping. The loop stops at the sentinel node, marked by a nonzero byte
    /// at offset 25. Each node's shared pointer, at value offset 12 plus 4, is released before the
    /// node itself is deleted.
    /// </summary>
    internal static unsafe void EraseLoadRequestSubtree(std.ho* a, std.km._Node* _Rootnode)
    {
        for (std.km._Node* ptr = _Rootnode; *(sbyte*)((nint)ptr + 25) == 0; ptr = _Rootnode)
        {
            EraseLoadRequestSubtree(a, (std.km._Node*)(*(int*)((nint)ptr + 8)));
            // The left child is read before the node is deleted, because the loop continues from
            // it.
            _Rootnode = (std.km._Node*)(*(int*)ptr);
            std.jj* value = (std.jj*)((nint)ptr + 12);
            DestroyLoadRequestSharedPtr((boost.gl*)((nint)value + 4));
            delete((void*)ptr);
        }
    }

    internal static unsafe std.km._Node** ctq(std.ho* a)
    {
        // Returns the head sentinel node pointer stored at offset 4 of the tree.
        return (std.km._Node**)(*(int*)((nint)a + 4));
    }

    internal static unsafe std.km._Node** ctr(std.ho* a)
    {
        return (std.km._Node**)(*(int*)((nint)a + 4) + 8);
    }

    /// <summary>
    /// The root link is the second word of the head node, so this returns the address of head plus
    /// 4.
    /// </summary>
    internal static unsafe std.km._Node** GetLoadRequestTreeRoot(std.ho* a)
    {
        return (std.km._Node**)(*(int*)((nint)a + 4) + 4);
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.kc* cru(std.kc* a, std.kc* f)
    {
        return a;
    }

    internal static unsafe void ctu(std.kn* a, std.km._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void ctv(std.ex* a, std.ex* f)
    {
    }

    internal static unsafe void ctw(std.ja* a, std.ja* f)
    {
    }

    internal static unsafe void cty(std.gs* a, std.gs* f)
    {
    }

    /// <summary>
    /// Rebinds the iterator to the deque by copying the deque's first word. A null deque leaves the
    /// iterator unchanged.
    /// </summary>
    internal static unsafe void ctz(std.gs* a, std.hj* _Pdeque)
    {
        if (_Pdeque != null)
        {
            *(int*)a = *(int*)_Pdeque;
        }
    }

    internal static unsafe std.jj* cub(std.kl* a)
    {
        // Returns the address of the node's value, which starts 12 bytes into the node.
        return (std.jj*)(*(int*)a + 12);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cuc(std.fd* a, std.fd* _Right)
    {
        return ((*(int*)a == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    internal static unsafe void DeallocateContainerProxy(std.ko* a, std._Container_proxy* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std._Container_proxy* cue(std.ko* a, uint _Count)
    {
        return cyg(_Count, null);
    }

    /// <summary>
    /// Counts are in chars, so both are doubled to bytes for memmove_s, which allows the source and
    /// destination to overlap.
    /// </summary>
    internal static unsafe void CopyCharsOverlapped(char* pchDest, uint nDestLen, char* pchSrc, int nChars)
    {
        memmove_s((void*)pchDest, nDestLen << 1, (void*)pchSrc, (uint)(nChars << 1));
    }

    /// <summary>
    /// Length in chars of a null-terminated wide string, and 0 for null. For example, "abc" ends 6
    /// bytes after the start, and 6 &gt;&gt; 1 = 3.
    /// </summary>
    internal static unsafe int cuh(char* psz)
    {
        if (psz == null)
        {
            return 0;
        }

        char* ptr = psz;
        if (*(short*)psz != 0)
        {
            do
            {
                ptr++;
            }
            while (*(short*)ptr != 0);
        }

        return (int)((nint)ptr - (nint)psz >> 1);
    }

    internal static unsafe std.jz._Node** cuj(std.hg* a)
    {
        return (std.jz._Node**)(*(int*)((nint)a + 4));
    }

    internal static unsafe std.jz._Node** cuk(std.hg* a)
    {
        // Returns the address of the head node's second word, the root link. Inserting into the
        // tree updates it through this pointer.
        return (std.jz._Node**)(*(int*)((nint)a + 4) + 4);
    }
}
