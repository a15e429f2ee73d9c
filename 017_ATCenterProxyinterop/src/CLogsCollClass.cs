/*
 * Binds a COM class by CLSID for creation with new, and it implements ITC_LogList and
 * ITC_LogListFilter along with clearable and item-content interfaces. Entry values are read
 * through getters that take an int index and return BSTR-marshalled strings, an
 * ETM_MessageCategory or an ITC_LogItem wrapper. Clear, Apply and ApplySync are forwarded with no
 * arguments, and ITC_ListItemsChanged and ITC_ItemsChanged are exposed as event sources.
 */
#pragma warning disable 1591

namespace ATCenterProxy.interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("A2C04EFE-C7A4-445B-B310-1668882F7EF2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ATCenterProxy.interop.ITC_ListItemsChanged\0ATCenterProxy.interop.ITC_Item" +
        "sChanged\0\0")]
    public class CLogsCollClass : ITC_LogList, CLogsColl, ITC_ListItemsChanged_Event, ITC_Clearable, ITC_ItemContent, ITC_LogListFilter, ITC_ItemsChanged_Event
    {
        /// <summary>
        /// SpecialName on a get_ method is how C# sees a COM indexed property it cannot declare
        /// directly, so callers invoke these getters as methods and pass an int index. The returned
        /// BSTR becomes a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Symbol([In()] int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Broker([In()] int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Message([In()] int index);

        /// <summary>
        /// The category comes back as an ETM_MessageCategory enum value and not as a string, unlike
        /// the neighbouring getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(6)]
        public virtual extern ETM_MessageCategory get_Category([In()] int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Source([In()] int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_BrokerSymbol([In()] int index);

        /// <summary>
        /// The returned interface pointer is wrapped as an ITC_LogItem for the entry at index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ITC_LogItem get_Item([In()] int index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Apply();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ApplySync();
    }
}
