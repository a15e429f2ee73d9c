using System.Runtime.InteropServices;

/// <summary>
/// The Windows, OLE Automation and C runtime functions that the decompiled native code of
/// 001_ZendeDor calls, declared with the parameter forms its calls use, and the C++ runtime's
/// operators new and delete over malloc and free. They run only in a 32-bit Windows process.
/// </summary>
internal partial class Module1
{
    [DllImport("kernel32.dll")] internal static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    [DllImport("kernel32.dll")] internal static extern unsafe int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* lpCriticalSection, uint dwSpinCount);
    [DllImport("kernel32.dll")] internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    [DllImport("kernel32.dll")] internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    [DllImport("kernel32.dll")] internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);
    [DllImport("kernel32.dll")] internal static extern uint GetLastError();
    [DllImport("kernel32.dll")] internal static extern void SetLastError(uint dwErrCode);
    [DllImport("kernel32.dll")] internal static extern unsafe int InterlockedIncrement(int* lpAddend);
    [DllImport("kernel32.dll")] internal static extern unsafe int InterlockedDecrement(int* lpAddend);
    [DllImport("kernel32.dll")] internal static extern unsafe int InterlockedExchange(int* Target, int Value);
    [DllImport("kernel32.dll")] internal static extern unsafe int InterlockedCompareExchange(int* Destination, int Exchange, int Comperand);
    [DllImport("kernel32.dll")] internal static extern unsafe void* VirtualAlloc(void* lpAddress, uint dwSize, uint flAllocationType, uint flProtect);
    [DllImport("kernel32.dll")] internal static extern unsafe int VirtualFree(void* lpAddress, uint dwSize, uint dwFreeType);
    [DllImport("kernel32.dll")] internal static extern uint WaitForSingleObject(int hHandle, uint dwMilliseconds);
    [DllImport("kernel32.dll")] internal static extern int CloseHandle(int hObject);

    [DllImport("oleaut32.dll")] internal static extern unsafe char* SysAllocString(char* psz);
    [DllImport("oleaut32.dll")] internal static extern unsafe char* SysAllocStringLen(char* strIn, uint ui);
    [DllImport("oleaut32.dll")] internal static extern unsafe char* SysAllocStringByteLen(sbyte* psz, uint len);
    [DllImport("oleaut32.dll")] internal static extern unsafe char* SysAllocStringByteLen(int psz, uint len);
    [DllImport("oleaut32.dll")] internal static extern unsafe void SysFreeString(char* bstrString);
    [DllImport("oleaut32.dll")] internal static extern unsafe uint SysStringLen(char* pbstr);
    [DllImport("oleaut32.dll")] internal static extern unsafe uint SysStringByteLen(char* bstr);
    [DllImport("oleaut32.dll")] internal static extern uint SysStringByteLen(uint bstr);
    [DllImport("oleaut32.dll")] internal static extern unsafe void VariantInit(tagVARIANT* pvarg);
    [DllImport("oleaut32.dll")] internal static extern unsafe int VariantClear(tagVARIANT* pvarg);
    [DllImport("oleaut32.dll")] internal static extern unsafe int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc);
    [DllImport("oleaut32.dll")] internal static extern unsafe int VariantChangeType(tagVARIANT* pvargDest, tagVARIANT* pvarSrc, ushort wFlags, ushort vt);
    [DllImport("oleaut32.dll")] internal static extern unsafe int SafeArrayLock(tagSAFEARRAY* psa);
    [DllImport("oleaut32.dll")] internal static extern unsafe int SafeArrayUnlock(tagSAFEARRAY* psa);
    [DllImport("oleaut32.dll")] internal static extern unsafe int SafeArrayDestroy(tagSAFEARRAY* psa);
    [DllImport("oleaut32.dll")] internal static extern unsafe int SafeArrayGetVartype(tagSAFEARRAY* psa, ushort* pvt);
    [DllImport("oleaut32.dll")] internal static extern unsafe int SafeArrayGetElement(tagSAFEARRAY* psa, int* rgIndices, void* pv);

    [DllImport("ole32.dll")] internal static extern unsafe int CoCreateInstance(_GUID* rclsid, IUnknown* pUnkOuter, uint dwClsContext, _GUID* riid, void** ppv);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe void* malloc(uint size);
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe void free(void* memblock);
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)] internal static extern unsafe void* memmove(void* dest, void* src, uint count);

    /// <summary>C++ operator new: the block comes from malloc, and null tells the caller it failed.</summary>
    internal static unsafe void* @new(uint size)
    {
        return malloc(size);
    }

    /// <summary>C++ operator delete: frees a block from operator new; null is ignored.</summary>
    internal static unsafe void delete(void* block)
    {
        if (block != null)
        {
            free(block);
        }
    }

    /// <summary>Raises the COM error for the HRESULT, as comsupp's _com_issue_error does.</summary>
    internal static void _com_issue_error(int hr)
    {
        throw new COMException(null, hr);
    }
}
