/*
 * CreateCommand takes an ETM_Commands id and a context passed as a VARIANT, and returns the
 * resulting interface pointer typed as CmdBase.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [Guid("5203490C-3CA7-4430-B809-F5D489D28126")]
  [TypeLibType(4160)]
  [ComImport]
  public interface ITC_CommandsFactory {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    CmdBase CreateCommand([In]ETM_Commands _id, 
                          [In][MarshalAs(UnmanagedType.Struct)] object _context);
  }
}
