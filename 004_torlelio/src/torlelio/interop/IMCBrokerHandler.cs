/*
 * IUnknown-based, so both calls report only through their HRESULT, and a failure is thrown as an
 * exception.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("97B2A4F5-C55F-40F4-BCCF-B2CE0EC952EE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMCBrokerHandler
    {
        void IsPluginHaveProperties();
        /// <summary>
        /// Hwnd is passed as an unsigned 32-bit value.
        /// </summary>
        void ShowTraderProperty([In] UInt32 Hwnd);
    }
}
