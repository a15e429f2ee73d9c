/*
 * Exposes a range as two read-write DateTime properties, FromV2 and ToV2, at dispatch ids 1 and 2.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [TypeLibType(4160)]
  [Guid("F16FE9CB-FF08-4A76-8726-EE0E875EDE70")]
  [ComImport]
  public interface ITC_DateIntervalFilter2 {
    /// <summary>
    /// FromV2 lists its setter first and ToV2 its getter first. Keep these orders, because the
    /// accessor methods are emitted in source order and the runtime assigns vtable slots in that
    /// order.
    /// </summary>
    [DispId(1)]
    DateTime FromV2 {
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(1)]
      set;
      [DispId(1)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    [DispId(2)]
    DateTime ToV2 {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(2)]
      get;
      [DispId(2)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: In]
      set;
    }
  }
}
