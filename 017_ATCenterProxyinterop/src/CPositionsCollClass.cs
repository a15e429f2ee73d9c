/*
 * Binds a COM class by CLSID for creation with new, and it implements ITC_OpenPositionList and
 * ITC_PositionListFilter with clearable and item-content interfaces. Apply, ApplySync and Clear
 * are argument-free extern stubs that the runtime forwards to the COM object, and
 * ITC_ListItemsChanged and ITC_ItemsChanged are event sources.
 */
#pragma warning disable 1591

namespace ATCenterProxy.interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("0F667142-D3D4-460F-90E8-63CF1E1124A1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ATCenterProxy.interop.ITC_ListItemsChanged\0ATCenterProxy.interop.ITC_Item" +
        "sChanged\0\0")]
    public class CPositionsCollClass : ITC_OpenPositionList, CPositionsColl, ITC_ListItemsChanged_Event, ITC_PositionListFilter, ITC_Clearable, ITC_ItemContent, ITC_ItemsChanged_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Apply();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ApplySync();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }
}
