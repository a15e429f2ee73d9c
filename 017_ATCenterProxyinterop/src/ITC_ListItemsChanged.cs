/*
 * Notification interface that reports a change kind plus an int range, from and to. It is paired
 * with a delegate of the same signature that ComVisible(false) hides from COM. It derives from
 * IUnknown only, so the method is reached by vtable slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [TypeLibType(256)]
  [Guid("56F63831-4F1E-4C82-8D18-4B4A5A0C273F")]
  public interface ITC_ListItemsChanged {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void OnDataChanged([In] ETM_ChangeTypeOfEvent kind_of_changes,
                                             [In] int from,
                                             [In] int to);
  }

  [ComVisible(false)]
  public delegate void ITC_ListItemsChanged_OnDataChangedEventHandler(
      [In] ETM_ChangeTypeOfEvent kind_of_changes, [In] int from, [In] int to);
}
