/*
 * Binds a COM class by CLSID for creation with new, with the same filter interfaces and members as
 * the other list-like filter classes under its own CLSID. Each declared member is an extern stub
 * that the runtime forwards to the COM object, and ITC_ListItemsChanged and ITC_ItemsChanged are
 * listed as sources.
 */
#pragma warning disable 1591

namespace ATCenterProxy.interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("2DA449BF-0071-4030-95D6-1F76FF8073CA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ATCenterProxy.interop.ITC_ListItemsChanged\0ATCenterProxy.interop.ITC_Item" +
        "sChanged\0\0")]
    public class CListLikeFilterZerroClass : ITC_ListLikeFilterContent, CListLikeFilterZerro, ITC_ListItemsChanged_Event, ITC_ListLikeFilter, ITC_ItemsChanged_Event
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
