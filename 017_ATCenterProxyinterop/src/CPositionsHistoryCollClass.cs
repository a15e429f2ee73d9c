/*
 * Binds a COM class by CLSID for creation with new, and it shares ITC_OpenPositionList,
 * ITC_PositionListFilter and the Apply, ApplySync and Clear stubs with CPositionsCollClass under a
 * different CLSID. Each stub is forwarded by the runtime to the COM object, and both changed-event
 * interfaces are listed as sources.
 */
#pragma warning disable 1591

namespace ATCenterProxy.interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("CFEC8235-5BB2-45D8-AED6-DD25E925E05A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ATCenterProxy.interop.ITC_ListItemsChanged\0ATCenterProxy.interop.ITC_Item" +
        "sChanged\0\0")]
    public class CPositionsHistoryCollClass : ITC_OpenPositionList, CPositionsHistoryColl, ITC_ListItemsChanged_Event, ITC_PositionListFilter, ITC_Clearable, ITC_ItemContent, ITC_ItemsChanged_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Apply();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ApplySync();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }
}
