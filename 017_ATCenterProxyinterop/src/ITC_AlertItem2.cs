/*
 * Adds Symbol and Resolution as BSTR strings and PriceScaleCode as an int, all read-only and
 * forwarded by the runtime to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [TypeLibType(4160)]
  [Guid("9ADA6738-46CA-4EC3-93D7-5EC85C4A1CED")]
  [ComImport]
  public interface ITC_AlertItem2 {
    [DispId(1)]
    string Symbol {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(1)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    [DispId(2)]
    string Resolution {
      [DispId(2)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    /// <summary>
    /// PriceScaleCode is a bare int, and this interface gives no meaning to its values.
    /// </summary>
    [DispId(3)]
    int PriceScaleCode {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(3)]
      get;
    }
  }
}
