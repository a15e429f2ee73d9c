/*
 * Read-only view of a second kind of level: IsReal and HaveContent flags, a PotentialOrder of type
 * MTPA_SOrder3 and a RealOrder of type ITC_OrderItemEx. Every getter is forwarded by the runtime
 * to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [TypeLibType(4160)]
  [ComImport]
  [Guid("C1D62105-0B96-4188-8F3B-0A48CF865132")]
  public interface ITC_ATM_Level2 {
    [DispId(1)]
    bool IsReal {
      [DispId(1)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    [DispId(2)]
    MTPA_SOrder3 PotentialOrder {
      [DispId(2)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    /// <summary>
    /// RealOrder is marshaled as an interface pointer, so a null pointer from the COM side arrives
    /// as null.
    /// </summary>
    [DispId(3)]
    ITC_OrderItemEx RealOrder {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(3)]
      get;
    }

    [DispId(4)]
    bool HaveContent {
      [DispId(4)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }
  }
}
