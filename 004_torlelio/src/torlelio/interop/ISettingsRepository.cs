/*
 * IUnknown-based. Push reports only through its HRESULT, while PushEx's int is the method's retval
 * rather than the HRESULT, because PreserveSig is not set.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("9379776D-0915-4F41-BA8D-2C0AD24842D6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISettingsRepository
    {
        void Push();

        int PushEx();
    }
}
