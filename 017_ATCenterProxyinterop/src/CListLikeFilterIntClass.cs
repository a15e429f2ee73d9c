/*
 * Binds a COM class by CLSID for creation with new, with the same filter interfaces and members as
 * the other list-like filter classes under its own CLSID. Each declared member is an extern stub
 * that the runtime forwards to the COM object, and both changed-event interfaces are listed as
 * sources.
 */
#pragma warning disable 1591

namespace ATCenterProxy.interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("C0E28FDD-971F-4E8E-A0B2-C0B84E633BC8")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ATCenterProxy.interop.ITC_ListItemsChanged\0ATCenterProxy.interop.ITC_Item" +
        "sChanged\0\0")]
    public class CListLikeFilterIntClass : ITC_ListLikeFilterContent, CListLikeFilterInt, ITC_ListItemsChanged_Event, ITC_ListLikeFilter, ITC_ItemsChanged_Event
    {
        /// <summary>
        /// UnmanagedType.Struct sends Val as a VARIANT, so any boxed value or COM object can be
        /// passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsDefault([MarshalAs(UnmanagedType.Struct)] [In()] object Val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCurrentAsDefault();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetEmptyFilter2Default([In()] bool _val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAvoidDead([In()] bool _val);
    }
}
