using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  // Records of the platform's type library, passed by value through the interfaces. Their fields
  // are read by no file here, so none is declared.
  public struct ATM_SLOrderParams { }

  [Guid("55320685-1AC7-41E8-B34D-F74F65A6E58C")]
  public struct ATM_Offset { }

  [Guid("942A4B6B-C7CF-4497-B272-E9864D359E08")]
  public struct ATM_Quantity { }

  public struct MTPA_SOrder3 { }
}
