/*
 * Declares the interfaces that C# code uses to create and hold the platform's collection and
 * storage classes. On a ComImport interface, the CoClass attribute lets new on the interface
 * construct the named class, and the result is then used through the combined interface. Each list
 * joins its default interface with ITC_ListItemsChanged_Event, and the storage joins its interface
 * with ITC_ItemsChanged_Event.
 */
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop {
  // The coclass interfaces: each names its class's default interface and event face, and carries
  // that default interface's IID where the tree holds it.
  [ComImport, Guid("692AAFB9-8478-419B-BBE7-D0DA1B4AD671"), CoClass(typeof(CATMSStorageClass))]
  public interface CATMSStorage : ITC_ATMStrategiesStorage, ITC_ItemsChanged_Event { }

  /// <summary>
  /// Its Guid is the IID of ITC_AccountList, just as CActiveATMsColl and CAlertsColl carry the IIDs
  /// of their own list interfaces.
  /// </summary>
  [ComImport, Guid("B9AC9220-8DBF-4901-BDDB-35E98AD9854E"), CoClass(typeof(CAccountsCollClass))]
  public interface CAccountsColl : ITC_AccountList, ITC_ListItemsChanged_Event { }

  [ComImport, Guid("E6C58BE6-60D1-4244-A174-9B85DDC46E46"), CoClass(typeof(CActiveATMsCollClass))]
  public interface CActiveATMsColl : ITC_ActiveATMsList, ITC_ListItemsChanged_Event { }

  [ComImport, Guid("468ADB09-F686-41A4-85E1-D004554EABDA"), CoClass(typeof(CAlertsCollClass))]
  public interface CAlertsColl : ITC_AlertList, ITC_ListItemsChanged_Event { }

  /// <summary>
  /// The six list-like filter interfaces carry one IID, that of ITC_ListLikeFilterContent, their
  /// shared default interface; only the class that CoClass names tells them apart.
  /// </summary>
  [ComImport, Guid("7B854E23-6699-44D3-A458-493C7298D275"), CoClass(typeof(CListLikeFilterAccountsClass))]
  public interface CListLikeFilterAccounts : ITC_ListLikeFilterContent, ITC_ListItemsChanged_Event { }

  [ComImport, Guid("7B854E23-6699-44D3-A458-493C7298D275"), CoClass(typeof(CListLikeFilterIntClass))]
  public interface CListLikeFilterInt : ITC_ListLikeFilterContent, ITC_ListItemsChanged_Event { }

  [ComImport, Guid("7B854E23-6699-44D3-A458-493C7298D275"), CoClass(typeof(CListLikeFilterMaskIntClass))]
  public interface CListLikeFilterMaskInt : ITC_ListLikeFilterContent, ITC_ListItemsChanged_Event { }

  [ComImport, Guid("7B854E23-6699-44D3-A458-493C7298D275"), CoClass(typeof(CListLikeFilterStringsClass))]
  public interface CListLikeFilterStrings : ITC_ListLikeFilterContent, ITC_ListItemsChanged_Event { }

  [ComImport, Guid("7B854E23-6699-44D3-A458-493C7298D275"), CoClass(typeof(CListLikeFilterSymbolsClass))]
  public interface CListLikeFilterSymbols : ITC_ListLikeFilterContent, ITC_ListItemsChanged_Event { }

  [ComImport, Guid("7B854E23-6699-44D3-A458-493C7298D275"), CoClass(typeof(CListLikeFilterZerroClass))]
  public interface CListLikeFilterZerro : ITC_ListLikeFilterContent, ITC_ListItemsChanged_Event { }

  /// <summary>
  /// Without ComImport and a Guid, these four are plain managed interfaces, so new cannot construct
  /// them and they carry no COM identity; the list interfaces they extend have no Guid either.
  /// </summary>
  [CoClass(typeof(CLogsCollClass))]
  public interface CLogsColl : ITC_LogList, ITC_ListItemsChanged_Event { }

  [CoClass(typeof(COrdersCollClass))]
  public interface COrdersColl : ITC_OrderList, ITC_ListItemsChanged_Event { }

  [CoClass(typeof(CPositionsCollClass))]
  public interface CPositionsColl : ITC_OpenPositionList, ITC_ListItemsChanged_Event { }

  /// <summary>
  /// Extends the same ITC_OpenPositionList as CPositionsColl; only the named class differs.
  /// </summary>
  [CoClass(typeof(CPositionsHistoryCollClass))]
  public interface CPositionsHistoryColl : ITC_OpenPositionList, ITC_ListItemsChanged_Event { }
}
