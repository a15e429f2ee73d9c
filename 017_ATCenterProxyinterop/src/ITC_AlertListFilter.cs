/*
 * Two parameterless calls, Apply and ApplySync, with DispIds 10 and 12. The gap in dispatch ids is
 * harmless, because vtable slots come from declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [TypeLibType(4160)]
  [Guid("287AC533-4DA3-494C-8976-FC26E31F9B7F")]
  [ComImport]
  public interface ITC_AlertListFilter {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(10)]
    void Apply();

    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void ApplySync();
  }
}
