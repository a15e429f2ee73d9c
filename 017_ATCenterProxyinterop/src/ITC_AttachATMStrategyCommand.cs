/*
 * Command interface that exposes a list of strategy objects, one read-write AttachedATM, and two
 * objects returned as bare IUnknown pointers. All members are forwarded to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [ComImport]
  [TypeLibType(0x1040)]
  [Guid("05F6DD2A-297E-4C8E-8BC1-9CF6CCA26E05")]
  public interface ITC_AttachATMStrategyCommand {
    /// <summary>
    /// The array has no MarshalAs, so default COM marshaling applies and a SAFEARRAY arrives as
    /// object[].
    /// </summary>
    [DispId(1)]
    object[] ATMs {
      [DispId(1)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    /// <summary>
    /// AttachedATM is the only writable member here. Both accessors marshal as IDispatch, so an
    /// assigned object must expose IDispatch.
    /// </summary>
    [DispId(2)]
    object AttachedATM {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      [DispId(2)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(2)]
      [param: In]
      [param: MarshalAs(UnmanagedType.IDispatch)]
      set;
    }

    /// <summary>
    /// ATMStorage and TargetObject come back as IUnknown. Casting the wrapper to a COM interface
    /// performs a QueryInterface, which throws InvalidCastException if the interface is not
    /// supported.
    /// </summary>
    [DispId(3)]
    object ATMStorage {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.IUnknown)]
      [DispId(3)]
      get;
    }

    [DispId(4)]
    object TargetObject {
      [DispId(4)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.IUnknown)]
      get;
    }
  }
}
