/*
 * Defines five notification methods about defaults, a symbol category and counters. The interface
 * derives from IUnknown only, so callers reach each method through its vtable slot in declaration
 * order and no DispIds are used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [TypeLibType(256)]
  [Guid("E19335DF-C8BF-42D0-BD10-975DFBA0EC1C")]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITC_ATMTradingDataChange {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void OnAutoAppliedAdd([In][MarshalAs(UnmanagedType.Struct)] object _new_defaults);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void OnAutoAppliedRemoved([In][MarshalAs(UnmanagedType.Struct)] object _new_defaults);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void OnSymbolCategoryChanged([In] int _new_val);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void OnAACountChanged([In] int _new_val);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void OnAAStateChanged([In] int _new_val);
  }
}
