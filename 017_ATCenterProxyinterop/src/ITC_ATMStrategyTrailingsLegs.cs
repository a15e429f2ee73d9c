/*
 * Declares a managed view of a dual COM interface that exposes two read-only flags and two level
 * objects, ProfitTargetLevel and StopLossLevel. The two levels are of different interface types.
 * The runtime forwards every getter to the COM object, and member declaration order fixes the
 * vtable slots.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [ComImport]
  [Guid("0C470C4A-BAE9-4BF4-8880-D9879D19BAEF")]
  [TypeLibType(0x1040)]
  public interface ITC_ATMStrategyTrailingsLegs {
    /// <summary>
    /// The bool getters use default COM marshaling, which maps bool to VARIANT_BOOL.
    /// </summary>
    [DispId(1)]
    bool IsActive {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(1)]
      get;
    }

    [DispId(2)]
    bool IsExecuted {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(2)]
      get;
    }

    [DispId(3)]
    ITC_ATM_Level ProfitTargetLevel {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(3)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(4)]
    ITC_ATM_Level2 StopLossLevel {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(4)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }
}
