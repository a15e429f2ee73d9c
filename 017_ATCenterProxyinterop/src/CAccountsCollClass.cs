/*
 * Binds a COM class by CLSID so it can be created with new. Clear, its only directly declared
 * member, is forwarded by the runtime to the COM object, and both ITC_ListItemsChanged and
 * ITC_ItemsChanged are exposed as event sources.
 */
#pragma warning disable 1591

namespace ATCenterProxy.interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("B63E1643-D50D-4629-965A-17FD818A09CC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ATCenterProxy.interop.ITC_ListItemsChanged\0ATCenterProxy.interop.ITC_Item" +
        "sChanged\0\0")]
    public class CAccountsCollClass : ITC_AccountList, CAccountsColl, ITC_ListItemsChanged_Event, ITC_Clearable, ITC_ItemContent, ITC_ItemsChanged_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }
}
