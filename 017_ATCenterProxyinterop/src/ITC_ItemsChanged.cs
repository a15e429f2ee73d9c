/*
 * Pairs an IUnknown-only interface, whose OnItemChanged passes an ETM_ChangeTypeOfEvent and an
 * object array, with a delegate of matching parameters. ComVisible(false) hides the delegate from
 * COM.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [ComVisible(false)]
  public delegate void ITC_ItemsChanged_OnItemChangedEventHandler(
      [In]ETM_ChangeTypeOfEvent kind_of_changes, [In]object[] _items);

  [TypeLibType(256)]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("B96F6CE9-F85A-4CA0-B2A3-B306B8FC7A14")]
  [ComImport]
  public interface ITC_ItemsChanged {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void OnItemChanged(
        [In]ETM_ChangeTypeOfEvent kind_of_changes, [In]object[] _items);
  }
}
