/*
 * Date-range filter interface with two int properties named from and to, a write-only indexer, and
 * a method that returns two dates through out parameters. Every member is forwarded to the COM
 * object by dispatch id or vtable slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [TypeLibType(4160)]
  [Guid("A209D276-07D3-454F-89EC-1E4064B8E15E")]
  [ComImport]
  public interface ITC_DateIntervalFilter {
    [DispId(1)]
    int from {
      [DispId(1)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(1)]
      set;
    }

    [DispId(2)]
    int to {
      [DispId(2)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
      [param: In]
      [DispId(2)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      set;
    }

    /// <summary>
    /// IndexerName turns this indexer into a property named Interval indexed by _from, so an
    /// assignment reads filter[start] = end. It has no getter, so IntervalGMT is the only member
    /// here that returns dates.
    /// </summary>
    [IndexerName("Interval")]
    [DispId(3)]
    DateTime this[[In] DateTime _from] {
      [param: In]
      [DispId(3)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      set;
    }

    /// <summary>
    /// Both dates are out parameters, so callers need not initialise them before the call.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void IntervalGMT(out DateTime _from, out DateTime _to);
  }
}
