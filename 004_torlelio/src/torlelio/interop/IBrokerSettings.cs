/*
 * Exposes a COM object's broker options to managed code, each option read by a get_ method and
 * written by the put_ method that follows it. The interface is IUnknown-based, so these members
 * fill the vtable slots after QueryInterface, AddRef and Release in exactly the order declared
 * here. Adding, removing or reordering a member would shift every later call onto the wrong native
 * function. PreserveSig is not set, so a failing HRESULT from any call is thrown as a COMException
 * rather than returned.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("253FA679-6AA4-4BD2-8BB9-75D2387E3844")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBrokerSettings
    {
        void get_ConfirmWndShow(out Int32 ISShow);

        void put_ConfirmWndShow([In] Int32 ISShow);

        void get_StatusWndShow(out Int32 ISShow);

        void put_StatusWndShow([In] Int32 ISShow);

        void get_PlaySound(out Int32 ISPlay);

        void put_PlaySound([In] Int32 ISPlay);

        void get_SoundFilePath([MarshalAs(UnmanagedType.BStr)] out string Path);

        void put_SoundFilePath([In, MarshalAs(UnmanagedType.BStr)] string Path);

        void get_RepeatSound(out Int32 ISRepeate);

        void put_RepeatSound([In] Int32 ISRepeate);

        void get_SystemName([MarshalAs(UnmanagedType.BStr)] out string Name);

        void put_SystemName([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Returns a VARIANT, which the marshaler converts to a managed object whose runtime type
        /// depends on what the native side stores in it.
        /// </summary>
        void GetSystemsList(
            [MarshalAs(UnmanagedType.Struct)] out object SystemsList
            );

        void get_ConvertLimitEntryToMarket(out Int32 pConvert);

        void put_ConvertLimitEntryToMarket([In] Int32 convert);

        /// <summary>
        /// Declared with ref rather than out, so C# requires the caller's variable to be definitely
        /// assigned before the call. The same holds for the other ref getters below.
        /// </summary>
        void get_ConvertLimitExitToMarket([In] ref Int32 pConvert);

        void put_ConvertLimitExitToMarket([In] Int32 convert);

        void get_ConvertEntryInterval(out Int32 pInterval);

        void put_ConvertEntryInterval([In] Int32 interval);

        void get_ConvertExitInterval(out Int32 pInterval);

        void put_ConvertExitInterval([In] Int32 interval);

        void get_RecalcOnMPChangeEvent(out Int32 p_Recalc);

        void put_RecalcOnMPChangeEvent([In] Int32 Recalc);

        void get_RecalcOnOrderFillEvent(out Int32 pRecalc);

        void put_RecalcOnOrderFillEvent([In] Int32 Recalc);

        void get_SyncMode(out Int32 IsSincMode);

        void put_SyncMode([In] Int32 IsSincMode);

        void get_IsRealTimeFromBroker(out Int32 pSynch);

        void put_IsRealTimeFromBroker([In] Int32 Synch);

        /// <summary>
        /// Unlike its neighbors, this getter returns the value directly. The marshaler maps that
        /// return to a hidden trailing out pointer, so the native slot still has the shape of an
        /// out-parameter getter.
        /// </summary>
        EMarketPosSyncDlgShowMode get_MarketPosSyncDlgMode();

        void put_MarketPosSyncDlgMode([In] EMarketPosSyncDlgShowMode Val);

        void get_CancelMarketOrders([In] ref Int32 pCancel);

        void put_CancelMarketOrders([In] Int32 Cancel);

        /// <summary>
        /// This member and the limit and emulation values below use UInt32, so they cannot carry
        /// negative numbers.
        /// </summary>
        void get_CancelMarketTimeOut([In] ref UInt32 pTimeOut);

        void put_CancelMarketTimeOut([In] UInt32 TimeOut);

        void get_OptimizeSendOrdersMode([In] ref Int32 pOptMode);

        void put_OptimizeSendOrdersMode([In] Int32 OptMode);

        void get_ATRejectLimit([In] ref UInt32 pLimit_cnt);

        void put_ATRejectLimit([In] UInt32 limit_cnt);

        void get_StopAT_If_not_Wait([In] ref Int32 pbStop);

        void put_StopAT_If_not_Wait([In] Int32 bStop);

        void get_Emulate_Stop([In] ref UInt32 pbVal);

        void put_Emulate_Stop([In] UInt32 bVal);

        void get_Emulate_Stop_Limit([In] ref UInt32 pbVal);

        void put_Emulate_Stop_Limit([In] UInt32 bVal);

        void get_Emulate_Limit([In] ref UInt32 pbVal);

        void put_Emulate_Limit([In] UInt32 bVal);

        void get_RecalcOnOrderRejectEvent(out Int32 pRecalc);

        void put_RecalcOnOrderRejectEvent([In] Int32 Recalc);

        void get_ConvertPartFillEntryToMarket(out Int32 pConvert);

        void put_ConvertPartFillEntryToMarket([In] Int32 convert);

        void get_ConvertPartFillExitToMarket([In] ref Int32 pConvert);

        void put_ConvertPartFillExitToMarket([In] Int32 convert);

        void get_ConvertPartFillEntryInterval(out Int32 pInterval);

        void put_ConvertPartFillEntryInterval([In] Int32 interval);

        void get_ConvertPartFillExitInterval(out Int32 pInterval);

        void put_ConvertPartFillExitInterval([In] Int32 interval);
    }
}
