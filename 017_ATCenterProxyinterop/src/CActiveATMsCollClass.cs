/*
 * Binds a COM class by CLSID for creation with new, and it implements ITC_PositionListFilter
 * alongside list, clearable and item-content interfaces. Apply, ApplySync and Clear take no
 * arguments and are forwarded by the runtime to the COM object. ITC_ListItemsChanged and
 * ITC_ItemsChanged are exposed as event sources.
 */
#pragma warning disable 1591

namespace ATCenterProxy.interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("DC19EFA7-AC72-4AF0-9C8D-733D3982902E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ATCenterProxy.interop.ITC_ListItemsChanged\0ATCenterProxy.interop.ITC_Item" +
        "sChanged\0\0")]
    public class CActiveATMsCollClass : ITC_ActiveATMsList, CActiveATMsColl, ITC_ListItemsChanged_Event, ITC_PositionListFilter, ITC_Clearable, ITC_ItemContent, ITC_ItemsChanged_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Apply();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ApplySync();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }
}
