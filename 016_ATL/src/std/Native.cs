/*
 * Binds native entry points through DllImport and wraps C++ runtime operations as small static
 * methods. Several functions are declared more than once, so each call site can pass a handle or
 * address as int, uint or a typed pointer. Memory from @new comes from the ucrtbase malloc, and
 * delete and DeleteArray both call free from the same DLL, so blocks from @new must be released
 * through them. Failed HRESULTs leave through _com_issue_error or AtlThrow as COMException, which
 * is also how ConvertBstrToString reports a failed allocation. _atexit_m keeps its only state in
 * the AppDomain's ProcessExit event.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The Windows, GDI, GDI+, OLE Automation and C runtime functions that 016's native code calls, in
/// the forms its calls use (handles pass as int where the 32-bit code keeps them in an int), and
/// the C++ runtime operators it relies on.
/// </summary>
internal partial class Module1 {
    /// <summary>
    /// Atomically adds one to the int at lpAddend and returns the new value. Two threads that both
    /// increment from 1 get 2 and 3, never 2 twice.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern unsafe int InterlockedIncrement(int* lpAddend);
    /// <summary>
    /// Returns the value after subtracting one, so a result of 0 means the counter has just reached
    /// zero.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern unsafe int InterlockedDecrement(int* lpAddend);
    /// <summary>
    /// Takes the section's address as an int, while the overload further down takes a typed
    /// pointer. Each leave must pair with an EnterCriticalSection made on the same thread.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern void LeaveCriticalSection(int lpCriticalSection);
    /// <summary>
    /// Valid only for an initialized section that no thread owns. The section cannot be entered
    /// again until it is initialized anew.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    /// <summary>
    /// Returns nonzero on success. dwSpinCount is how many times a waiting thread spins on a
    /// multiprocessor before it blocks.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern unsafe int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* lpCriticalSection, uint dwSpinCount);
    /// <summary>
    /// Reads the calling thread's last error code. Later API calls may overwrite it, so it must be
    /// read right after the failing call.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern uint GetLastError();
    /// <summary>
    /// Computes nNumber * nNumerator / nDenominator with a 64-bit intermediate and rounds the
    /// result. MulDiv(9, 96, 72) gives 12, and a zero denominator or an overflow gives -1.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern int MulDiv(int nNumber, int nNumerator, int nDenominator);
    [DllImport("kernel32.dll")] internal static extern int FreeLibrary(uint hLibModule);
    /// <summary>
    /// Counts the characters before the terminating null; ConvertBstrToString uses it to size its
    /// conversion.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern unsafe int lstrlenW(char* lpString);
    /// <summary>
    /// With a null output buffer and cbMultiByte 0, it returns the bytes needed instead of
    /// converting anything.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern unsafe int WideCharToMultiByte(uint CodePage, uint dwFlags, char* lpWideCharStr, int cchWideChar, sbyte* lpMultiByteStr, int cbMultiByte, sbyte* lpDefaultChar, int* lpUsedDefaultChar);
    /// <summary>
    /// Supplies the heap that FreeStdCallThunk returns thunks to; a block must go back to the heap
    /// it came from.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern unsafe void* GetProcessHeap();
    [DllImport("kernel32.dll")] internal static extern unsafe int HeapFree(void* hHeap, uint dwFlags, void* lpMem);

    /// <summary>
    /// Passes a message on to the previous window procedure, here given as an unmanaged stdcall
    /// pointer. The next overload takes that procedure as an int address.
    /// </summary>
    [DllImport("user32.dll")] internal static extern unsafe int CallWindowProcW(delegate* unmanaged[Stdcall]<HWND__*, uint, uint, nint, nint> lpPrevWndFunc, int hWnd, uint Msg, uint wParam, int lParam);
    [DllImport("user32.dll")] internal static extern int CallWindowProcW(int lpPrevWndFunc, int hWnd, uint Msg, uint wParam, int lParam);
    /// <summary>
    /// At the terminating null it returns the same pointer, so a loop that walks the string stops
    /// there.
    /// </summary>
    [DllImport("user32.dll")] internal static extern unsafe char* CharNextW(char* lpsz);
    [DllImport("user32.dll")] internal static extern unsafe int CopyRect(tagRECT* lprcDst, tagRECT* lprcSrc);
    [DllImport("user32.dll")] internal static extern unsafe int DrawEdge(int hdc, tagRECT* qrc, uint edge, uint grfFlags);
    [DllImport("user32.dll")] internal static extern unsafe int DrawFocusRect(int hDC, tagRECT* lprc);
    /// <summary>
    /// A cchText of -1 means the text is null-terminated. Some format flags make the call rewrite
    /// lprc, so pass a copy when the rectangle is still needed.
    /// </summary>
    [DllImport("user32.dll")] internal static extern unsafe int DrawTextW(int hdc, char* lpchText, int cchText, tagRECT* lprc, uint format);
    /// <summary>
    /// Fills the left and top edges but not the right and bottom ones.
    /// </summary>
    [DllImport("user32.dll")] internal static extern unsafe int FillRect(int hDC, tagRECT* lprc, HBRUSH__* hbr);
    [DllImport("user32.dll")] internal static extern unsafe int FrameRect(int hDC, tagRECT* lprc, HBRUSH__* hbr);
    [DllImport("user32.dll")] internal static extern unsafe HWND__* GetCapture();
    /// <summary>
    /// Each DC taken here must be given back through ReleaseDC with the same window handle.
    /// </summary>
    [DllImport("user32.dll")] internal static extern unsafe HDC__* GetDC(int hWnd);
    [DllImport("user32.dll")] internal static extern int GetDlgCtrlID(int hWnd);
    /// <summary>
    /// Returns null when the dialog has no control with that ID.
    /// </summary>
    [DllImport("user32.dll")] internal static extern unsafe HWND__* GetDlgItem(int hDlg, int nIDDlgItem);
    [DllImport("user32.dll")] internal static extern int GetParent(int hWnd);
    [DllImport("user32.dll")] internal static extern unsafe int GetWindowTextW(int hWnd, char* lpString, int nMaxCount);
    [DllImport("user32.dll")] internal static extern unsafe int SetWindowTextW(int hWnd, char* lpString);
    [DllImport("user32.dll")] internal static extern uint GetSysColor(int nIndex);
    [DllImport("user32.dll")] internal static extern unsafe HBRUSH__* GetSysColorBrush(int nIndex);
    [DllImport("user32.dll")] internal static extern unsafe int InflateRect(tagRECT* lprc, int dx, int dy);
    /// <summary>
    /// Passing 0 for lpRect invalidates the whole client area. A nonzero bErase has the background
    /// erased at the next paint.
    /// </summary>
    [DllImport("user32.dll")] internal static extern int InvalidateRect(int hWnd, int lpRect, int bErase);
    [DllImport("user32.dll")] internal static extern unsafe int InvalidateRect(int hWnd, tagRECT* lpRect, int bErase);
    /// <summary>
    /// Returns nonzero when the rectangle has no width or no height, for example when left and
    /// right are both 10.
    /// </summary>
    [DllImport("user32.dll")] internal static extern unsafe int IsRectEmpty(tagRECT* lprc);
    [DllImport("user32.dll")] internal static extern int IsWindowVisible(int hWnd);
    [DllImport("user32.dll")] internal static extern unsafe int OffsetRect(tagRECT* lprc, int dx, int dy);
    [DllImport("user32.dll")] internal static extern int ReleaseCapture();
    [DllImport("user32.dll")] internal static extern unsafe int ReleaseDC(int hWnd, HDC__* hDC);
    /// <summary>
    /// Sends synchronously and returns the window procedure's result.
    /// </summary>
    [DllImport("user32.dll")] internal static extern int SendMessageW(int hWnd, uint Msg, uint wParam, int lParam);
    /// <summary>
    /// For messages whose lParam points at a SYSTEMTIME, which must stay valid until the call
    /// returns.
    /// </summary>
    [DllImport("user32.dll")] internal static extern unsafe int SendMessageW(int hWnd, uint Msg, uint wParam, _SYSTEMTIME* lParam);
    /// <summary>
    /// Returns the window that held capture before this call, or null if none did.
    /// </summary>
    [DllImport("user32.dll")] internal static extern unsafe HWND__* SetCapture(int hWnd);
    [DllImport("user32.dll")] internal static extern uint SetCursor(uint hCursor);
    /// <summary>
    /// When the update region is not empty, sends WM_PAINT straight to the window rather than
    /// through the message queue.
    /// </summary>
    [DllImport("user32.dll")] internal static extern int UpdateWindow(int hWnd);

    [DllImport("gdi32.dll")] internal static extern unsafe int BitBlt(int hdc, int x, int y, int cx, int cy, HDC__* hdcSrc, int x1, int y1, uint rop);
    [DllImport("gdi32.dll")] internal static extern int BitBlt(int hdc, int x, int y, int cx, int cy, int hdcSrc, int x1, int y1, uint rop);
    [DllImport("gdi32.dll")] internal static extern unsafe HBITMAP__* CreateBitmap(int nWidth, int nHeight, uint nPlanes, uint nBitCount, void* lpBits);
    /// <summary>
    /// Pass a screen-compatible DC here. A freshly created memory DC holds a one-by-one monochrome
    /// bitmap, and the new bitmap would then be monochrome too.
    /// </summary>
    [DllImport("gdi32.dll")] internal static extern unsafe HBITMAP__* CreateCompatibleBitmap(HDC__* hdc, int cx, int cy);
    /// <summary>
    /// Pens and brushes created here live until DeleteObject is called, and they must be selected
    /// out of every DC first.
    /// </summary>
    [DllImport("gdi32.dll")] internal static extern unsafe HPEN__* CreatePen(int iStyle, int cWidth, uint color);
    [DllImport("gdi32.dll")] internal static extern unsafe HBRUSH__* CreateSolidBrush(uint color);
    [DllImport("gdi32.dll")] internal static extern int DeleteDC(uint hdc);
    [DllImport("gdi32.dll")] internal static extern int DeleteDC(int hdc);
    /// <summary>
    /// Fails for an invalid handle or for an object that is still selected into a DC.
    /// </summary>
    [DllImport("gdi32.dll")] internal static extern int DeleteObject(int ho);
    [DllImport("gdi32.dll")] internal static extern int DeleteObject(uint ho);
    [DllImport("gdi32.dll")] internal static extern unsafe int DeleteObject(void* ho);
    /// <summary>
    /// c counts characters, not bytes; a null lpDx keeps the font's default spacing.
    /// </summary>
    [DllImport("gdi32.dll")] internal static extern unsafe int ExtTextOutW(int hdc, int x, int y, uint options, tagRECT* lprect, char* lpString, uint c, int* lpDx);
    /// <summary>
    /// With LOGPIXELSY it returns the pixels per logical inch, 96 at standard scaling, which is the
    /// usual MulDiv numerator.
    /// </summary>
    [DllImport("gdi32.dll")] internal static extern unsafe int GetDeviceCaps(HDC__* hdc, int index);
    [DllImport("gdi32.dll")] internal static extern uint GetObjectType(uint h);
    /// <summary>
    /// Measures in the font currently selected into the DC, so select the font before measuring.
    /// </summary>
    [DllImport("gdi32.dll")] internal static extern unsafe int GetTextExtentPoint32W(HDC__* hdc, char* lpString, int c, tagSIZE* psizl);
    /// <summary>
    /// Draws from the current position up to but not including the end point, then moves the
    /// current position there; MoveToEx sets the starting point.
    /// </summary>
    [DllImport("gdi32.dll")] internal static extern int LineTo(int hdc, int x, int y);
    [DllImport("gdi32.dll")] internal static extern unsafe int MoveToEx(int hdc, int x, int y, tagPOINT* lppt);
    /// <summary>
    /// An nSavedDC of -1 restores the state from the most recent SaveDC, and SaveDC returns 0 on
    /// failure.
    /// </summary>
    [DllImport("gdi32.dll")] internal static extern unsafe int RestoreDC(HDC__* hdc, int nSavedDC);
    [DllImport("gdi32.dll")] internal static extern unsafe int SaveDC(HDC__* hdc);
    /// <summary>
    /// Returns the object that was selected before, which must be selected back in before the new
    /// object is deleted.
    /// </summary>
    [DllImport("gdi32.dll")] internal static extern int SelectObject(int hdc, int h);
    [DllImport("gdi32.dll")] internal static extern unsafe void* SelectObject(int hdc, void* h);
    [DllImport("gdi32.dll")] internal static extern unsafe void* SelectObject(HDC__* hdc, void* h);
    /// <summary>
    /// Returns the previous color, so a caller can restore it afterwards.
    /// </summary>
    [DllImport("gdi32.dll")] internal static extern uint SetBkColor(int hdc, uint color);
    [DllImport("gdi32.dll")] internal static extern int SetBkMode(int hdc, int mode);
    [DllImport("gdi32.dll")] internal static extern uint SetTextColor(int hdc, uint color);

    /// <summary>
    /// cbData is in bytes and, for a string, includes the terminating null, so the UTF-16 string
    /// "abc" needs 8.
    /// </summary>
    [DllImport("advapi32.dll")] internal static extern unsafe int RegSetValueExW(int hKey, char* lpValueName, uint Reserved, uint dwType, byte* lpData, uint cbData);

    [DllImport("ole32.dll")] internal static extern unsafe int CLSIDFromProgID(char* lpszProgID, _GUID* lpclsid);
    /// <summary>
    /// On success, ppv holds the interface named by riid with one reference that the caller must
    /// release.
    /// </summary>
    [DllImport("ole32.dll")] internal static extern unsafe int CoCreateInstance(_GUID* rclsid, void* pUnkOuter, uint dwClsContext, _GUID* riid, void** ppv);

    /// <summary>
    /// Fails while the array is locked, so each SafeArrayLock needs its SafeArrayUnlock before this
    /// call.
    /// </summary>
    [DllImport("oleaut32.dll")] internal static extern unsafe int SafeArrayDestroy(tagSAFEARRAY* psa);
    [DllImport("oleaut32.dll")] internal static extern unsafe int SafeArrayGetVartype(tagSAFEARRAY* psa, ushort* pvt);
    [DllImport("oleaut32.dll")] internal static extern unsafe int SafeArrayUnlock(tagSAFEARRAY* psa);
    [DllImport("oleaut32.dll")] internal static extern unsafe char* SysAllocString(char* psz);
    /// <summary>
    /// Allocates len bytes plus a terminator; a null psz leaves the contents uninitialized.
    /// </summary>
    [DllImport("oleaut32.dll")] internal static extern unsafe char* SysAllocStringByteLen(sbyte* psz, uint len);
    [DllImport("oleaut32.dll")] internal static extern unsafe void SysFreeString(char* bstrString);
    [DllImport("oleaut32.dll")] internal static extern void SysFreeString(uint bstrString);
    /// <summary>
    /// Returns the length in bytes, whereas SysStringLen returns characters: for the BSTR "ab" this
    /// gives 4 and SysStringLen gives 2.
    /// </summary>
    [DllImport("oleaut32.dll")] internal static extern unsafe uint SysStringByteLen(char* bstr);
    [DllImport("oleaut32.dll")] internal static extern uint SysStringLen(uint pbstr);
    /// <summary>
    /// Source and destination may be the same VARIANT, which converts it in place.
    /// </summary>
    [DllImport("oleaut32.dll")] internal static extern unsafe int VariantChangeType(tagVARIANT* pvargDest, tagVARIANT* pvarSrc, ushort wFlags, ushort vt);
    /// <summary>
    /// Frees whatever the VARIANT owns, such as a BSTR, interface or array, and sets its type to
    /// VT_EMPTY.
    /// </summary>
    [DllImport("oleaut32.dll")] internal static extern unsafe int VariantClear(tagVARIANT* pvarg);
    [DllImport("oleaut32.dll")] internal static extern unsafe int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc);
    /// <summary>
    /// Sets the type to VT_EMPTY without freeing anything, so use it only on fresh memory.
    /// </summary>
    [DllImport("oleaut32.dll")] internal static extern unsafe void VariantInit(tagVARIANT* pvarg);

    /// <summary>
    /// Angles are in degrees, measured clockwise from the x-axis, on the ellipse bounded by x, y,
    /// width and height.
    /// </summary>
    [DllImport("gdiplus.dll")] internal static extern Gdiplus.Status GdipAddPathArcI(int path, int x, int y, int width, int height, float startAngle, float sweepAngle);
    [DllImport("gdiplus.dll")] internal static extern Gdiplus.Status GdipAddPathLineI(int path, int x1, int y1, int x2, int y2);
    /// <summary>
    /// Joins the figure's last point to its first, while GdipStartPathFigure begins a new figure
    /// and leaves the current one open.
    /// </summary>
    [DllImport("gdiplus.dll")] internal static extern Gdiplus.Status GdipClosePathFigure(int path);
    [DllImport("gdiplus.dll")] internal static extern Gdiplus.Status GdipDeleteGraphics(int graphics);
    [DllImport("gdiplus.dll")] internal static extern Gdiplus.Status GdipDeletePath(int path);
    [DllImport("gdiplus.dll")] internal static extern Gdiplus.Status GdipDeletePen(int pen);
    [DllImport("gdiplus.dll")] internal static extern unsafe Gdiplus.Status GdipDrawImageI(int graphics, Gdiplus.GpImage* image, int x, int y);
    [DllImport("gdiplus.dll")] internal static extern unsafe void GdipFree(void* ptr);
    [DllImport("gdiplus.dll")] internal static extern Gdiplus.Status GdipStartPathFigure(int path);

    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe void free(void* block);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern void free(uint block);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe void* malloc(uint size);
    /// <summary>
    /// Resizes the block to count * size bytes and zeroes any bytes added past the old size.
    /// </summary>
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe void* _recalloc(void* block, uint count, uint size);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe void* _recalloc(uint block, uint count, uint size);
    /// <summary>
    /// Returns a nonzero error code instead of copying when count exceeds destSize.
    /// </summary>
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe int memcpy_s(void* dest, uint destSize, void* src, uint count);
    /// <summary>
    /// Copies correctly even when the source and destination overlap.
    /// </summary>
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe void* memmove(void* dest, void* src, uint count);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe int memmove_s(void* dest, uint destSize, void* src, uint count);
    /// <summary>
    /// Compares at most count characters without regard to case; it is bound to the _strnicmp
    /// export.
    /// </summary>
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_strnicmp")] internal static extern unsafe int strnicmp(sbyte* string1, sbyte* string2, uint count);
    /// <summary>
    /// The terminating null counts as part of the string, so searching for '\0' finds the end.
    /// </summary>
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe char* wcschr(char* str, char c);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe int wcscmp(char* string1, char* string2);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe int wcsncpy_s(char* dest, uint destSize, char* src, uint count);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe int wmemcpy_s(char* dest, uint destSize, char* src, uint count);

    [DllImport("kernel32.dll")] internal static extern int CloseHandle(IntPtr hObject);
    /// <summary>
    /// Returns WAIT_OBJECT_0 when the object is signaled and WAIT_TIMEOUT when the wait runs out.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);
    [DllImport("kernel32.dll")] internal static extern int SetEvent(IntPtr hEvent);
    [DllImport("kernel32.dll")] internal static extern int ResetEvent(IntPtr hEvent);
    /// <summary>
    /// Blocks until the section is free. The owning thread may enter again, and each entry needs
    /// its own leave.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    [DllImport("kernel32.dll")] internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    /// <summary>
    /// Takes the counter's address as an int value rather than as a pointer.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern int InterlockedIncrement(int lpAddend);
    [DllImport("kernel32.dll")] internal static extern unsafe void* FindResourceExW(HINSTANCE__* hModule, char* lpType, char* lpName, ushort wLanguage);
    /// <summary>
    /// With cchBufferMax set to 0, lpBuffer receives a read-only pointer to the string resource
    /// itself, and the result is the string's length.
    /// </summary>
    [DllImport("user32.dll")] internal static extern unsafe int LoadStringW(HINSTANCE__* hInstance, uint uID, char* lpBuffer, int cchBufferMax);
    /// <summary>
    /// Never reads past numberOfElements characters, even when the buffer has no terminator.
    /// </summary>
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe UIntPtr wcsnlen(char* str, UIntPtr numberOfElements);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe int fclose(_iobuf* stream);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe int setvbuf(_iobuf* stream, sbyte* buffer, int mode, uint size);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe ushort ungetwc(ushort c, _iobuf* stream);
    /// <summary>
    /// Locks the stream, with _unlock_file as its matching release around stream access.
    /// </summary>
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern void _lock_file(uint file);
    [DllImport("ucrtbase.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern void _unlock_file(uint file);
    /// <summary>std::ios_base's destructor body (the C++ runtime's).</summary>
    [DllImport("msvcp100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_Ios_base_dtor@ios_base@std@@CAXPAV12@@Z")] internal static extern unsafe void _Ios_base_dtor(std.jo* ios);
    /// <summary>std::use_facet&lt;codecvt&lt;wchar_t, char, mbstate_t&gt;&gt; (the C++ runtime's instance).</summary>
    [DllImport("msvcp100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??$use_facet@V?$codecvt@_WDH@std@@@std@@YAABV?$codecvt@_WDH@0@ABVlocale@0@@Z")] internal static extern unsafe std.ju* use_facet_codecvt(std.locale* loc);

    [DllImport("kernel32.dll")] internal static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    [DllImport("kernel32.dll")] internal static extern void SetLastError(uint dwErrCode);
    /// <summary>
    /// Returns the value that Target held before the exchange.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern unsafe int InterlockedExchange(int* Target, int Value);
    /// <summary>
    /// Stores Exchange only when *Destination equals Comperand, and returns the prior value either
    /// way. With 5 stored, (dest, 7, 5) leaves 7 and returns 5, while (dest, 7, 4) leaves 5 in
    /// place.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern unsafe int InterlockedCompareExchange(int* Destination, int Exchange, int Comperand);
    [DllImport("kernel32.dll")] internal static extern unsafe void* VirtualAlloc(void* lpAddress, uint dwSize, uint flAllocationType, uint flProtect);
    /// <summary>
    /// With MEM_RELEASE, dwSize must be 0 and lpAddress must be the base address that VirtualAlloc
    /// returned.
    /// </summary>
    [DllImport("kernel32.dll")] internal static extern unsafe int VirtualFree(void* lpAddress, uint dwSize, uint dwFreeType);
    [DllImport("kernel32.dll")] internal static extern uint WaitForSingleObject(int hHandle, uint dwMilliseconds);
    [DllImport("kernel32.dll")] internal static extern int CloseHandle(int hObject);
    /// <summary>
    /// Copies ui characters, not counting the terminator, and the copy may contain embedded nulls.
    /// </summary>
    [DllImport("oleaut32.dll")] internal static extern unsafe char* SysAllocStringLen(char* strIn, uint ui);
    [DllImport("oleaut32.dll")] internal static extern unsafe char* SysAllocStringByteLen(int psz, uint len);
    [DllImport("oleaut32.dll")] internal static extern unsafe uint SysStringLen(char* pbstr);
    [DllImport("oleaut32.dll")] internal static extern uint SysStringByteLen(uint bstr);
    [DllImport("oleaut32.dll")] internal static extern unsafe int SafeArrayLock(tagSAFEARRAY* psa);
    /// <summary>
    /// Copies the element into pv, adding a reference or duplicating a BSTR as needed, so pv owns
    /// what it receives.
    /// </summary>
    [DllImport("oleaut32.dll")] internal static extern unsafe int SafeArrayGetElement(tagSAFEARRAY* psa, int* rgIndices, void* pv);
    [DllImport("ole32.dll")] internal static extern unsafe int CoCreateInstance(_GUID* rclsid, IUnknown* pUnkOuter, uint dwClsContext, _GUID* riid, void** ppv);

    /// <summary>
    /// operator new: a null result is left to the caller, which reports it as E_OUTOFMEMORY.
    /// </summary>
    internal static unsafe void* @new(uint size) => malloc(size);

    internal static unsafe void delete(void* block) => free(block);

    /// <summary>
    /// Casts an address held in an int back to a pointer and frees it.
    /// </summary>
    internal static unsafe void delete(int block) => free((void*)block);

    /// <summary>
    /// operator delete[], which the _bstr_t narrow copies are freed with.
    /// </summary>
    internal static unsafe void DeleteArray(void* block) => free(block);

    /// <summary>
    /// Forwards an address held as uint to the pointer overload.
    /// </summary>
    internal static unsafe void DeleteArray(uint block) => DeleteArray((void*)block);

    /// <summary>
    /// Raises a failed HRESULT as a COM error, as _com_raise_error does.
    /// </summary>
    internal static void _com_issue_error(int hr) => throw new COMException(null, hr);

    /// <summary>
    /// Behaves like _com_issue_error: the thrown COMException's ErrorCode equals hr.
    /// </summary>
    internal static void AtlThrow(int hr) => throw new COMException(null, hr);

    /// <summary>
    /// Frees a window-procedure thunk, which ATL takes from the process heap.
    /// </summary>
    internal static unsafe void FreeStdCallThunk(void* pThunk) => HeapFree(GetProcessHeap(), 0, pThunk);

    /// <summary>
    /// Forwards a thunk address held as uint to the pointer overload.
    /// </summary>
    internal static unsafe void FreeStdCallThunk(uint pThunk) => FreeStdCallThunk((void*)pThunk);

    /// <summary>
    /// Registers a function to run when the process exits, as the managed C++ runtime's _atexit_m
    /// does for static destructors.
    /// </summary>
    internal static unsafe int _atexit_m(delegate*<void> func) {
        // Converting the pointer to nint lets the handler carry the address as a plain value and
        // cast it back when the process exits.
        nint address = (nint)func;
        // Each call adds its own handler. Handlers run in the order they were added, and a
        // function registered twice runs twice.
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => ((delegate*<void>)address)();
        // Zero is atexit's success value, and this method has no failure path.
        return 0;
    }

    /// <summary>
    /// Returns a new narrow (ANSI code page) copy of a wide string, freed with delete[]; null stays
    /// null.
    /// </summary>
    internal static unsafe sbyte* ConvertBstrToString(char* pSrc) {
        if (pSrc == null) {
            return null;
        }
        // Adding one makes both conversion calls include the terminating null, so for "abc" the
        // length is 4.
        int length = lstrlenW(pSrc) + 1;
        // Code page 0 is CP_ACP. This first call only measures, returning for example 4 for "abc"
        // in a single-byte code page.
        int size = WideCharToMultiByte(0, 0, pSrc, length, null, 0, null, null);
        sbyte* result = (sbyte*)@new((uint)size);
        // _com_issue_error throws, so after a failed allocation control never reaches the second
        // conversion call.
        if (result == null) {
            _com_issue_error(HResults.E_OUTOFMEMORY);
        }
        // Uses the same input as the first call, now writing into the size bytes that call
        // measured.
        WideCharToMultiByte(0, 0, pSrc, length, result, size, null, null);
        // The block came from @new and therefore from malloc, which is why DeleteArray's free is
        // the right release for it.
        return result;
    }
}
