/*
 * Wraps a COM trading interface that passes an order structure or strategy items to the COM
 * object. Each method returns nothing and has no managed body. Interface-typed arguments are
 * marshaled as COM interface pointers, and DispIds 1 to 5 identify the methods for late-bound
 * calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [ComImport]
  [Guid("543757B7-E38E-4DEE-BC8C-3F23E698345E")]
  [TypeLibType(4160)]
  public interface ITC_ATMTrading {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void PlaceOrder([In] MTPA_SOrder3 _order);

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void PlaceATM([In][MarshalAs(UnmanagedType.Interface)] ITC_ATMStrategyItem _atm);

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void AttachATM2Order([In][MarshalAs(UnmanagedType.Interface)] ITC_OrderItem _order,
                                                [In][MarshalAs(UnmanagedType.Interface)] ITC_ATMStrategyItem _atm);

    /// <summary>
    /// The attribute order differs from the neighbouring methods but has no effect: member
    /// declaration order fixes the vtable slot, and DispId 4 fixes the dispatch id.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(4)]
    void AttachATM2Position([In][MarshalAs(UnmanagedType.Interface)] ITC_ATMStrategyItem _atm);

    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void OnATMPlaced([In][MarshalAs(UnmanagedType.Interface)] ITC_ATMStrategyItem _atm);
  }
}
