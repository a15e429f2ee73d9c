/*
 * Groups chart settings behind one object. Each getter returns a nested settings object as a COM
 * interface pointer, typed either as an I-interface from this namespace or as a C-prefixed managed
 * type. Changes are made on those returned objects. Member order and types here must match the
 * native vtable, since interop lays out only these declarations.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("7763DD36-7086-4AD8-BD8D-6A2D70BB7335")]
    public interface ITPOAdvancedSettings
    {
        CMarketProfileSettings MarketProfile
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        CValueAreaSettings ValueArea
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        IColoredElement Counts
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        CInitialBalanceRangeSettings IBR
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        IStickElement OR
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        CPOCSettings POC
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        IOpenCloseSettings Open
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        IOpenCloseSettings Close
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        CMidpointSettings Midpoint
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        CVolumeProfileSettings VolumeProfile
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// UIState is a plain 32-bit integer and the only member here with a setter. It sits
        /// between VolumeProfile and ValueArea2, so its position also fixes the slot of ValueArea2.
        /// </summary>
        Int32 UIState { get; [param: In] set; }

        /// <summary>
        /// Has the same type as ValueArea but its own getter slot.
        /// </summary>
        CValueAreaSettings ValueArea2
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
