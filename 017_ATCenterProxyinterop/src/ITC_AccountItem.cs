/*
 * Exposes an account record as read-only properties: text fields marshaled as BSTR, two boolean
 * flags, and several values returned as VARIANT and surfaced as object. Members such as Balance,
 * Equity and Margin have no fixed managed type here, so callers must check the runtime type of
 * each result before converting it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  [Guid("5E5DA3A5-58B6-4783-840F-2BB2314B69D3")]
  [TypeLibType(4160)]
  [ComImport]
  public interface ITC_AccountItem {
    [DispId(1)]
    string Profile {
      // BStr marshaling turns the returned BSTR into a managed string, and a null BSTR arrives as
      // null.
      [DispId(1)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    [DispId(2)]
    string AccountName {
      [DispId(2)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    /// <summary>
    /// UnmanagedType.Struct on an object return means VARIANT. An empty VARIANT comes back as null,
    /// and the boxed type follows the variant type the COM side sets; for example, a VT_R8 becomes
    /// a boxed double.
    /// </summary>
    [DispId(3)]
    object Balance {
      [DispId(3)]
      [return: MarshalAs(UnmanagedType.Struct)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    [DispId(4)]
    object Equity {
      [return: MarshalAs(UnmanagedType.Struct)]
      [DispId(4)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    [DispId(5)]
    object OpenPL {
      [DispId(5)]
      [return: MarshalAs(UnmanagedType.Struct)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    /// <summary>
    /// BalanceInPrcnt and EquityInPrcnt are separate flags, and this interface ties them to no
    /// value in the code.
    /// </summary>
    [DispId(6)]
    bool BalanceInPrcnt {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(6)]
      get;
    }

    [DispId(7)]
    bool EquityInPrcnt {
      [DispId(7)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    [DispId(8)]
    object Margin {
      [DispId(8)]
      [return: MarshalAs(UnmanagedType.Struct)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    /// <summary>
    /// MarginAsPrcnt is a VARIANT like Margin, not a bool flag like the two ...InPrcnt members.
    /// </summary>
    [DispId(9)]
    object MarginAsPrcnt {
      [return: MarshalAs(UnmanagedType.Struct)]
      [DispId(9)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    [DispId(10)]
    object AvailableToTrade {
      [DispId(10)]
      [return: MarshalAs(UnmanagedType.Struct)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    /// <summary>
    /// ExtAttributes is also a VARIANT, so it may hold any Automation type, including an array or
    /// an object reference.
    /// </summary>
    [DispId(11)]
    object ExtAttributes {
      [DispId(11)]
      [return: MarshalAs(UnmanagedType.Struct)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    [DispId(12)]
    string Currency {
      [DispId(12)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    /// <summary>
    /// LastUpdate is a VARIANT too: a VT_DATE value arrives as a boxed DateTime, and any other
    /// variant type arrives as its own boxed type.
    /// </summary>
    [DispId(13)]
    object LastUpdate {
      [DispId(13)]
      [return: MarshalAs(UnmanagedType.Struct)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }
  }
}
