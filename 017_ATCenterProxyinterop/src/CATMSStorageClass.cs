/*
 * Binds a COM class by CLSID, so constructing it with new makes the runtime create the COM object,
 * and a COMException is thrown if that class is not registered. Every member is an extern
 * InternalCall stub that the runtime forwards to the COM object, and none holds managed logic.
 * GetItems reads items by slot and type, CreateFrom and CreateFromAndAdd build items from a
 * pattern, and Add, AddSync, Change, Delete and SetAutoApply change items. The On-prefixed members
 * take VARIANT or int values.
 */
#pragma warning disable 1591

namespace ATCenterProxy.interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ClassInterface None gives the class no generated class interface, so calls go through the
    /// listed interfaces. The source-interface string is null-separated, ends in a double null, and
    /// exposes ITC_ItemsChanged as an event source.
    /// </summary>
    [ComImport()]
    [Guid("01667794-4CCC-4EE7-8ADE-B954CBF64C70")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ATCenterProxy.interop.ITC_ItemsChanged\0\0")]
    public class CATMSStorageClass : ITC_ATMStrategiesStorage, CATMSStorage, ITC_ItemsChanged_Event, ITS_DataChanged, ITC_ATMTradingDataChange
    {
        
        /// <summary>
        /// The returned SAFEARRAY is marshalled to object[], so each element arrives as a boxed
        /// VARIANT value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern object[] GetItems([In()] int _slot, [In()] ETM_ATMStrategyType _type);

        /// <summary>
        /// The pattern crosses as a COM interface pointer, and the returned pointer is wrapped as
        /// an ITC_ATMStrategyItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ITC_ATMStrategyItem CreateFrom([MarshalAs(UnmanagedType.Interface)] [In()] ITC_ATMStrategyItem _pattern);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Interface)] [In()] ITC_ATMStrategyItem _val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void Change([MarshalAs(UnmanagedType.Interface)] [In()] ITC_ATMStrategyItem _val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void Delete([MarshalAs(UnmanagedType.Interface)] [In()] ITC_ATMStrategyItem _val);

        /// <summary>
        /// The description is marshalled as a BSTR, and a null string crosses as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void CreateFromAndAdd([MarshalAs(UnmanagedType.Interface)] [In()] ITC_ATMStrategyItem _pattern, [In()] int _slot, [MarshalAs(UnmanagedType.BStr)] [In()] string _desc);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void SetAutoApply([MarshalAs(UnmanagedType.Interface)] [In()] ITC_ATMStrategyItem _Item, [In()] bool _val);

        /// <summary>
        /// Add returns nothing, but AddSync hands back an ITC_ATMStrategyItem wrapper from the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ITC_ATMStrategyItem AddSync([MarshalAs(UnmanagedType.Interface)] [In()] ITC_ATMStrategyItem _val);

        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, so a boxed primitive, a string or
        /// a COM object may be passed. OnRemoved, OnChanged and both auto-applied members follow
        /// the same rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnAdded([MarshalAs(UnmanagedType.Struct)] [In()] object _data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnRemoved([MarshalAs(UnmanagedType.Struct)] [In()] object _data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnChanged([MarshalAs(UnmanagedType.Struct)] [In()] object _data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnPaused([In()] int _bPaused);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnAutoAppliedAdd([MarshalAs(UnmanagedType.Struct)] [In()] object _new_defaults);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnAutoAppliedRemoved([MarshalAs(UnmanagedType.Struct)] [In()] object _new_defaults);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnSymbolCategoryChanged([In()] int _new_val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnAACountChanged([In()] int _new_val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnAAStateChanged([In()] int _new_val);
    }
}
