/*
 * Low-level helpers for a COM symbol object and the ATL, COM string and standard-library plumbing
 * it uses, all reading and writing raw memory at fixed byte offsets. The symbol keeps three
 * reference-counted string fields at offsets 20, 24 and 28, a category at 32, price scale and
 * minimum move at 40 and 48, an ISO filter flag at 56 and cached ask and bid at 72 and 80. Setters
 * write these fields and getters copy them out, while OnDataLoaderResult passes status-line values
 * on through the value at offset 16. Managed loaders, results and listeners are reached through
 * GCHandle values kept in native roots, each released by a matching Free function. The other
 * methods handle critical sections, reference counts, enumerators, temporary buffers that move to
 * the heap above 1024 bytes, overflow-checked arithmetic and registry writes.
 */
#pragma warning disable 1684

internal partial class Module1 {
    /// <summary>
    /// Stores the name, data feed and exchange strings, category, price scale and minimum move on
    /// the symbol, then returns whatever LoadSymbolData returns for the same database.
    /// </summary>
    internal static unsafe int SetDataLoaderParams(ForexBoard.CFXTSymbol* symbol, _bstr_t* Name, _bstr_t* DataFeed, _bstr_t* Exchange, int Category, ForexBoard.IDatabase* dataBase, double PriceScale, double MinMove) {
        _bstr_t* nameField;
        _bstr_t* dataFeedField;
        _bstr_t* exchangeField;
        int newName;
        int newDataFeed;
        int newExchange;
        uint oldData;
        nameField = (_bstr_t*)(20 + (byte*)symbol);
        // Assigning a field to itself is skipped. Without this check the shared data could be
        // released before its count is raised again.
        if ((nint)nameField != (nint)Name) {
            // The old string data is released and the field cleared before the new pointer is
            // stored, so the symbol holds exactly one reference per field.
            if ((oldData = (uint)*(int*)nameField) != 0U) {
                BstrDataRelease(oldData);
                *(int*)nameField = 0;
            }
            newName = *(int*)Name;
            *(int*)nameField = newName;
            if (newName != 0) {
                // The reference count sits 8 bytes into the shared string data. Raising it lets
                // the caller's string and the symbol share one buffer.
                InterlockedIncrement((int*)(newName + 8));
            }
        }
        dataFeedField = (_bstr_t*)(24 + (byte*)symbol);
        if ((nint)dataFeedField != (nint)DataFeed) {
            if ((oldData = (uint)*(int*)dataFeedField) != 0U) {
                BstrDataRelease(oldData);
                *(int*)dataFeedField = 0;
            }
            newDataFeed = *(int*)DataFeed;
            *(int*)dataFeedField = newDataFeed;
            if (newDataFeed != 0) {
                InterlockedIncrement((int*)(newDataFeed + 8));
            }
        }
        exchangeField = (_bstr_t*)(28 + (byte*)symbol);
        if ((nint)exchangeField != (nint)Exchange) {
            if ((oldData = (uint)*(int*)exchangeField) != 0U) {
                BstrDataRelease(oldData);
                *(int*)exchangeField = 0;
            }
            newExchange = *(int*)Exchange;
            *(int*)exchangeField = newExchange;
            if (newExchange != 0) {
                InterlockedIncrement((int*)(newExchange + 8));
            }
        }
        *(int*)(32 + (byte*)symbol) = Category;
        *(double*)(40 + (byte*)symbol) = PriceScale;
        *(double*)(48 + (byte*)symbol) = MinMove;
        *(byte*)(56 + (byte*)symbol) = 0;
        *(double*)(80 + (byte*)symbol) = 0.0;
        *(double*)(72 + (byte*)symbol) = 0.0;
        // The ISO filter flag and the cached ask and bid are reset before LoadSymbolData runs, so a reload
        // never keeps quotes from the previous settings.
        return LoadSymbolData(symbol, dataBase);
    }

    /// <summary>
    /// Changes only scale and minimum move. Unlike SetDataLoaderParams, it does not reset cached
    /// quotes and does not reload data.
    /// </summary>
    internal static unsafe void SetPriceParams(ForexBoard.CFXTSymbol* symbol, double PriceScale, double MinMove) {
        *(double*)(40 + (byte*)symbol) = PriceScale;
        *(double*)(48 + (byte*)symbol) = MinMove;
    }

    /// <summary>
    /// Returns a new BSTR copy of the stored name, or null when the field has no data or the data
    /// holds no string. The caller owns the copy, and the result is 0 in both cases.
    /// </summary>
    internal static unsafe int GetName(ForexBoard.CFXTSymbol* symbol, char** pValue) {
        char* result;
        char* copy;
        uint bstr;
        _bstr_t.Data_t* data;
        uint dataAddress;
        if ((dataAddress = (uint)*(int*)(20 + (byte*)symbol)) != 0U) {
            data = (_bstr_t.Data_t*)dataAddress;
            if ((bstr = (uint)*(int*)data) != 0U) {
                // The copy is made by byte length, so embedded null characters are kept. A failed
                // allocation goes to _com_issue_error instead of returning null.
                if ((copy = SysAllocStringByteLen((sbyte*)*(int*)data, SysStringByteLen((char*)bstr))) == null) {
                    _com_issue_error(HResults.E_OUTOFMEMORY);
                }
                result = copy;
            }
            else {
                result = (char*)0;
            }
        }
        else {
            result = (char*)0;
        }
        *(int*)pValue = (int)result;
        return 0;
    }

    /// <summary>
    /// Works like GetName but reads the exchange field at offset 28. The caller owns the returned
    /// copy.
    /// </summary>
    internal static unsafe int GetExchange(ForexBoard.CFXTSymbol* symbol, char** pValue) {
        char* result;
        char* copy;
        uint bstr;
        _bstr_t.Data_t* data;
        uint dataAddress;
        if ((dataAddress = (uint)*(int*)(28 + (byte*)symbol)) != 0U) {
            data = (_bstr_t.Data_t*)dataAddress;
            if ((bstr = (uint)*(int*)data) != 0U) {
                if ((copy = SysAllocStringByteLen((sbyte*)*(int*)data, SysStringByteLen((char*)bstr))) == null) {
                    _com_issue_error(HResults.E_OUTOFMEMORY);
                }
                result = copy;
            }
            else {
                result = (char*)0;
            }
        }
        else {
            result = (char*)0;
        }
        *(int*)pValue = (int)result;
        return 0;
    }

    /// <summary>
    /// Maps the stored byte flag to a short: -1 when the flag is set, and 0 (the bitwise complement
    /// of -1) when it is clear.
    /// </summary>
    internal static unsafe int GetISOFilter(ForexBoard.CFXTSymbol* symbol, short* pValue) {
        int value;
        value = -1;
        if ((*(byte*)(56 + (byte*)symbol) != 0) == false) {
            value = ~value;
        }
        *pValue = (short)value;
        return 0;
    }

    /// <summary>
    /// Only -1 turns the filter on. Any other value, including 1, turns it off.
    /// </summary>
    internal static unsafe int SetISOFilter(ForexBoard.CFXTSymbol* symbol, short Value) {
        int enabled;
        enabled = (Value == -1) == true ? 1 : 0;
        *(byte*)(56 + (byte*)symbol) = (byte)enabled;
        return 0;
    }

    internal static unsafe int GetPriceScale(ForexBoard.CFXTSymbol* symbol, double* pValue) {
        // A null output pointer gets an error result and nothing is read.
        if (!(0 != (nint)pValue)) {
            return -2147024809;
        }
        *pValue = *(double*)(40 + (byte*)symbol);
        return 0;
    }

    internal static unsafe int GetMinMove(ForexBoard.CFXTSymbol* symbol, double* pValue) {
        if (!(0 != (nint)pValue)) {
            return -2147024809;
        }
        *pValue = *(double*)(48 + (byte*)symbol);
        return 0;
    }

    /// <summary>
    /// Forwards each status-line value that is present to NotifySymbolDataChanged, using the value
    /// at offset 16 as the first argument. Only ask and bid are also cached, at offsets 72 and 80.
    /// </summary>
    internal static unsafe void OnDataLoaderResult(ForexBoard.CFXTSymbol* symbol, ZendeDor.IDataLoaderResult Result) {
        global::System.DateTime date;
        ZendeDor.StatusLineData statusLine;
        global::System.Nullable<ZendeDor.StatusLineData> statusLineData;
        global::System.Nullable<ZendeDor.StatusLineData> firstRead;
        firstRead = Result.SLData;
        // When the result has no status line, nothing is sent and the cached quotes are left as
        // they were.
        if (firstRead.HasValue) {
            statusLineData = Result.SLData;
            statusLine = statusLineData.Value;
            if (statusLine.Ask.HasValue) {
                // The cache is written after the notification, so during the callback the field
                // still holds the previous ask.
                NotifySymbolDataChanged(*(int*)(16 + (byte*)symbol), ForexBoard.eSymbolDataChanged.Ask, statusLine.Ask.Value);
                *(double*)(72 + (byte*)symbol) = statusLine.Ask.Value;
            }
            if (statusLine.Bid.HasValue) {
                NotifySymbolDataChanged(*(int*)(16 + (byte*)symbol), ForexBoard.eSymbolDataChanged.Bid, statusLine.Bid.Value);
                *(double*)(80 + (byte*)symbol) = statusLine.Bid.Value;
            }
            if (statusLine.High.HasValue) {
                NotifySymbolDataChanged(*(int*)(16 + (byte*)symbol), ForexBoard.eSymbolDataChanged.High, statusLine.High.Value);
            }
            if (statusLine.Low.HasValue) {
                NotifySymbolDataChanged(*(int*)(16 + (byte*)symbol), ForexBoard.eSymbolDataChanged.Low, statusLine.Low.Value);
            }
            if (statusLine.Date.HasValue) {
                date = statusLine.Date.Value;
                // The date is sent as an OLE Automation date number; for example, midnight of 30
                // December 1899 becomes 0.0.
                NotifySymbolDataChanged(*(int*)(16 + (byte*)symbol), ForexBoard.eSymbolDataChanged.Date, date.ToOADate());
            }
        }
    }

    internal static unsafe char* GetObjectDescription() {
        return (char*)0;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe cj* SetDataLoader(cj* root, ZendeDor.IDataLoader t) {
        // The root's first 4 bytes hold a GCHandle value. Setting Target swaps the managed loader
        // without allocating a new handle.
        var gCHandle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)root);
        gCHandle.Target = t;
        return root;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe ZendeDor.IDataLoader GetDataLoader(cj* root) {
        // The cast fails with an exception when the target is not a loader.
        var gCHandle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)root);
        return (ZendeDor.IDataLoader)gCHandle.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ck* SetDataLoaderResult(ck* root, ZendeDor.IDataLoaderResult t) {
        var gCHandle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)root);
        gCHandle.Target = t;
        return root;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe ZendeDor.IDataLoaderResult GetDataLoaderResult(ck* root) {
        var gCHandle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)root);
        return (ZendeDor.IDataLoaderResult)gCHandle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe ListenerRoot* SetListener(ListenerRoot* root, ForexBoard.CFXTSymbol.CManagedListener t) {
        var gCHandle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)root);
        gCHandle.Target = t;
        return root;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe ForexBoard.CFXTSymbol.CManagedListener GetListener(ListenerRoot* root) {
        var gCHandle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)root);
        return (ForexBoard.CFXTSymbol.CManagedListener)gCHandle.Target;
    }

    /// <summary>
    /// A null outer pointer creates a standalone symbol instance. Otherwise pv is passed on as the
    /// outer object for an aggregated instance.
    /// </summary>
    internal static unsafe int QueryInterfaceHelper(void* pv, _GUID* riid, void** ppv) {
        int hr;
        if (pv == null) {
            hr = CreateSymbolInstance(null, riid, ppv);
        }
        else {
            hr = CreateAggregatedSymbolInstance(pv, riid, ppv);
        }
        return hr;
    }

    /// <summary>
    /// Sets up the critical section stored 4 bytes into the lock object with a spin count of 0, and
    /// marks it initialized only when no failure code is returned.
    /// </summary>
    internal static unsafe int InitCriticalSection(ATL.cm* lockObject) {
        int hr;
        uint lastError;
        int result;
        ATL.CComSafeDeleteCriticalSection* section;
        section = (ATL.CComSafeDeleteCriticalSection*)(4 + (byte*)lockObject);
        result = 0;
        if (InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)section, 0U) == 0) {
            lastError = GetLastError();
            // Win32 error values are positive, so a zero or negative value is passed through
            // unchanged.
            if ((int)lastError <= 0) {
                hr = (int)lastError;
            }
            else {
                // Positive error numbers are packed into an HRESULT: the low 16 bits are kept and
                // the high bits are set. For example, 8 gives -2147024888.
                hr = ((int)lastError & 65535) | -2147024896;
            }
            result = hr;
            if (hr < 0) {
                return result;
            }
        }
        *(byte*)(24 + (byte*)section) = 1;
        return result;
    }

    /// <summary>
    /// Plain increment of the count at offset 24, with no interlocked operation, and returns the
    /// new value.
    /// </summary>
    internal static unsafe uint InternalAddRef(ATL.co* obj) {
        *(int*)(24 + (byte*)obj) = *(int*)(24 + (byte*)obj) + 1;
        return (uint)*(int*)(24 + (byte*)obj);
    }

    /// <summary>
    /// Moves the current position (offset 16) back to the start of the array (offset 8).
    /// </summary>
    internal static unsafe int ResetEnumerator(ATL.UnknownEnumerator* enumerator) {
        *(int*)(16 + (byte*)enumerator) = *(int*)(8 + (byte*)enumerator);
        return 0;
    }

    /// <summary>
    /// Atomic increment of the count at offset 16. Its return value is the incremented count.
    /// </summary>
    internal static unsafe uint InterlockedAddRef(ATL.cr* obj) {
        return (uint)InterlockedIncrement((int*)(16 + (byte*)obj));
    }

    internal static unsafe void DestroyEnumerator(ATL.ct* enumerator) {
        DestroyUnknownEnumerator((ATL.UnknownEnumerator*)enumerator);
    }

    internal static unsafe void DestroyEvents(ForexBoard.CFXTSymbol.CEventsImpl* events) {
        DestroyConnectionPoint((connection_point_helper.cn*)events);
    }

    internal static unsafe uint InternalAddRef(ATL.cu* obj) {
        *(int*)(12 + (byte*)obj) = *(int*)(12 + (byte*)obj) + 1;
        return (uint)*(int*)(12 + (byte*)obj);
    }

    internal static unsafe uint InternalAddRef(ATL.cv* obj) {
        *(int*)(4 + (byte*)obj) = *(int*)(4 + (byte*)obj) + 1;
        return (uint)*(int*)(4 + (byte*)obj);
    }

    internal static unsafe void DestroySymbol(ATL.cw* obj) {
        SymbolDestruct((ForexBoard.CFXTSymbol*)obj);
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeDataLoader(cj* root) {
        var gCHandle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)root);
        gCHandle.Free();
        *(int*)root = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeDataLoaderResult(ck* root) {
        var gCHandle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)root);
        gCHandle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Advances over up to celt 4-byte entries between the current position and the end at offset
    /// 12. Returns 1 when fewer than celt could be skipped, otherwise 0.
    /// </summary>
    internal static unsafe int SkipEnumerator(ATL.UnknownEnumerator* enumerator, uint celt) {
        int current;
        uint skipped;
        uint available;
        current = *(int*)(16 + (byte*)enumerator);
        // Byte distance divided by 4 gives the element count. For example, 12 bytes left with celt
        // 5 skips 3, moves 12 bytes and returns 1.
        available = (uint)((*(int*)(12 + (byte*)enumerator) - current) >> 2);
        skipped = celt <= available == true ? celt : available;
        *(int*)(16 + (byte*)enumerator) = 4 * (int)skipped + current;
        return celt == skipped == false ? 1 : 0;
    }

    internal static unsafe uint InternalAddRef(ATL.de* obj) {
        *(int*)(24 + (byte*)obj) = *(int*)(24 + (byte*)obj) + 1;
        return (uint)*(int*)(24 + (byte*)obj);
    }

    internal static unsafe int ResetEnumerator(ATL.ConnectionEnumerator* enumerator) {
        *(int*)(16 + (byte*)enumerator) = *(int*)(8 + (byte*)enumerator);
        return 0;
    }

    internal static unsafe void DestroyEnumerator(ATL.df* enumerator) {
        DestroyConnectionEnumerator((ATL.ConnectionEnumerator*)enumerator);
    }

    /// <summary>
    /// Same as the other SkipEnumerator, but entries here are 8 bytes wide, so the distance is
    /// shifted by 3 and the position moves by 8 per entry.
    /// </summary>
    internal static unsafe int SkipEnumerator(ATL.ConnectionEnumerator* enumerator, uint celt) {
        int current;
        uint skipped;
        uint available;
        current = *(int*)(16 + (byte*)enumerator);
        available = (uint)((*(int*)(12 + (byte*)enumerator) - current) >> 3);
        skipped = celt <= available == true ? celt : available;
        *(int*)(16 + (byte*)enumerator) = 8 * (int)skipped + current;
        return celt == skipped == false ? 1 : 0;
    }

    internal static unsafe void DestroyVector(std.dh* vector) {
        VectorTidy(vector);
    }

    internal static unsafe void LeaveLock(CritSecHelper.dk* helper) {
        // The first field points to an object whose critical section starts 20 bytes in.
        LeaveCriticalSection(*(int*)helper + 20);
    }

    /// <summary>
    /// The element count is ignored; the node is freed with delete alone.
    /// </summary>
    internal static unsafe void DeallocateNode(std.dn* allocator, dj* _Ptr, uint __unnamed001) {
        @delete((void*)_Ptr);
    }

    internal static unsafe dj* MoveElements(std.dh* vector, dj* _First, dj* _Last, dj* _Ptr) {
        global::std._Nonscalar_ptr_iterator_tag tag;
        tag = default(global::std._Nonscalar_ptr_iterator_tag);
        // The allocator used for the move lives 12 bytes into the vector.
        return UninitializedMove(_First, _Last, _Ptr, (std.dn*)(12 + (byte*)vector), 0, tag);
    }

    internal static unsafe void DestroyUnknownArray(ATL.CComDynamicUnkArray* array) {
        // The array pointer is freed only when the size at offset 4 is positive, so an empty array
        // frees nothing.
        if (*(int*)(4 + (byte*)array) > 0) {
            free((void*)*(int*)array);
        }
    }

    /// <summary>
    /// Deletes the critical section only if the initialized flag set by InitCriticalSection is
    /// present. Clearing the flag first makes a second call do nothing.
    /// </summary>
    internal static unsafe void DestroyCriticalSection(ATL.cm* lockObject) {
        byte* initialized;
        ATL.CComAutoDeleteCriticalSection* section;
        section = (ATL.CComAutoDeleteCriticalSection*)(4 + (byte*)lockObject);
        if (*(initialized = 24 + (byte*)section) != 0) {
            *initialized = 0;
            DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
        }
    }

    /// <summary>
    /// The subtraction test catches wraparound before adding. For example, 4294967295 plus 1 fails
    /// and throws through AtlThrow instead of giving 0.
    /// </summary>
    internal static uint AddOrThrow(uint tLeft, uint tRight) {
        uint function_return = 0U;
        if (uint.MaxValue - tLeft >= tRight) {
            function_return = tLeft + tRight;
            return function_return;
        }
        AtlThrow(-2147024362);
        return function_return;
    }

    /// <summary>
    /// Same overflow test as AddOrThrow, but failure is returned as an error code and the result is
    /// left unwritten.
    /// </summary>
    internal static unsafe int SafeAdd(uint* ptResult, uint tLeft, uint tRight) {
        if (uint.MaxValue - tLeft < tRight) {
            return -2147024362;
        }
        *(uint*)ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// Leaves the critical section only while the locked flag at offset 4 is set, then clears the
    /// flag so a repeated call does not leave it twice.
    /// </summary>
    internal static unsafe void Unlock(ATL.hx* lockObject) {
        if (*(byte*)(4 + (byte*)lockObject) != 0) {
            LeaveCriticalSection(*(int*)lockObject);
            *(byte*)(4 + (byte*)lockObject) = 0;
        }
    }

    internal static unsafe void FreeDispIdName(ATL.CComTypeInfoHolder.stringdispid* entry) {
        SysFreeString((char*)*(int*)entry);
    }

    internal static unsafe void FreeBstr(ATL.CComBSTR* bstr) {
        SysFreeString((char*)*(int*)bstr);
    }

    /// <summary>
    /// Reference-counted assignment used by the string setters. It releases the old data, copies
    /// the pointer and raises the count 8 bytes into the new data.
    /// </summary>
    internal static unsafe _bstr_t* AssignBstr(_bstr_t* target, _bstr_t* s) {
        if ((nint)target != (nint)s) {
            uint oldData;
            if ((oldData = (uint)*(int*)target) != 0U) {
                BstrDataRelease(oldData);
                *(int*)target = 0;
            }
            int newData;
            *(int*)target = newData = *(int*)s;
            if (newData != 0) {
                InterlockedIncrement((int*)(newData + 8));
            }
        }
        return target;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsInside(std.ib* str, char* _Ptr) {
        char* buffer;
        char* begin;
        if (_Ptr != null) {
            uint capacity;
            if (8 <= (capacity = (uint)*(int*)(20 + (byte*)str))) {
                begin = (char*)*(int*)str;
            }
            else {
                begin = (char*)str;
            }
            if ((nuint)_Ptr >= (nuint)begin) {
                if (8 <= capacity) {
                    buffer = (char*)*(int*)str;
                }
                else {
                    buffer = (char*)str;
                }
                // The range is half-open: a pointer at begin plus size, the terminator position,
                // counts as outside.
                if ((nuint)(buffer + *(int*)(16 + (byte*)str)) > (nuint)_Ptr) {
                    return true;
                }
            }
        }
        return false;
    }

    internal static unsafe char* MoveChars(char* _First1, char* _First2, uint _Count) {
        // The character count is doubled into bytes. memmove allows the source and destination to
        // overlap.
        return (char*)memmove((void*)_First1, (void*)_First2, _Count << 1);
    }

    /// <summary>
    /// Puts the string into the empty inline state (capacity 7, size 0, leading null) before
    /// assigning, so AssignWideString never sees uninitialized fields.
    /// </summary>
    internal static unsafe std.ib* ConstructFromString(std.ib* str, char* _Ptr) {
        char* end;
        uint length;
        *(int*)(20 + (byte*)str) = 7;
        *(int*)(16 + (byte*)str) = 0;
        *(short*)str = 0;
        end = _Ptr;
        if (*end != '\0') {
            do {
                end++;
            } while (*end != '\0');
        }
        // Length in characters without the terminator; for example, "abc" gives 3.
        length = (uint)(end - _Ptr);
        AssignWideString(str, _Ptr, length);
        return str;
    }

    /// <summary>
    /// Sets the size at offset 16 and writes a null terminator right after the last character, in
    /// whichever buffer is active.
    /// </summary>
    internal static unsafe void SetStringLength(std.ib* str, uint _Newsize) {
        char* buffer;
        *(int*)(16 + (byte*)str) = (int)_Newsize;
        if (8 <= (uint)*(int*)(20 + (byte*)str)) {
            buffer = (char*)*(int*)str;
        }
        else {
            buffer = (char*)str;
        }
        buffer[_Newsize] = '\0';
    }

    /// <summary>
    /// The heap buffer is deleted only when capacity is 8 or more. The string is then set back to
    /// the empty inline state so it can be reused or destroyed again.
    /// </summary>
    internal static unsafe void ReleaseStringBuffer(std.ib* str) {
        if (8 <= (uint)*(int*)(20 + (byte*)str)) {
            @delete((void*)*(int*)str);
        }
        *(int*)(20 + (byte*)str) = 7;
        *(int*)(16 + (byte*)str) = 0;
        *(short*)str = 0;
    }

    internal static unsafe BugSlayerUtil.Formatter* InitFormatter(BugSlayerUtil.Formatter* formatter) {
        *(int*)formatter = 0;
        return formatter;
    }

    /// <summary>
    /// The formatter's first field holds shared string data. Releasing it and clearing the field
    /// makes a second call do nothing.
    /// </summary>
    internal static unsafe void DestroyFormatter(BugSlayerUtil.Formatter* formatter) {
        uint data;
        if ((data = (uint)*(int*)formatter) != 0U) {
            BstrDataRelease(data);
            *(int*)formatter = 0;
        }
    }

    /// <summary>
    /// A null value returns 13 without writing to the registry. Otherwise the byte count includes
    /// the terminator; for example, "abc" writes 8 bytes.
    /// </summary>
    internal static unsafe int SetStringValue(ATL.CRegKey* key, char* pszValueName, char* pszValue, uint dwType) {
        if (pszValue == null) {
            return 13;
        }
        return RegSetValueExW(*(int*)key, pszValueName, 0U, dwType, (byte*)pszValue, (uint)(lstrlenW(pszValue) * 2 + 2));
    }

    internal static unsafe ATL.CharTempBuffer* InitCharBuffer(ATL.CharTempBuffer* buffer) {
        *(int*)buffer = 0;
        return buffer;
    }

    internal static unsafe void FreeCharBuffer(ATL.CharTempBuffer* buffer) {
        free((void*)*(int*)buffer);
    }

    internal static unsafe void DestroyCharBuffer(ATL.CharTempBuffer* buffer) {
        // When the pointer refers to the inline storage 4 bytes into the buffer object, nothing
        // was allocated and nothing is freed.
        if (!(*(int*)buffer == (int)(4 + (byte*)buffer))) {
            FreeCharBuffer(buffer);
        }
    }

    internal static unsafe void AllocateCharBufferOnHeap(ATL.CharTempBuffer* buffer, uint nBytes) {
        char* memory;
        memory = (char*)malloc(nBytes);
        if (memory == null) {
            AtlThrow(HResults.E_OUTOFMEMORY);
        }
        *(int*)buffer = (int)memory;
    }

    /// <summary>
    /// Converts the element count to bytes at 2 bytes each, checked in 64 bits. Up to 1024 bytes
    /// use the inline storage; larger sizes go to malloc, where failure throws.
    /// </summary>
    internal static unsafe char* AllocateCharBuffer(ATL.CharTempBuffer* buffer, uint nElements) {
        uint byteCount;
        ulong requested;
        byteCount = 0U;
        // For example, 600 elements need 1200 bytes, which exceeds 1024 and goes to the heap,
        // while 512 elements fit inline.
        if ((requested = (ulong)nElements * 2UL) <= 4294967295UL) {
            byteCount = (uint)requested;
        }
        else {
            AtlThrow(-2147024362);
        }
        if (byteCount > 1024U) {
            AllocateCharBufferOnHeap(buffer, byteCount);
        }
        else {
            *(int*)buffer = (int)(4 + (byte*)buffer);
        }
        return (char*)*(int*)buffer;
    }

    /// <summary>
    /// Writes a list of strings ended by an empty string with type 7. A null value returns 13
    /// without writing.
    /// </summary>
    internal static unsafe int SetMultiStringValue(ATL.CRegKey* key, char* pszValueName, char* pszValue) {
        if (pszValue == null) {
            return 13;
        }
        uint length;
        char* current;
        uint totalBytes;
        current = pszValue;
        totalBytes = 0U;
        // Each pass adds one string's characters plus its terminator. The final empty string adds
        // 2 bytes and ends the loop; for example, "a", "bc" then empty gives 4 + 6 + 2 = 12 bytes.
        do {
            length = (uint)lstrlenW(current) + 1;
            current += length;
            totalBytes = length * 2 + totalBytes;
        } while (length != 1);
        return RegSetValueExW(*(int*)key, pszValueName, 0U, 7U, (byte*)pszValue, totalBytes);
    }

    internal static unsafe char* GetCharBuffer(ATL.CharTempBuffer* buffer) {
        return (char*)*(int*)buffer;
    }

    /// <summary>
    /// Each table entry is 8 bytes: the value at offset 0 and a flag byte at offset 4. Returns 1
    /// only when that flag equals 1.
    /// </summary>
    internal static unsafe int GetDwordEntry(ATL.CRegistryVirtualMachine* machine, ATL.RGSDWORD* rgDWORDS, uint iLoc, uint* dwValueOrIndex) {
        *dwValueOrIndex = *(uint*)(iLoc * 8 + (byte*)rgDWORDS);
        return (*(byte*)(4 + iLoc * 8 + (byte*)rgDWORDS) == 1) ? 1 : 0;
    }

    /// <summary>
    /// A source length of -1 means the length is measured here, terminator included; for example,
    /// "ab" gives 3.
    /// </summary>
    internal static unsafe void CopyStringChecked(char* pszDest, int nDestLength, char* pszSrc, int nSrcLength) {
        char* end;
        if (nSrcLength == -1) {
            end = pszSrc;
            if (*end != '\0') {
                do {
                    end++;
                } while (*end != '\0');
            }
            nSrcLength = (int)((end - pszSrc) + 1);
        }
        // Result 80 is accepted like 0, and the other nonzero results raise an error through AtlThrow.
        switch (wmemcpy_s(pszDest, (uint)nDestLength, pszSrc, (uint)nSrcLength)) {
            case 0:
            case 80:
                return;
            case 12:
                AtlThrow(HResults.E_OUTOFMEMORY);
                break;
            case 22:
            case 34:
                AtlThrow(-2147024809);
                break;
            default:
                AtlThrow(HResults.E_FAIL);
                break;
        }
    }

    internal static void ThrowOutOfMemory() {
        AtlThrow(HResults.E_OUTOFMEMORY);
    }

    /// <summary>
    /// Makes sure the buffer can hold nLength characters, never asking for less than the value at
    /// offset 4 of the header that sits 16 bytes before the text.
    /// </summary>
    internal static unsafe void GrowStringBuffer(ATL.CSimpleStringT* str, int nLength) {
        int newLength;
        ATL.CStringData* data;
        int current;
        data = (ATL.CStringData*)(*(int*)str - 16);
        if ((current = *(int*)(4 + (byte*)data)) > nLength) {
            nLength = current;
        }
        // While the count at offset 12 is above 1, the StringFork path is taken instead of growing in
        // place.
        if ((byte)(*(int*)(12 + (byte*)data) > 1 ? 1 : 0) != 0) {
            StringFork(str, nLength);
        }
        else if ((current = *(int*)(8 + (byte*)data)) < nLength) {
            newLength = current;
            // Growth is by half the current allocation, or by 1048576 once it passes 1073741824.
            // The result is at least nLength; for example, 100 needing 120 becomes 150.
            newLength = newLength > 1073741824 == true ? 1048576 + newLength : newLength / 2 + newLength;
            newLength = newLength < nLength == true ? nLength : newLength;
            StringReallocate(str, newLength);
        }
    }

    internal static unsafe char* PrepareStringBuffer(ATL.CSimpleStringT* str, int nMinBufferLength) {
        ATL.CStringData* data;
        if (nMinBufferLength < 0) {
            AtlThrow(-2147024809);
        }
        data = (ATL.CStringData*)(*(int*)str - 16);
        // The OR is negative when the count at offset 12 is above 1 or the allocation at offset 8
        // is smaller than requested. Either case sends the string to GrowStringBuffer.
        if ((1 - *(int*)(12 + (byte*)data) | *(int*)(8 + (byte*)data) - nMinBufferLength) < 0) {
            GrowStringBuffer(str, nMinBufferLength);
        }
        return (char*)*(int*)str;
    }

    internal static unsafe char* GetStringBuffer(ATL.CSimpleStringT* str) {
        return (char*)*(int*)str;
    }

    internal static unsafe ATL.ik* InitBlock(ATL.ik* block) {
        *(int*)block = 0;
        *(int*)(4 + (byte*)block) = 0;
        *(int*)(8 + (byte*)block) = 0;
        return block;
    }

    /// <summary>
    /// Frees the block memory, if any, and resets all three fields, so the block is back in the
    /// state InitBlock gives.
    /// </summary>
    internal static unsafe void FreeBlock(ATL.ik* block) {
        uint data;
        if ((data = (uint)*(int*)block) != 0U) {
            free((void*)data);
            *(int*)block = 0;
        }
        *(int*)(4 + (byte*)block) = 0;
        *(int*)(8 + (byte*)block) = 0;
    }

    internal static unsafe ATL.ByteTempBuffer* InitByteBuffer(ATL.ByteTempBuffer* buffer) {
        *(int*)buffer = 0;
        return buffer;
    }

    internal static unsafe void FreeByteBuffer(ATL.ByteTempBuffer* buffer) {
        free((void*)*(int*)buffer);
    }

    internal static unsafe void DestroyByteBuffer(ATL.ByteTempBuffer* buffer) {
        if (!(*(int*)buffer == (int)(4 + (byte*)buffer))) {
            FreeByteBuffer(buffer);
        }
    }

    /// <summary>
    /// Each binary entry is 12 bytes: data pointer at 0, length at 4 and a flag byte at 8. Returns
    /// 1 only when the flag equals 1.
    /// </summary>
    internal static unsafe int GetBinaryEntry(ATL.CRegistryVirtualMachine* machine, ATL.RGSBinary* rgBinary, uint iLoc, byte** ppValue, uint* pdwLen) {
        byte* entry;
        entry = iLoc * 12 + (byte*)rgBinary;
        *(int*)ppValue = *(int*)entry;
        *pdwLen = *(uint*)(4 + entry);
        return (*(8 + entry) == 1) ? 1 : 0;
    }

    internal static unsafe void AllocateByteBufferOnHeap(ATL.ByteTempBuffer* buffer, uint nBytes) {
        byte* memory;
        memory = (byte*)malloc(nBytes);
        if (memory == null) {
            AtlThrow(HResults.E_OUTOFMEMORY);
        }
        *(int*)buffer = (int)memory;
    }

    /// <summary>
    /// The product is taken in 64 bits so overflow can be detected. For example, 65536 times 65536
    /// exceeds the 32-bit range and returns an error code without writing.
    /// </summary>
    internal static unsafe int SafeMultiply(uint* piResult, uint iLeft, uint iRight) {
        ulong product;
        product = (ulong)iLeft * (ulong)iRight;
        if (product > 4294967295UL) {
            return -2147024362;
        }
        *piResult = (uint)product;
        return 0;
    }

    /// <summary>
    /// Uses the same 1024-byte split as AllocateCharBuffer, with one byte per element.
    /// </summary>
    internal static unsafe byte* AllocateByteBuffer(ATL.ByteTempBuffer* buffer, uint nElements) {
        uint byteCount;
        ulong requested;
        byteCount = 0U;
        requested = nElements;
        if (requested <= 4294967295UL) {
            byteCount = (uint)requested;
        }
        else {
            AtlThrow(-2147024362);
        }
        if (byteCount > 1024U) {
            AllocateByteBufferOnHeap(buffer, byteCount);
        }
        else {
            *(int*)buffer = (int)(4 + (byte*)buffer);
        }
        return (byte*)*(int*)buffer;
    }

    internal static unsafe byte* GetByteBuffer(ATL.ByteTempBuffer* buffer) {
        return (byte*)*(int*)buffer;
    }

    internal static unsafe byte HexDigitValue(ATL.CRegistryVirtualMachine* machine, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)] char ch) {
        // Turns a hex digit into its value. Digits 0 to 9 give 0 to 9, A to F (17 to 22 above '0')
        // subtract 55 to give 10 to 15, and a to f (49 to 54 above '0') subtract 87. Any other
        // character gives 0.
        int offset = ch - '0';
        switch (offset) {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
                return (byte)offset;
            case 17:
            case 18:
            case 19:
            case 20:
            case 21:
            case 22:
                return (byte)(ch - 55);
            case 49:
            case 50:
            case 51:
            case 52:
            case 53:
            case 54:
                return (byte)(ch - 87);
        }
        return 0;
    }

    /// <summary>
    /// Copies at most _Count characters using wcsncpy_s. Results 0 and 80 are returned to the
    /// caller, and other results go through AtlThrow.
    /// </summary>
    internal static unsafe int CopyStringCount(char* _Dest, uint _SizeInChars, char* _Source, uint _Count) {
        int result = wcsncpy_s(_Dest, _SizeInChars, _Source, _Count);
        switch (result) {
            case 0:
            case 80:
                return result;
            case 12:
                AtlThrow(HResults.E_OUTOFMEMORY);
                AtlThrow(-2147024809);
                return result;
            case 22:
            case 34:
                AtlThrow(-2147024809);
                return result;
            default:
                AtlThrow(HResults.E_FAIL);
                return 0;
        }
    }
}
#pragma warning restore 1684
