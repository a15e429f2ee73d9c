/*
 * Declares the COM-visible data shapes exchanged with a trading and market-data library: order
 * fill, confirmation and position events, batches of real-time quotes, ticks and bars, history and
 * subscription requests, contract descriptions and replay modes. Every struct here that carries a
 * Guid uses sequential layout with Pack=1 and Unicode strings, so its field order and field types
 * form a binary contract with the COM peer and must not be rearranged. The order events embed
 * TORLAFENOrderBaseData by value. The delegates take the same parameters as the ITS_APIEvents
 * methods of the same name, so an event sink can pass each callback straight on to a delegate.
 */
using System;
using System.Runtime.InteropServices;

namespace BRILEREX
{
    #region Global Interface Structures

    #region OrderInterface STRUCTURES
    /// <summary>
    /// One execution against an order, embedded by value as the last field of
    /// TORLAFENOrderFilledEvent, so adding, removing or retyping a field here also changes that
    /// event's layout.
    /// </summary>
    [ComVisible(true), Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAOrderFill)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENOrderFill
    {
        /// <summary>
        /// By default a bool field in a struct marshals as a 4-byte Win32 BOOL rather than one
        /// byte, and the peer's layout has to agree with that width.
        /// </summary>
        public bool m_Active;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_Comments;
        public double m_Commission;
        public double m_Price;
        public Int32 m_Quantity;
        public DateTime m_Timestamp;
    }

    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAOrderFilledEvent)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENOrderFilledEvent
    {
        public TORLAFENOrderBaseData m_BaseData;//base data
        public TORLAFENOrderFill m_OrderFill;//fill data
    }

    [ComVisible(true), Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAOrderConfirmedEvent)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENOrderConfirmedEvent
    {
        public TORLAFENOrderBaseData m_BaseData;//base data
        /// <summary>
        /// I8 fixes this at 64 bits, the same width as m_BaseData.m_IntOrderID, so the two can be
        /// compared directly to tell a modification apart from other confirmations.
        /// </summary>
        [MarshalAs(UnmanagedType.I8)]
        public Int64 m_OldOrderID;//original order ID, for modify event name old original order ID, for other events name of the original order ID will be the same with order ID specified in m_BaseData.m_IntOrderID
    }


    /// <summary>
    /// Snapshot for one contract and account; the account-level figures (net liquidation, cash,
    /// open P/L, purchasing power, margin) travel in the same event instead of in a separate one.
    /// </summary>
    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAAvgPositionChangedEvent)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENAvgPositionChangedEvent
    {
        [MarshalAs(UnmanagedType.BStr)]
        public String m_Contract;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_Account;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 m_Size;
        public double m_OpenPL;
        public double m_AvgOpenFillPrice;
        public double m_AccountNetLiq;
        public double m_AccountCash;
        public double m_AccountOpenPL;
        public double m_PurchasingPower;
        public double m_TotalMargin;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_Currency;
        public double m_RealizedPL;
        //Flags
        [MarshalAs(UnmanagedType.I4)]
        public Int32 m_Flags;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_AccountCurrency; //account currency.
    }

    /// <summary>
    /// Each value is a single bit, so the two can be combined: 0x1 | 0x2 gives 3, and a bitwise AND
    /// with one member tests for that member alone.
    /// </summary>
    public enum E_PositionChanged_Type
    {
        PosChangedAccount=0x1,
        ClearingPosClosedPnL=0x2
    }

    /// <summary>
    /// Has no StructLayout or Guid, so it never crosses COM as a typed record. Because it is a
    /// struct, assigning it copies all three fields.
    /// </summary>
    public struct ModifiableInfo
    {
        public double limitPrice;
        public int quantity;
        public double stopPrice;
    }

    /// <summary>
    /// Implicit values: Working 0, Filled 1, Canceled 2, Rejected 3 and All 4, so casting a
    /// zero-based tab index gives the matching member.
    /// </summary>
    internal enum OrdersTabIndex { Working = 0, Filled, Canceled, Rejected, All }
    #endregion OrderInterface STRUCTURES
    //---------------------------------------------------------------------------

    #region API4Events_Delegates

    public delegate void OnAccountListDelegate(String[] Accounts, String[] AccountNames);
    public delegate void OnAvgPositionChangedDelegate(TORLAFENAvgPositionChangedEvent AvgPositionChangedEvent);
    public delegate void OnBarsReceivedDelegate(TORLAFENDataInfo DataInfo, TORLAFENBarData BarData);
    public delegate void OnConnectFailedDelegate(string strReason);
    public delegate void OnConnectedDelegate();
    public delegate void OnContractDataDelegate(TORLAFENContractData ContractData);
    public delegate void OnContractStatusDelegate(String Contr, String FullName, Boolean bReady);
    public delegate void OnDOMChangedDelegate(Int32 ContrID, OECDOMRowArr DOMData);
    public delegate void OnDisconnectedDelegate(Boolean Unexpected);
    public delegate void OnErrorDelegate(String strMessage);
    public delegate void OnOrderConfirmedDelegate(TORLAFENOrderConfirmedEvent OrderConfirmedEvent);
    public delegate void OnOrderFilledDelegate(TORLAFENOrderFilledEvent OrderFilledEvent);
    public delegate void OnOrderHistoryStateDelegate(Int64 TransID, TORLAFENOrderStateEvent[] OrderStateEvent);
    public delegate void OnOrderStateDelegate(TORLAFENOrderStateEvent OrderStateEvent);
    /// <summary>
    /// One call can carry updates for several contracts. m_ContractID[i] identifies the contract to
    /// which element i of the other arrays belongs.
    /// </summary>
    public delegate void OnPriceChangedDelegate(OECRTDataArr RTData);
    public delegate void OnTicksReceivedDelegate(TORLAFENDataInfo DataInfo, TORLAFENTickData TickData);

    #endregion API4Events_Delegates
    //---------------------------------------------------------------------------
    // enum definitions
    //---------------------------------------------------------------------------

    #region Base data types

    [ComVisible(true), Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAHistoryType)]
    public enum TORLAFENHistoryType
    {
        /// <summary>
        /// Values 0 to 8 form three runs of tick, minute and day: trades, then ask, then bid. For
        /// example, AskMinuteHistory is 3 + 1 = 4. OrderHistory (9) stands outside this pattern.
        /// </summary>
        TickHistory = 0x0,
        MinuteHistory = 0x1,
        DayHistory = 0x2,
        AskTickHistory = 0x3,
        AskMinuteHistory = 0x4,
        AskDayHistory = 0x5,
        BidTickHistory = 0x6,
        BidMinuteHistory = 0x7,
        BidDayHistory = 0x8,
        OrderHistory = 0x9
    }

    /// <summary>
    /// Both RequestHistory and RequestOrderListHistory take this struct. m_Type picks one of the
    /// TORLAFENHistoryType values, and m_StartTime and m_FinishTime bound the requested window.
    /// </summary>
    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAHistoryRequestParams)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENHistoryRequestParams
    {
        public Int32 m_ID;
        public TORLAFENHistoryType m_Type;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_Contract;
        public DateTime m_StartTime;
        public DateTime m_FinishTime;
        public Boolean m_ContFut;
    }

    /// <summary>
    /// Parallel arrays, where element i of every array belongs to the same update, matching the
    /// fields OECRTData holds for one entry. OECRTData types m_SubscrType as TORLAFENSubscrType while
    /// this struct uses Int32, so copying an entry needs a cast:
    /// (TORLAFENSubscrType)arr.m_SubscrType[i].
    /// </summary>
    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_CQGRTData)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct OECRTDataArr
    {
        public Int32[] m_ContractID;
        public Double[] m_Last;
        public Int32[] m_LastVol;
        public Double[] m_Ask;
        public Int32[] m_AskVol;
        public Double[] m_Bid;
        public Int32[] m_BidVol;
        public Double[] m_Open;
        public Double[] m_High;
        public Double[] m_Low;
        public Double[] m_Prev;
        public Int32[] m_TotalVol;
        public DateTime[] m_LastTime;
        public Int32[] m_OpenInt;
        public DateTime[] m_LastTimeLocal;
        public Double[] m_Change;
        public Double[] m_ChangePercent;
        public Boolean[] m_RTTick;
        public Int32[] m_Interval;
        public Int32[] m_SubscrType;
        public Int32[] m_UpVol;
        public Int32[] m_DownVol;
        public Int32[] m_UpTicks;
        public Int32[] m_DownTicks;
    }

    /// <summary>
    /// A single-entry counterpart of OECRTDataArr. It has no StructLayout or Guid, so it serves as
    /// a managed per-row view rather than as a type passed across COM.
    /// </summary>
    public struct OECRTData
    {
        public Int32 m_ContractID;
        public Double m_Last;
        public Int32 m_LastVol;
        public Double m_Ask;
        public Int32 m_AskVol;
        public Double m_Bid;
        public Int32 m_BidVol;
        public Double m_Open;
        public Double m_High;
        public Double m_Low;
        public Double m_Prev;
        public Int32 m_TotalVol;
        public DateTime m_LastTime;
        public Int32 m_OpenInt;
        public DateTime m_LastTimeLocal;
        public Double m_Change;
        public Double m_ChangePercent;
        public Boolean m_RTTick;
        public Int32 m_Interval;
        public TORLAFENSubscrType m_SubscrType;
        public Int32 m_UpVol;
        public Int32 m_DownVol;
        public Int32 m_UpTicks;
        public Int32 m_DownTicks;
    }

    /// <summary>
    /// SubscrType_Status is 0, so an TORLAFENDataInfo left at its default asks for a status
    /// subscription.
    /// </summary>
    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIASubscrType)]
    public enum TORLAFENSubscrType
    {
        SubscrType_Status = 0x0,
        SubscrType_Tick = 0x1,
        SubscrType_Minute = 0x2,
        SubscrType_DOM = 0x3
    }

    /// <summary>
    /// Identifies one subscription. Unsubscribe is documented to need the same identification as
    /// Subscribe, so keep the struct used to subscribe and pass it back unchanged.
    /// </summary>
    [ComVisible(true), Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIADataInfo), StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENDataInfo
    {
        public TORLAFENHistoryType m_Type;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_Contract;
        public DateTime m_StartRange;
        public DateTime m_EndRange;
        public Boolean m_bUpdatable;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 m_ID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 m_Interv;
        public TORLAFENSubscrType m_SubscrType;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 m_Field;
    }

    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIATickData)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENTickData
    {
        /// <summary>
        /// Parallel arrays: index i across m_Time, m_Price, m_Size and m_Type describes one tick,
        /// so all four arrays must have the same length.
        /// </summary>
        public DateTime[] m_Time;
        public Double[] m_Price;
        public Int32[] m_Size;
        public Int32[] m_Type;
    }

    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIABarData)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENBarData
    {
        /// <summary>
        /// Parallel arrays in the same way: index i across every array is one bar. Volumes are
        /// Double while tick counts are Int32, so the two kinds of count are converted differently.
        /// </summary>
        public DateTime[] m_Time;
        public Double[] m_Open;
        public Double[] m_High;
        public Double[] m_Low;
        public Double[] m_Close;
        public Double[] m_Volume;
        public Double[] m_UpVolume;
        public Double[] m_DownVolume;
        public Int32[] m_Ticks;
        public Int32[] m_UpTicks;
        public Int32[] m_DownTicks;
    }

    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAContractType)]
    public enum TORLAFENContractType
    {
        BaseContract = 0x0,
        FutureContract = 0x1,
        OptionContract = 0x2,
        ForexContract = 0x3,
        EquityContract = 0x4,
        IndexContract = 0x5
    }

    /// <summary>
    /// m_Strike is a 4-byte Single, unlike the Double prices, so a strike keeps only about seven
    /// significant digits. m_Strike and m_bPut apply to option contracts.
    /// </summary>
    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAContractData), StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENContractData
    {
        public TORLAFENContractType m_Type;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_Symbol;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_BaseSymbol;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_Description;
        public DateTime m_ExpDate;
        [MarshalAs(UnmanagedType.BStr)] 
        public String m_Exchange;
        public Int32 m_PriceScale;
        public Double m_TickSize;
        public Double m_ContrSize;
        //properties for option contract
        public Single m_Strike;
        public bool m_bPut;
        public Int32 m_ID;
    };

    [ComVisible(true), Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAReplayType)]
    public enum TORLAFENReplayType
    {
        /// <summary>
        /// Replay modes are bit values: ReplayType_All (3) equals PnL (1) | Orders (2), while
        /// ClosedOrders (4) is a separate bit that All does not include.
        /// </summary>
        ReplayType_PnL = 0x1,
        ReplayType_Orders = 0x2,
        ReplayType_All = 0x3,
        ReplayType_ClosedOrders = 0x4
    }
    #endregion Base data types

    #endregion Global Interface Structures
}
