/*
 * Exposes TogglePause as an explicit get_/set_ pair that shares DispId 3, because the setter takes
 * its int by reference, which a C# property setter cannot do.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [TypeLibType(4160)]
  [ComImport]
  [Guid("97BD53AE-EA34-4198-A46F-429AC1F79234")]
  public interface ITC_ATMTradingContext {
    [DispId(3)]
    [SpecialName]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int get_TogglePause();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(3)]
    void set_TogglePause([In] ref int _val);
  }
}
