/*
 * Declares a dual COM interface with a single parameterless Execute call at dispatch id 3,
 * forwarded by the runtime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [TypeLibType(4160)]
  [ComImport]
  [Guid("5B9B2EAD-7092-4096-B38B-114DFC21B034")]
  public interface ITC_Command {
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Execute();
  }
}
