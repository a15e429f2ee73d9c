using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  // The list, item and filter interfaces that the coclass wrappers implement, with only the
  // members the wrappers declare (the wrappers are cut-down imports, so a member the wrapper
  // lacks would break the build). The IIDs are those of IxteTo's GUIDS table where it names the
  // interface; the others are in no file here, so those interfaces carry no COM identity.
  [ComImport]
  [TypeLibType(4160)]
  [Guid("B9AC9220-8DBF-4901-BDDB-35E98AD9854E")]
  public interface ITC_AccountList { }

  [ComImport]
  [TypeLibType(4160)]
  [Guid("E6C58BE6-60D1-4244-A174-9B85DDC46E46")]
  public interface ITC_ActiveATMsList { }

  [ComImport]
  [TypeLibType(4160)]
  [Guid("468ADB09-F686-41A4-85E1-D004554EABDA")]
  public interface ITC_AlertList { }

  [ComImport]
  [TypeLibType(4160)]
  [Guid("3AB0D190-E574-449C-967F-F202BB06A98F")]
  public interface ITC_ItemContent { }

  [ComImport]
  [TypeLibType(4160)]
  [Guid("7B854E23-6699-44D3-A458-493C7298D275")]
  public interface ITC_ListLikeFilterContent { }

  [ComImport]
  [TypeLibType(4160)]
  [Guid("6EFF8B75-58C3-4047-84DF-21969FC6514B")]
  public interface ITC_LogItem { }

  public interface ITC_LogList {
    [SpecialName, DispId(3)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_Symbol([In] int index);

    [SpecialName, DispId(4)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_Broker([In] int index);

    [SpecialName, DispId(5)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_Message([In] int index);

    [SpecialName, DispId(6)]
    ETM_MessageCategory get_Category([In] int index);

    [SpecialName, DispId(7)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_Source([In] int index);

    [SpecialName, DispId(8)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_BrokerSymbol([In] int index);

    [SpecialName, DispId(10)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ITC_LogItem get_Item([In] int index);
  }

  public interface ITC_LogListFilter {
    void Apply();
    void ApplySync();
  }

  public interface ITC_OrderList { }

  public interface ITC_OrderListFilter {
    void Apply();
    void ApplySync();
  }

  public interface ITC_OrderItem { }

  public interface ITC_OrderItemEx { }

  public interface ITC_OpenPositionList { }

  public interface ITC_PositionListFilter {
    void Apply();
    void ApplySync();
  }

  public interface ITS_DataChanged {
    void OnAdded([In][MarshalAs(UnmanagedType.Struct)] object _data);
    void OnRemoved([In][MarshalAs(UnmanagedType.Struct)] object _data);
    void OnChanged([In][MarshalAs(UnmanagedType.Struct)] object _data);
    void OnPaused([In] int _bPaused);
  }

  /// <summary>
  /// What ITC_CommandsFactory.CreateCommand returns; no file here calls a member of it.
  /// </summary>
  public interface CmdBase { }

  // The .NET event faces of the two source interfaces. The wrappers declare no events, so these
  // stay empty.
  [ComVisible(false)]
  public interface ITC_ItemsChanged_Event { }

  [ComVisible(false)]
  public interface ITC_ListItemsChanged_Event { }
}
