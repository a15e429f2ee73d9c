using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>
/// The functions that 016's native code calls and that no file held, written from their callers
/// (and, for the C++ and ATL runtime pieces, from what those runtimes do). Layouts are the 32-bit
/// ones the callers read.
/// </summary>
internal partial class Module1 {
    // ---- _bstr_t ----

    /// <summary>
    /// Drops one reference to a _bstr_t's shared data; the last one frees the wide string, the
    /// narrow copy and the block. Returns the count left.
    /// </summary>
    internal static unsafe uint BstrDataRelease(_bstr_t.Data_t* data) => ReleaseBstrData(data);

    internal static unsafe uint BstrDataRelease(uint data) => ReleaseBstrData(data);

    /// <summary>
    /// Assigns a copy of a wide string: 001's operator=(const wchar_t*) (AssignBstrFromWideString).
    /// </summary>
    internal static unsafe _bstr_t* BstrAssign(_bstr_t* target, char* s) => AssignBstrFromWideString(target, s);

    internal static unsafe void BstrSwap(_bstr_t* _Left, _bstr_t* _Right) {
        _bstr_t.Data_t* data = _Left->m_Data;
        _Left->m_Data = _Right->m_Data;
        _Right->m_Data = data;
    }

    internal static unsafe _bstr_t* BstrUninitializedCopy(std.BstrVectorIterator _First, std.BstrVectorIterator _Last, _bstr_t* _Dest, std.BstrAllocator* _Al, std._Nonscalar_ptr_iterator_tag category) => BstrUninitializedCopy(_First._Ptr, _Last._Ptr, _Dest, _Al, 0, category);

    /// <summary>
    /// Copies [_First, _Last) into raw storage at _Dest, each copy sharing its source's data.
    /// </summary>
    internal static unsafe _bstr_t* BstrUninitializedCopy(_bstr_t* _First, _bstr_t* _Last, _bstr_t* _Dest, std.BstrAllocator* _Al, int __unnamed004, std._Nonscalar_ptr_iterator_tag __unnamed005) {
        for (; _First != _Last; _First = (_bstr_t*)((byte*)_First + 4), _Dest = (_bstr_t*)((byte*)_Dest + 4)) {
            BstrAllocatorConstruct(_Al, _Dest, _First);
        }
        return _Dest;
    }

    /// <summary>
    /// vector&lt;_bstr_t&gt; reserve: a _bstr_t is one 4-byte pointer to its shared data, so the
    /// elements move bit for bit as vector&lt;int&gt;'s do (005's ReserveIntVector).
    /// </summary>
    internal static unsafe void BstrVectorReserve(std.BstrVector* self, uint _Count) => ReserveIntVector((std.ha*)self, _Count);

    // ---- std::wstring (std.ib): 001's assign (WideString_Assign) ----

    internal static unsafe std.ib* AssignWideString(std.ib* self, char* _Ptr, uint _Count) => (std.ib*)WideString_Assign((std.oe*)self, _Ptr, _Count);

    internal static unsafe std.ib* AssignWideString(std.ib* self, std.ib* _Right, uint _Roff, uint _Count) => (std.ib*)WideString_Assign((std.oe*)self, (std.oe*)_Right, _Roff, _Count);

    // ---- std containers ----

    // The symbol list's 8-byte entries, ordered by the position in their first int.
    internal static unsafe void SymbolSortCopyEntry(ForexBoard.CFXTSymbolList.TSymbolInfo* _Dest, ForexBoard.CFXTSymbolList.TSymbolInfo* _Src) {
        *(long*)_Dest = *(long*)_Src;
    }

    internal static unsafe void SymbolSortSwap(ForexBoard.CFXTSymbolList.TSymbolInfo* _Left, ForexBoard.CFXTSymbolList.TSymbolInfo* _Right) {
        long entry = *(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = entry;
    }

    /// <summary>
    /// Push-heap: moves _Val up from _Hole past parents of lower position, not above _Top.
    /// </summary>
    internal static unsafe void SymbolSortPushHeap(ForexBoard.CFXTSymbolList.TSymbolInfo* _First, int _Hole, int _Top, ForexBoard.CFXTSymbolList.TSymbolInfo* _Val, ForexBoard.CFXTSymbolList.lessPosition _Pred) {
        for (int parent = (_Hole - 1) / 2; _Top < _Hole && *(int*)((byte*)_First + parent * 8) < *(int*)_Val; parent = (_Hole - 1) / 2) {
            SymbolSortCopyEntry((ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_First + _Hole * 8), (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_First + parent * 8));
            _Hole = parent;
        }
        SymbolSortCopyEntry((ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_First + _Hole * 8), _Val);
    }

    /// <summary>
    /// Pop-heap: the top entry goes to the last slot and the last entry sifts down from the top.
    /// </summary>
    internal static unsafe void SymbolSortPopHeap(ForexBoard.CFXTSymbolList.TSymbolInfo* _First, ForexBoard.CFXTSymbolList.TSymbolInfo* _Last, ForexBoard.CFXTSymbolList.lessPosition _Pred, int __unnamed003) {
        ForexBoard.CFXTSymbolList.TSymbolInfo* last = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_Last - 8);
        long value = *(long*)last;
        SymbolSortCopyEntry(last, _First);
        SymbolSortAdjustHeap(_First, 0, (int)(((byte*)last - (byte*)_First) >> 3), (ForexBoard.CFXTSymbolList.TSymbolInfo*)&value, _Pred);
    }

    // The list of std.lt nodes holds the same (key, _bstr_t) pairs as the appearance map.
    internal static unsafe void AppearancePairDestruct(std.lm* pair) {
        AppearancePairDestruct((std.AppearancePair*)pair);
    }

    internal static unsafe void AppearancePairCopyConstruct(std.lm* _Dest, std.lm* _Src) {
        AppearancePairCopyConstruct(null, (std.AppearancePair*)_Dest, (std.AppearancePair*)_Src);
    }

    /// <summary>
    /// Copies a symbol record; its name, the _bstr_t that SymbolFinder matches, leads it and is
    /// shared with one more reference.
    /// </summary>
    internal static unsafe void SymbolInfoCopyConstruct(ForexBoard.SymbolInfo* _Dest, ForexBoard.SymbolInfo* _Src) => ConstructBstr((_bstr_t*)_Dest, (_bstr_t*)_Src);

    internal static unsafe void VectorTidy(std.dh* vector) {
        if (*(int*)vector != 0) {
            DeallocateNode((std.dn*)((nint)vector + 12), *(dj**)vector, 0);
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }

    /// <summary>
    /// Moves [_First, _Last) to raw storage at _Ptr bit for bit and returns the end of the copy.
    /// </summary>
    internal static unsafe dj* UninitializedMove(dj* _First, dj* _Last, dj* _Ptr, std.dn* _Al, int __unnamed004, std._Nonscalar_ptr_iterator_tag __unnamed005) {
        uint size = (uint)((byte*)_Last - (byte*)_First);
        memmove(_Ptr, _First, size);
        return (dj*)((byte*)_Ptr + size);
    }

    // In-order steps through the red-black trees (001's TreeNext and TreePrev, by each node's
    // nil flag): the nil-flagged head closes the ring; from the head, -- goes to the rightmost node.
    internal static unsafe std.TextConstIterator* TextConstIteratorIncrement(std.TextConstIterator* iterator) { TreeNext((int*)iterator, 45); return iterator; }
    internal static unsafe std.NameIndexConstIterator* NameIndexConstIteratorIncrement(std.NameIndexConstIterator* iterator) { TreeNext((int*)iterator, 65); return iterator; }
    internal static unsafe std.AppearanceConstIterator* AppearanceConstIteratorIncrement(std.AppearanceConstIterator* iterator) { TreeNext((int*)iterator, 21); return iterator; }
    internal static unsafe std.AppearanceConstIterator* AppearanceConstIteratorDecrement(std.AppearanceConstIterator* iterator) { TreePrev((int*)iterator, 21); return iterator; }

    // Map destructors: every node, then the head.
    internal static unsafe void AppearanceTreeDestruct(std.AppearanceTree* tree) {
        AppearanceTreeErase(tree, *AppearanceTreeRoot(tree));
        AppearanceTreeValDestruct((std.AppearanceTreeVal*)tree);
    }

    internal static unsafe void NameIndexTreeDestruct(std.NameIndexTree* tree) {
        NameIndexTreeErase(tree, *NameIndexTreeRoot(tree));
        NameIndexTreeValDestruct((std.NameIndexTreeVal*)tree);
    }

    internal static unsafe void TextTreeDestruct(std.TextTree* tree) {
        TextTreeErase(tree, *TextTreeRoot(tree));
        TextTreeValDestruct((std.TextTreeVal*)tree);
    }

    // ---- ATL ----

    /// <summary>
    /// IUnknown::Release through the interface's vtable (slot 2).
    /// </summary>
    internal static unsafe uint ComRelease(void* unknown) {
        return ((delegate* unmanaged[Stdcall]<void*, uint>)(*(*(void***)unknown + 2)))(unknown);
    }

    /// <summary>
    /// CComEnumImpl's destructor for 4-byte items (interface pointers): an owned copy releases its
    /// items and frees the array (begin at 8, end at 12, flags at 20, BitOwn = 2); the owner at 4
    /// is released.
    /// </summary>
    internal static unsafe void DestroyUnknownEnumerator(ATL.UnknownEnumerator* enumerator) => ComEnumDestruct(enumerator, 4);

    /// <summary>
    /// The same for 8-byte items (CONNECTDATA: the sink's interface, then its cookie).
    /// </summary>
    internal static unsafe void DestroyConnectionEnumerator(ATL.ConnectionEnumerator* enumerator) => ComEnumDestruct(enumerator, 8);

    static unsafe void ComEnumDestruct(void* enumerator, int itemSize) {
        if ((*(int*)((nint)enumerator + 20) & 2) != 0) {
            for (int item = *(int*)((nint)enumerator + 8); item != *(int*)((nint)enumerator + 12); item += itemSize) {
                if (*(int*)item != 0) {
                    ComRelease((void*)*(int*)item);
                }
            }
            DeleteArray((void*)*(int*)((nint)enumerator + 8));
        }
        if (*(int*)((nint)enumerator + 4) != 0) {
            ComRelease((void*)*(int*)((nint)enumerator + 4));
        }
    }

    /// <summary>
    /// The connection point's destructor: frees its array of sinks, which follows the vtable.
    /// </summary>
    internal static unsafe void DestroyConnectionPoint(connection_point_helper.cn* events) {
        DestroyUnknownArray((ATL.CComDynamicUnkArray*)((nint)events + 4));
    }

    /// <summary>
    /// CAtlModule's Term: runs and frees the registered termination functions (at 12: function,
    /// argument, next), deletes the critical section at 16 and clears cbSize (4) so it runs once.
    /// </summary>
    internal static unsafe void AtlModuleTerm(ATL.CAtlModule* self) {
        if (*(int*)((nint)self + 4) == 0) {
            return;
        }
        for (int* element = *(int**)((nint)self + 12); element != null;) {
            ((delegate* unmanaged[Stdcall]<uint, void>)element[0])((uint)element[1]);
            int* next = (int*)element[2];
            @delete(element);
            element = next;
        }
        *(int*)((nint)self + 12) = 0;
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)((nint)self + 16));
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// The module's process-wide objects, which the exit functions that RegisterAtlModuleExit and RegisterScaleHelperExit register
    /// destroy: the ATL module and the DPI scale helper.
    /// </summary>
    internal static unsafe ATL.CAtlModule* _AtlModule;
    internal static unsafe DPIAware.ScaleHelper* s_scaleHelper;

    internal static unsafe void DestroyAtlModuleAtExit() {
        if (_AtlModule != null) {
            AtlModuleDestruct(_AtlModule);
        }
    }

    internal static unsafe void DestroyScaleHelperAtExit() {
        DestroyScaleHelper(s_scaleHelper);
        s_scaleHelper = null;
    }

    /// <summary>
    /// CSimpleStringT's Reallocate: the string manager (first field of the data header) grows the
    /// data in place (vtable slot 2); a failure or a length that needs no growth is out of memory.
    /// </summary>
    internal static unsafe void StringReallocate(ATL.CSimpleStringT* str, int nLength) {
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)str - 16);
        if (*(int*)((nint)data + 8) >= nLength || nLength <= 0) {
            ThrowOutOfMemory();
            return;
        }
        void* manager = (void*)*(int*)data;
        int newData = ((delegate* unmanaged[Thiscall]<void*, ATL.CStringData*, int, int, int>)(*(*(void***)manager + 2)))(manager, data, nLength, 2);
        if (newData == 0) {
            ThrowOutOfMemory();
        }
        *(int*)str = newData + 16;
    }

    /// <summary>
    /// CSimpleStringT's Fork: a shared string gets its own data from a clone of its manager
    /// (Clone slot 4, Allocate slot 0), with the text copied and one reference to the old data
    /// dropped (Free slot 1 for the last).
    /// </summary>
    internal static unsafe void StringFork(ATL.CSimpleStringT* str, int nLength) {
        ATL.CStringData* oldData = (ATL.CStringData*)(*(int*)str - 16);
        int oldLength = *(int*)((nint)oldData + 4);
        void* manager = (void*)*(int*)oldData;
        void* clone = ((delegate* unmanaged[Thiscall]<void*, void*>)(*(*(void***)manager + 4)))(manager);
        int newData = ((delegate* unmanaged[Thiscall]<void*, int, int, int>)(*(*(void***)clone + 0)))(clone, nLength, 2);
        if (newData == 0) {
            ThrowOutOfMemory();
        }
        int count = (oldLength < nLength ? oldLength : nLength) + 1;
        CopyStringChecked((char*)(newData + 16), count, (char*)((nint)oldData + 16), count);
        *(int*)(newData + 4) = oldLength;
        if (InterlockedDecrement((int*)((nint)oldData + 12)) <= 0) {
            ((delegate* unmanaged[Thiscall]<void*, ATL.CStringData*, void>)(*(*(void***)manager + 1)))(manager, oldData);
        }
        *(int*)str = newData + 16;
    }

    // ---- The symbol object (CFXTSymbol): listener handle 16, name 20, data feed 24, exchange 28,
    // category 32, price scale 40, min move 48, ISO flag 56, ask 72, bid 80; 88 bytes. ----

    /// <summary>
    /// CComCreator2's first half: creates a symbol with its managed listener in the GC handle at 16
    /// and hands it out; there is no outer object here.
    /// </summary>
    internal static unsafe int CreateSymbolInstance(void* pv, _GUID* riid, void** ppv) {
        if (ppv == null) {
            return HResults.E_POINTER;
        }
        *ppv = null;
        byte* symbol = (byte*)@new(88u);
        if (symbol == null) {
            return HResults.E_OUTOFMEMORY;
        }
        for (int i = 0; i < 88; i++) {
            symbol[i] = 0;
        }
        var listener = new ForexBoard.CFXTSymbol.CManagedListener((ForexBoard.CFXTSymbol*)symbol);
        *(int*)(16 + symbol) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(listener));
        *ppv = symbol;
        return 0;
    }

    /// <summary>
    /// The aggregated half: the symbol cannot be aggregated (CLASS_E_NOAGGREGATION).
    /// </summary>
    internal static unsafe int CreateAggregatedSymbolInstance(void* pv, _GUID* riid, void** ppv) {
        if (ppv == null) {
            return HResults.E_POINTER;
        }
        *ppv = null;
        return unchecked((int)0x80040110);
    }

    /// <summary>
    /// The symbol's destructor: lets go of its three strings and frees the listener's handle.
    /// </summary>
    internal static unsafe void SymbolDestruct(ForexBoard.CFXTSymbol* symbol) {
        for (int offset = 20; offset <= 28; offset += 4) {
            ReleaseBstr((_bstr_t*)(offset + (byte*)symbol));
        }
        if (*(int*)(16 + (byte*)symbol) != 0) {
            FreeListener((nu*)(16 + (byte*)symbol));
        }
    }

    /// <summary>
    /// Loads the symbol's status line (name, data feed and exchange as set) through the database's
    /// data loader; each result goes to the symbol's listener and on to OnDataLoaderResult.
    /// </summary>
    internal static unsafe int LoadSymbolData(ForexBoard.CFXTSymbol* symbol, ForexBoard.IDatabase* dataBase) {
        if (dataBase == null) {
            return HResults.E_POINTER;
        }
        string Text(int offset) {
            _bstr_t.Data_t* data = ((_bstr_t*)(offset + (byte*)symbol))->m_Data;
            return data == null || data->m_wstr == null ? null : new string(data->m_wstr);
        }
        var request = new ZendeDor.InstrumentDataRequest {
            Symbol = Text(20), DataFeed = Text(24), Exchange = Text(28), From = DateTime.Today, To = DateTime.Now,
        };
        ForexBoard.CFXTSymbol.CManagedListener listener = GetListener((ListenerRoot*)(16 + (byte*)symbol));
        DatabaseGetDataLoader((ForexBoard.CDatabaseWrapper*)dataBase).BeginLoadData(request, listener.OnDataLoaderResult, null);
        return 0;
    }

    /// <summary>
    /// Tells the listener whose GC handle is given that one of the symbol's values changed.
    /// </summary>
    internal static unsafe void NotifySymbolDataChanged(int listener, ForexBoard.eSymbolDataChanged what, double value) {
        var handle = (GCHandle)new IntPtr(listener);
        (handle.Target as ForexBoard.CFXTSymbol.CManagedListener)?.OnDataChanged(what, value);
    }

    // ---- Trading profiles (CFXTTrading): the profiles keep the profile names as a
    // vector<_bstr_t> at their start. ----

    /// <summary>
    /// Returns the profile names as a VARIANT holding a SAFEARRAY of BSTR.
    /// </summary>
    internal static unsafe int ProfilesGetList(ForexBoard.CTradingProfiles* profiles, tagVARIANT* List) {
        if (List == null) {
            return HResults.E_POINTER;
        }
        int count = (*(int*)((nint)profiles + 4) - *(int*)profiles) >> 2;
        var names = new string[count];
        for (int i = 0; i < count; i++) {
            _bstr_t.Data_t* data = (_bstr_t.Data_t*)*(int*)(*(int*)profiles + i * 4);
            names[i] = data == null || data->m_wstr == null ? "" : new string(data->m_wstr);
        }
        Marshal.GetNativeVariantForObject(names, (IntPtr)List);
        return 0;
    }

    /// <summary>
    /// Reads the profile names anew from the names of the files in the files folder, then returns
    /// them as ProfilesGetList does.
    /// </summary>
    internal static unsafe int ProfilesGetNamedList(ForexBoard.CTradingProfiles* profiles, _bstr_t* filesDir, tagVARIANT* List) {
        _bstr_t.Data_t* dir = filesDir->m_Data;
        if (dir == null || dir->m_wstr == null || !Directory.Exists(new string(dir->m_wstr))) {
            return HResults.E_FAIL;
        }
        BstrVectorTidy((std.BstrVector*)profiles);
        foreach (string file in Directory.GetFiles(new string(dir->m_wstr))) {
            _bstr_t name = default(_bstr_t);
            fixed (char* text = Path.GetFileNameWithoutExtension(file)) {
                BstrAssign(&name, text);
            }
            BstrVectorPushBack((std.BstrVector*)profiles, &name);
            BstrDataRelease(name.m_Data);
        }
        return ProfilesGetList(profiles, List);
    }

    /// <summary>
    /// Applies the profile that PutProfileName set: it becomes the one settings are saved under.
    /// Takes the object pointer, 4 bytes before the interface view that CFXTTrading lays out.
    /// </summary>
    internal static unsafe int ApplyProfile(ForexBoard.CFXTTrading* trading) {
        var view = (ForexBoard.CFXTTrading*)((byte*)trading + 4);
        AssignBstr(&view->_saverName, &view->_profileName);
        return 0;
    }

    // ---- WTL controls and drawing ----

    // The window-implementation destructors free the thunk that starts 8 bytes in.
    internal static unsafe void ButtonExImplRootDestruct(WTL.ButtonExImplRoot* root) {
        ThunkDestroy((ATL.CWndProcThunk*)((byte*)root + 8));
    }

    internal static unsafe void ButtonSTDestruct(CButtonST* button) {
        ThunkDestroy((ATL.CWndProcThunk*)((byte*)button + 8));
    }

    internal static unsafe void NumberEditDestruct(WTLControls.NumberEditors.CNumberEditCtrl* editor) {
        NumberEditWindowImplDestruct((ATL.NumberEditWindowImpl*)editor);
    }

    /// <summary>
    /// The button's window procedure (the thunk hands in the object in place of the window): the
    /// message becomes the current one (at 24) while the message map runs, and what the map does
    /// not handle goes to the original procedure.
    /// </summary>
    internal static unsafe int ButtonBaseWindowProc(HWND__* hWnd, uint uMsg, uint wParam, int lParam) {
        CButtonST* button = (CButtonST*)hWnd;
        int* message = stackalloc int[9];
        message[0] = *(int*)((byte*)button + 4);
        message[1] = (int)uMsg;
        message[2] = (int)wParam;
        message[3] = lParam;
        message[7] = 36;
        message[8] = 1;
        int previous = *(int*)((byte*)button + 24);
        *(int*)((byte*)button + 24) = (int)message;
        int result = 0;
        if (ButtonProcessWindowMessage(button, (HWND__*)message[0], uMsg, wParam, lParam, &result, 0) == 0) {
            result = DefaultWindowProc((ATL.pb*)button);
        }
        *(int*)((byte*)button + 24) = previous;
        return result;
    }

    /// <summary>
    /// The button's message map: each message it handles goes to its handler with the handled flag
    /// set, and the flag the handler leaves is the answer.
    /// </summary>
    internal static unsafe int ButtonMessageMap(CButtonST* button, HWND__* hWnd, uint uMsg, uint wParam, int lParam, int* lResult, uint dwMsgMapID) {
        ButtonSetMsgHandled(button, 1);
        *lResult = 0;
        switch (uMsg) {
            case 0x0002:
                ButtonOnDestroy(button);
                break;
            case 0x0008:
                *lResult = ButtonOnKillFocus(button, (HWND__*)wParam);
                break;
            case 0x001F:
                ButtonOnCancelMode(button);
                break;
            case 0x0020:
                *lResult = ButtonOnSetCursor(button, (HWND__*)wParam, (uint)lParam & 0xFFFF, (uint)lParam >> 16);
                break;
            case 0x0215:
                ButtonOnCaptureChanged(button, (HWND__*)lParam);
                break;
            case 0x02A3:
                ButtonCancelHover(button);
                break;
            case 0x202B:
                ButtonDrawItem(button, (tagDRAWITEMSTRUCT*)lParam);
                *lResult = 1;
                break;
            default:
                return 0;
        }
        return ButtonIsMsgHandled(button);
    }

    /// <summary>
    /// Draws a button item: the face, a raised edge (sunken while selected), the window's text in
    /// the colour given, and the focus rectangle when focused.
    /// </summary>
    internal static unsafe void RendererDrawButton(CButtonSTRenderer* renderer, tagDRAWITEMSTRUCT* lpDIS, uint clrText) {
        uint state = *(uint*)((byte*)lpDIS + 16);
        int hWnd = *(int*)((byte*)lpDIS + 20);
        int hDC = *(int*)((byte*)lpDIS + 24);
        tagRECT* rect = (tagRECT*)((byte*)lpDIS + 28);
        char* text = stackalloc char[256];
        FillRect(hDC, rect, GetSysColorBrush(15));
        DrawEdge(hDC, rect, (state & 1) != 0 ? 10u : 5u, 15u);
        GetWindowTextW(hWnd, text, 256);
        DrawRendererText((WTLControls.CButtonSTRendererEx*)renderer, (HDC__*)hDC, (HFONT__*)SendMessageW(hWnd, 0x31, 0, 0), rect, text, state, clrText, 0);
        if ((state & 0x10) != 0) {
            DrawFocusRect(hDC, rect);
        }
    }

    internal static unsafe void RendererDrawNormal(CButtonSTRenderer* renderer, tagDRAWITEMSTRUCT* lpDIS) {
        RendererDrawButton(renderer, lpDIS, GetSysColor(18));
    }

    internal static unsafe void RendererDrawDisabled(CButtonSTRenderer* renderer, tagDRAWITEMSTRUCT* lpDIS) {
        RendererDrawButton(renderer, lpDIS, GetSysColor(17));
    }

    /// <summary>
    /// Draws text centred on one line in the font and colour given, over the background; the
    /// format flags given are added.
    /// </summary>
    internal static unsafe void DrawRendererText(WTLControls.CButtonSTRendererEx* renderer, HDC__* hDC, HFONT__* hFont, tagRECT* rcDraw, char* pText, uint uState, uint clrText, int nFormat) {
        if (pText == null) {
            return;
        }
        int saved = SaveDC(hDC);
        if (hFont != null) {
            SelectObject(hDC, hFont);
        }
        SetTextColor((int)hDC, clrText);
        SetBkMode((int)hDC, 1);
        DrawTextW((int)hDC, pText, -1, rcDraw, 0x25u | (uint)nFormat);
        RestoreDC(hDC, saved);
    }

    /// <summary>
    /// Draw3dRect: the top and left edges in the first colour, the right and bottom ones in the
    /// second, each filled as a solid rectangle.
    /// </summary>
    internal static unsafe void DcDraw3dRect(WTL.DeviceContext* dc, int x, int y, int cx, int cy, uint clrTopLeft, uint clrBottomRight) {
        int* edges = stackalloc int[16] {
            x, y, x + cx - 1, y + 1,
            x, y, x + 1, y + cy - 1,
            x + cx - 1, y, x + cx, y + cy,
            x, y + cy - 1, x + cx, y + cy,
        };
        for (int i = 0; i < 4; i++) {
            uint previous = SetBkColor(*(int*)dc, i < 2 ? clrTopLeft : clrBottomRight);
            ExtTextOutW(*(int*)dc, 0, 0, 2u, (tagRECT*)(edges + i * 4), null, 0, null);
            SetBkColor(*(int*)dc, previous);
        }
    }

    /// <summary>
    /// Reads the screen's DPI (at 0 and 4) while either is still unknown (-1).
    /// </summary>
    internal static unsafe void InitDpi(DPIAware.ScaleHelper* scale) {
        if (*(int*)scale == -1 || *(int*)((byte*)scale + 4) == -1) {
            HDC__* dc = GetDC(0);
            if (dc != null) {
                *(int*)scale = GetDeviceCaps(dc, 88);
                *(int*)((byte*)scale + 4) = GetDeviceCaps(dc, 90);
                ReleaseDC(0, dc);
            }
        }
    }

    // ---- The number editor (window at 4, value at 64) ----

    /// <summary>
    /// Reads the editor's text as a number in the user's format.
    /// </summary>
    internal static unsafe bool NumberEditReadText(WTLControls.NumberEditors.CNumberEditCtrl* editor, out double value) {
        char* text = stackalloc char[64];
        GetWindowTextW(*(int*)((byte*)editor + 4), text, 64);
        return double.TryParse(new string(text), NumberStyles.Float, CultureInfo.CurrentCulture, out value);
    }

    /// <summary>
    /// The text is a number.
    /// </summary>
    internal static unsafe bool NumberEditHasNumber(WTLControls.NumberEditors.CNumberEditCtrl* editor) {
        return NumberEditReadText(editor, out _);
    }

    /// <summary>
    /// Takes the text's number as the value; true when it is a number other than the value held.
    /// </summary>
    internal static unsafe bool NumberEditTakeValue(WTLControls.NumberEditors.CNumberEditCtrl* editor) {
        if (!NumberEditReadText(editor, out double value) || value == *(double*)((byte*)editor + 64)) {
            return false;
        }
        *(double*)((byte*)editor + 64) = value;
        return true;
    }

    /// <summary>
    /// Shows the value given as the editor's text.
    /// </summary>
    internal static unsafe void NumberEditShowValue(WTLControls.NumberEditors.CNumberEditCtrl* editor, double* value) {
        fixed (char* text = value->ToString(CultureInfo.CurrentCulture)) {
            SetWindowTextW(*(int*)((byte*)editor + 4), text);
        }
    }

    internal static unsafe void NumberEditScrollToEnd(WTLControls.NumberEditors.CNumberEditCtrl* editor) => FXTBackEnd.Module1.NumberEditScrollToEnd(editor);

    /// <summary>
    /// The value-changed message: passed on to the parent window with the editor's id and window.
    /// </summary>
    internal static unsafe int NumberEditNotifyParent(WTLControls.NumberEditors.CNumberEditCtrl* editor, uint uMsg, uint wParam, int lParam, int* bHandled) {
        int hWnd = *(int*)((byte*)editor + 4);
        *bHandled = 1;
        return SendMessageW(GetParent(hWnd), uMsg, (uint)GetDlgCtrlID(hWnd), hWnd);
    }

    // ---- Order confirmation ----

    /// <summary>
    /// Recalculation after an editor's value changed: the dialog (window at 4) is drawn anew.
    /// </summary>
    internal static unsafe void OrderDialogRecalculate(ForexBoard.COrderConfirmationDlg* dialog) {
        InvalidateRect(*(int*)((byte*)dialog + 4), null, 1);
        UpdateWindow(*(int*)((byte*)dialog + 4));
    }

    /// <summary>
    /// Creates the platform's property dialog in-process and keeps its dispatch interface.
    /// </summary>
    internal static unsafe int CreatePropertyDialog(CMCPropertyDialogWrap* wrap, ITS_MCPropDS.IMCPropertyDialog** dialog) {
        Guid clsid = default(Guid);
        Guid iid = IID_IDispatch;
        int hr;
        fixed (char* progId = "ITS_MCPropDS.MCPropertyDialog") {
            hr = CLSIDFromProgID(progId, (_GUID*)&clsid);
        }
        if (hr < 0) {
            return hr;
        }
        return CoCreateInstance((_GUID*)&clsid, null, 1u, (_GUID*)&iid, (void**)dialog);
    }

    // ---- ATL CString and character helpers ----

    /// <summary>
    /// Cuts the string to nNewLength characters.
    /// </summary>
    internal static unsafe void StringTruncate(ATL.CSimpleStringT* str, int nNewLength) {
        char* buffer = PrepareStringBuffer(str, nNewLength);
        *(int*)(*(int*)str - 12) = nNewLength;
        buffer[nNewLength] = '\0';
    }

    internal static unsafe int CharTraitsCompare(char* _First1, char* _First2, uint _Count) {
        for (; _Count > 0; _Count--, _First1++, _First2++) {
            if (*_First1 != *_First2) {
                return *_First1 < *_First2 ? -1 : 1;
            }
        }
        return 0;
    }

    internal static unsafe int StringCompare(int psz1, char* psz2) => wcscmp((char*)psz1, psz2);

    // ---- std::basic_streambuf<char> (the stringbuf's get and put areas): 005's (NarrowStreambufEback ... NarrowStreambufSetp) ----

    internal static unsafe sbyte* StreambufEback(std.NarrowStreambuf* buffer) => NarrowStreambufEback((std.jl*)buffer);
    internal static unsafe sbyte* StreambufGptr(std.NarrowStreambuf* buffer) => NarrowStreambufGptr((std.jl*)buffer);
    internal static unsafe sbyte* StreambufEgptr(std.NarrowStreambuf* buffer) => NarrowStreambufEgptr((std.jl*)buffer);
    internal static unsafe sbyte* StreambufPptr(std.NarrowStreambuf* buffer) => NarrowStreambufPptr((std.jl*)buffer);
    internal static unsafe sbyte* StreambufEpptr(std.NarrowStreambuf* buffer) => NarrowStreambufEpptr((std.jl*)buffer);
    internal static unsafe void StreambufGbump(std.NarrowStreambuf* buffer, int _Off) => NarrowStreambufGbump((std.jl*)buffer, _Off);
    internal static unsafe void StreambufSetg(std.NarrowStreambuf* buffer, sbyte* _First, sbyte* _Next, int _Last) => NarrowStreambufSetg((std.jl*)buffer, _First, _Next, (sbyte*)_Last);
    internal static unsafe void StreambufSetp(std.NarrowStreambuf* buffer, sbyte* _First, sbyte* _Last) => NarrowStreambufSetp((std.jl*)buffer, _First, _Last);

    /// <summary>
    /// The stream's own destructor, given its basic_ios base (96 bytes in), as 005's
    /// DestroyWideInputFileStream is: it frees nothing; ios_base's (DestroyIosBase) follows.
    /// </summary>
    internal static unsafe void StreamDestruct(std.ux* ios) {
    }


    // ---- The order-category and time-in-force name maps ----
    // Both are map<int, _bstr_t> in 24-byte nodes (pair at 12, colour and nil flags at 20 and 21),
    // as 001's symbol-storage map adg, whose destructor DestroyTree frees them.

    internal static unsafe void OrderCategoryTreeDestruct(std.adf* tree) => DestroyTree((std.adg*)tree);

    internal static unsafe void TimeInForceTreeDestruct(std.adg* tree) => DestroyTree(tree);
}
