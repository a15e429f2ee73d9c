using System;
using System.Runtime.InteropServices;

/// <summary>
/// The operating system's and the C/C++ runtime's functions that the native module calls, one
/// declaration per form of its calls (32-bit Windows: an int or uint may carry a pointer).
/// </summary>
internal partial class Module1
{
    [DllImport("kernel32.dll")]
    internal static extern int CloseHandle(IntPtr hObject);

    [DllImport("kernel32.dll")]
    internal static extern uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);

    [DllImport("kernel32.dll")]
    internal static extern int SetEvent(IntPtr hEvent);

    [DllImport("kernel32.dll")]
    internal static extern int ResetEvent(IntPtr hEvent);

    [DllImport("kernel32.dll")]
    internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

    [DllImport("kernel32.dll")]
    internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

    [DllImport("kernel32.dll")]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

    [DllImport("kernel32.dll")]
    internal static extern unsafe int InterlockedIncrement(int* lpAddend);

    [DllImport("kernel32.dll")]
    internal static extern int InterlockedIncrement(int lpAddend);

    [DllImport("kernel32.dll")]
    internal static extern unsafe int InterlockedDecrement(int* lpAddend);

    [DllImport("kernel32.dll")]
    internal static extern unsafe HINSTANCE__* GetModuleHandleW(char* lpModuleName);

    [DllImport("kernel32.dll")]
    internal static extern unsafe void* FindResourceExW(HINSTANCE__* hModule, char* lpType, char* lpName, ushort wLanguage);

    [DllImport("user32.dll")]
    internal static extern unsafe int LoadStringW(HINSTANCE__* hInstance, uint uID, char* lpBuffer, int cchBufferMax);

    [DllImport("oleaut32.dll")]
    internal static extern unsafe int VariantClear(tagVARIANT* pvarg);

    [DllImport("oleaut32.dll")]
    internal static extern unsafe void SysFreeString(char* bstrString);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* malloc(uint size);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void free(void* memblock);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* memmove(void* dest, void* src, uint count);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int memmove_s(void* dest, uint numberOfElements, void* src, uint count);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe UIntPtr wcsnlen(char* str, UIntPtr numberOfElements);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int fclose(_iobuf* stream);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int setvbuf(_iobuf* stream, sbyte* buffer, int mode, uint size);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe ushort ungetwc(ushort c, _iobuf* stream);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void _lock_file(uint file);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void _unlock_file(uint file);

    /// <summary>std::ios_base's destructor body (the C++ runtime's).</summary>
    [DllImport("msvcp100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_Ios_base_dtor@ios_base@std@@CAXPAV12@@Z")]
    internal static extern unsafe void _Ios_base_dtor(std.jo* ios);

    /// <summary>std::use_facet&lt;codecvt&lt;wchar_t, char, mbstate_t&gt;&gt; (the C++ runtime's instance).</summary>
    [DllImport("msvcp100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??$use_facet@V?$codecvt@_WDH@std@@@std@@YAABV?$codecvt@_WDH@0@ABVlocale@0@@Z")]
    internal static extern unsafe std.ju* use_facet_codecvt(std.locale* loc);

    /// <summary>operator new: std::bad_alloc (OutOfMemoryException) when nothing is left.</summary>
    internal static unsafe void* @new(uint size)
    {
        void* p = malloc(size != 0 ? size : 1u);
        if (p == null)
        {
            throw new OutOfMemoryException();
        }
        return p;
    }

    internal static unsafe void delete(void* p)
    {
        free(p);
    }

    internal static unsafe void delete(int p)
    {
        free((void*)p);
    }

    /// <summary>Placement delete: the storage belongs to the caller, so nothing is freed.</summary>
    internal static unsafe void delete(void* p, void* place)
    {
    }

    /// <summary>Raises the COM error (_com_error) for a failed HRESULT.</summary>
    internal static void _com_issue_error(int hr)
    {
        throw new COMException(null, hr);
    }
}
