/*
 * Read-only view of an alert: Message and Source as BSTR strings, Price as a double and Time as a
 * VARIANT. Each getter is forwarded by the runtime to the COM object by dispatch id or vtable
 * slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [ComImport]
  [TypeLibType(0x1040)]
  [Guid("1FCC3213-0FF3-4618-976D-43639DD435B2")]
  public interface ITC_AlertItem {
    /// <summary>
    /// Time is returned as object, so the caller must check its runtime type; a VT_DATE variant
    /// becomes a boxed DateTime.
    /// </summary>
    [DispId(1)]
    object Time {
      [DispId(1)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.Struct)]
      get;
    }

    [DispId(2)]
    string Message {
      [DispId(2)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    [DispId(3)]
    double Price {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(3)]
      get;
    }

    [DispId(4)]
    string Source {
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(4)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }
  }
}
