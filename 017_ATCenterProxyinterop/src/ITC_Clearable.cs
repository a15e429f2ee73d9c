/*
 * Declares a dual COM interface with one parameterless Clear call at dispatch id 1, forwarded by
 * the runtime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [ComImport]
  [Guid("E9F49227-210C-4EFD-BFEA-41B5A2CC2E9C")]
  [TypeLibType(0x1040)]
  public interface ITC_Clearable {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Clear();
  }
}
