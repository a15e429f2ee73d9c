/*
 * Filter-settings interface: IsDefault tests a VARIANT argument and returns a bool, and three void
 * calls take either no argument or one bool.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [TypeLibType(4160)]
  [Guid("A84C7CA3-BFD1-4EC5-9FCB-C4F1F0532C20")]
  [ComImport]
  public interface ITC_ListLikeFilter {
    /// <summary>
    /// DispIds 2, 4, 5 and 6 leave gaps. Vtable slots follow declaration order, so inserting a
    /// member before an existing one shifts every later slot.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool IsDefault([In][MarshalAs(UnmanagedType.Struct)] object Val);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(4)]
    void SetCurrentAsDefault();

    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void ResetEmptyFilter2Default([In] bool _val);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(6)]
    void SetAvoidDead([In] bool _val);
  }
}
