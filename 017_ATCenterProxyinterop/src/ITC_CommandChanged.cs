/*
 * Pairs an IUnknown-only notification interface holding OnChange with a delegate of the same empty
 * signature. ComVisible(false) keeps the delegate out of COM exports.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [Guid("BCC89484-B529-4766-AF67-296E4EB2975B")]
  [ComImport]
  [TypeLibType(256)]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITC_CommandChanged {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void OnChange();
  }

  [ComVisible(false)]
  public delegate void ITC_CommandChanged_OnChangeEventHandler();
}
