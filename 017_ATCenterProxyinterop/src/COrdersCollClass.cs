/*
 * Binds a COM class by CLSID for creation with new, and it implements ITC_OrderList and
 * ITC_OrderListFilter together with clearable and item-content interfaces. Clear, Apply and
 * ApplySync take no arguments and are forwarded by the runtime to the COM object, and both
 * changed-event interfaces are listed as sources.
 */
#pragma warning disable 1591

namespace ATCenterProxy.interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("0B1A3BE0-92A4-4633-A41F-37A72153947D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ATCenterProxy.interop.ITC_ListItemsChanged\0ATCenterProxy.interop.ITC_Item" +
        "sChanged\0\0")]
    public class COrdersCollClass : ITC_OrderList, COrdersColl, ITC_ListItemsChanged_Event, ITC_Clearable, ITC_ItemContent, ITC_OrderListFilter, ITC_ItemsChanged_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Apply();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ApplySync();
    }
}
