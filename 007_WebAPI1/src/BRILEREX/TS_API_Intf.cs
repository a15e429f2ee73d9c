using System;
using System.Runtime.InteropServices;

namespace BRILEREX
{
    /// <summary>
    /// Each member is a distinct bit, so values can be OR-ed into one mask; for example DOMAsk |
    /// DOMAskSize | DOMBid is 0xB.
    /// </summary>
    public enum E_DOMFlag
    {
        DOMAsk = 0x1,
        DOMAskSize = 0x2,
        DOMAskTime = 0x4,
        DOMBid = 0x8,
        DOMBidSize = 0x10,
        DOMBidTime = 0x20,
        DOMRowID = 0x40,
        DOMBestAsk = 0x80,
        DOMBestBid = 0x100,
        DOMLast = 0x200,
        DOMLastSize = 0x400
    }

    /// <summary>
    /// Rows arrive as parallel arrays, and index i of every array is read as the same DOM row.
    /// Sequential layout with Pack = 1 puts fields in declaration order with no padding, so fields
    /// cannot be reordered or inserted unless the COM side changes to match.
    /// </summary>
    [ComVisible(true), Guid(QUAREVIA_UIDS.UUID_DEFINE_CQGDOMData)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct OECDOMRowArr
    {
        public Int32[] Id;
        /// <summary>
        /// Marshalled as a SAFEARRAY of BSTR.
        /// </summary>
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
        public string[] MarketMaker;
        public double[] Ask;
        /// <summary>
        /// Sizes are float while prices are double; the element widths differ (4 against 8 bytes),
        /// so the array types cannot be swapped.
        /// </summary>
        public float[] AskSize;
        public double[] BestAsk;
        public DateTime[] AskTime;
        public double[] Bid;
        public float[] BidSize;
        public double[] BestBid;
        public DateTime[] BidTime;
        public double[] Last;
        public float[] LastSize;
        /// <summary>
        /// Marshalled as a SAFEARRAY of 32-bit integers, so each element crosses as the numeric
        /// E_DOMOperation value.
        /// </summary>
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)]
        public E_DOMOperation[] Operation;
        public Int32[] Flags;
        public Int16[] bDepthL2;
    }

    /// <summary>
    /// Values are implicit, from 0 for OrderNone to 8 for OrderUnknown, and cross COM as plain
    /// integers. Inserting or reordering members changes the meaning of every later state. A zeroed
    /// TORLAFENOrderStateEvent reports OrderNone for both the old and new state.
    /// </summary>
    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAOrderState)]
    public enum TORLAFENOrderState
    {
        OrderNone,
        OrderSent,
        OrderAccepted,
        OrderHeld,
        OrderWorking,
        OrderCompleted,
        OrderCancelled,
        OrderRejected,
        OrderUnknown
    }

    /// <summary>
    /// Numbering starts at 1, so a default (zero) E_DOMOperation matches no member.
    /// </summary>
    public enum E_DOMOperation
    {
        DOMInsert = 1,
        DOMUpdate,
        DOMDelete,
    }

    /// <summary>
    /// Implicit values run from 0 (OrderDAY) to 5 (OrderGTD); the order must stay fixed because the
    /// number, not the name, crosses COM. A zeroed TORLAFENOrderAddParams therefore means OrderDAY.
    /// </summary>
    [ComVisible(true),
    Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAOrderTIF)]
    public enum TORLAFENOrderTIF
    {
        OrderDAY,
        OrderGTC,
        OrderIOC,
        OrderFOK,
        OrderAON,
        OrderGTD
    }

    /// <summary>
    /// MarketOrder is 0, so a default-initialised TORLAFENOrderParams describes a market order. Members
    /// must keep their order for the same reason as TORLAFENOrderTIF.
    /// </summary>
    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAOrderType)]
    public enum TORLAFENOrderType
    {
        MarketOrder,
        LimitOrder,
        StopOrder,
        StopLimitOrder
    }

    /// <summary>
    /// Represents the ITS_APIEvents interface.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid(QUAREVIA_UIDS.UUID_DEFINE_API4Events)]
    public interface ITS_APIEvents : IDisposable
    {
        /// <summary>
        /// Dual interface: declaration order fixes the vtable slots, so callbacks may only be
        /// appended, never reordered or removed, without breaking compiled COM callers.
        /// Implementers must also provide Dispose from IDisposable.
        /// </summary>
        void OnConnected();
        void OnConnectFailed(String strReason);
        void OnDisconnected(Boolean Unexpected);
        void OnAccountList(String[] Accounts, String[] AccountNames);
        void OnPriceChanged(OECRTDataArr RTData);
        void OnTicksReceived(TORLAFENDataInfo DataInfo, TORLAFENTickData TickData);
        void OnBarsReceived(TORLAFENDataInfo DataInfo, TORLAFENBarData BarData);
        void OnError(String strMessage);
        void OnContractData(TORLAFENContractData ContractData);
        void OnOrderState(TORLAFENOrderStateEvent OrderStateEvent);
        void OnOrderFilled(TORLAFENOrderFilledEvent OrderFilledEvent);
        void OnOrderConfirmed(TORLAFENOrderConfirmedEvent OrderConfirmedEvent);
        void OnAvgPositionChanged(TORLAFENAvgPositionChangedEvent AvgPositionChangedEvent);
        void OnDOMChanged(Int32 ContrID, OECDOMRowArr DOMData);
        void OnContractStatus(String Contr, String FullName, Boolean bReady);
        void OnSymbolList(Int64 TransID, TORLAFENContractData[] ContrData);
        void OnOrderHistoryState(Int64 TransID, TORLAFENOrderStateEvent[] OrderStateEvent);
    }

    /// <summary>
    /// Represents the ITS_APIInterface interface.
    /// </summary>
	[Guid(QUAREVIA_UIDS.UUID_DEFINE_API4Interface)]
    public interface ITS_APIInterface
    {
        /// <summary>
        /// Initializes the specified connect params.
        /// </summary>
        /// <param name="ConnectParams">The connect params.</param>
        /// <returns>
        ///     &lt;0 - error code
        ///     0 - Operation is successfully done
        /// </returns>
        /// <exception cref="error">-2 = API was not found</exception>
        Int32 Initialize(TORLAFENConnectParams ConnectParams);

        /// <summary>
        /// Uns the initialize.
        /// </summary>
        /// <returns>
        /// 	&lt;0 - error code
        ///     0 - Operation is successfully done
        /// </returns>
        /// <exception cref="error">-2 = API was not found</exception>
        Int32 UnInitialize();

        /// <summary>
        /// This function (intended for reuse-by-device connections) 
        /// requests a list of available gateway accounts. Once it is 
        /// called, server automatically resubscribes all orders, fills, 
        /// and balances updates back to the session. If there are 
        /// more than 1 account available it should be directly specified 
        /// in acount parameter.
        /// </summary>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        Int32 RequestAccountList();
        
        /// <summary>
        /// This function (intended for reuse-by-device connections) 
        /// establishes internet connection to the server (if it is not awailable yet).
        /// </summary>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        Int32 Connect();

        /// <summary>
        /// This function disconnects from the server.
        /// </summary>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        Int32 Disconnect();

        /// <summary>
        /// Determines whether [is contract ready] [the specified STR contract].
        /// </summary>
        /// <param name="strContract">The STR contract.</param>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        /// <exception cref="error">-2 = "Wrong time period."</exception>
        /// <exception cref="error">-3 = "Wrong session state."</exception>
        /// <exception cref="error">-6 = "History data request error."</exception>
        /// <exception cref="error">-7 = "Real-time data subscription error."</exception>
        Int32 IsContractReady(String strContract);

        /// <summary>
        /// Updates chart or starts new real-time data subscription. 
        /// For events with SubscrType != 0 (status subscribe) 
        /// asynchronious event OnBarsReceived with same ID will be 
        /// called every time data changes (after each replayed price change)
        /// </summary>
        /// <param name="SubscrInfo">The subscr info.</param>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        /// <exception cref="error">-2= "Wrong time period."</exception>
        /// <exception cref="error">-3= "Wrong session state."</exception>
        /// <exception cref="error">-6= "History data request error."</exception>
        /// <exception cref="error">-7 = "Real-time data subscription error."</exception>
        Int32 Subscribe(TORLAFENDataInfo SubscrInfo);

        /// <summary>
        /// Cancels or updates real-time data subscription which should be identified 
        /// exactly same way as this function.
        /// </summary>
        /// <param name="SubscrInfo">The subscr info.</param>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        /// <exception cref="error">-6= "Real-time data subscription not found."</exception>
        Int32 Unsubscribe(TORLAFENDataInfo SubscrInfo);

        /// <summary>
        /// Retrieves chart from the server. First it checks if there is already 
        /// such updatable chart. If found the chart is used. Otherwise server 
        /// retrieves chart itself until COM client calls Unsubscribe or re-subscribes 
        /// with same request ID.
        /// </summary>
        /// <param name="HistoryRequestParams">The history request params.</param>
        /// <returns>
        /// &lt;0 - error code
        /// 0 - operation is successfully done.
        /// </returns>
        /// <exception cref="error">-2= "Wrong time period."</exception>
        /// <exception cref="error">-3= "Wrong session state."</exception>
        Int32 RequestHistory(TORLAFENHistoryRequestParams HistoryRequestParams);

        /// <summary>
        /// Requests symbol list.
        /// </summary>
        /// <param name="TransID">The trans ID.</param>
        /// <param name="strSymbol">The STR symbol.</param>
        /// <param name="strExchange">The STR exchange.</param>
        /// <param name="ContrType">Type of the contr.</param>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        /// <exception cref="e">-5 = "Requested symbol list not found"</exception>
        Int32 RequestSymbolList(Int64 TransID, String strSymbol, String strExchange, TORLAFENContractType ContrType);
        /// <summary>
        /// Fills in some missing fileds within provided ContractData structure based upon supplied Symbol and Exchange.
        /// </summary>
        /// <param name="ContractData">The contract data.</param>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        /// <exception cref="e">-1= "Provided unknown contract type"</exception>
        /// <exception cref="e">-5= "Requested symbol data not found"</exception>
        Int32 RequestContractList(TORLAFENContractData ContractData);
        /// <summary>
        /// This function places order with provided order parameters. To modify an order you just specify the same ID as for your original order.
        /// </summary>
        /// <param name="strContract">The STR contract.</param>
        /// <param name="OrderParams">The order params.</param>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        /// <exception cref="error">= wrong connection status, please see result value of GetStatusLine method;</exception>
        /// <exception cref="error">-13 = order identifiers conflict; please check your 'TORLAFEN_OrderID' parameters;</exception>
        /// <exception cref="error">-14 = order modification error; please check if your order is not completed with any filled;</exception>
        /// <exception cref="error">-15 = incorrect order data; please check symbol and account are appropriate for order type;</exception>
        /// <exception cref="error">-16 = wrong order type; please refer 'TORLAFEN_OrderType.idl' file for more help;</exception>
        /// <exception cref="error">-17 = wrong price type; please refer 'TORLAFEN_OrderType.idl' and 'TORLAFEN_OrderTIF.idl' files for more help;</exception>
        /// <exception cref="error">-18 = wrong contract name; please check appropriate account(s) and their trading permissions for provided symbol.</exception>
        Int32 PlaceOrder(String strContract, TORLAFENOrderParams OrderParams);
        /// <summary>
        /// Places collective orders (OCO,Spread).
        /// </summary>
        /// <param name="strContract">The STR contract.</param>
        /// <param name="OrderCollParams">The order coll params.</param>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        Int32 PlaceOrderColl(String strContract, TORLAFENOrderCollParams OrderCollParams);
        /// <summary>
        /// Cancels specific order by specified ID; to cancel all working orders you just use NULL as ID.
        /// </summary>
        /// <param name="IntOrderID">The int order ID.</param>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        Int32 CancelOrder(Int64 IntOrderID);
        /// <summary>
        /// This function requests summary about specific contract: quantity, average price, currency, floating P&L, used margin. To get summary information you provide only contract name in strContract and NULL in strAccount (or just use RequestPnLData function).
        /// </summary>
        /// <param name="strContract">The STR contract.</param>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        Int32 RequestPositionInfo(String strContract);
        /// <summary>
        /// This method is used by replayer to send PnL updates to remote hosting servers. Each process of replaying prices should call this method before goes to new price replaying. All price updates should be received by client from now on;
        /// [Flag]: DOMFlags.DOMLast_Flag|DOMFlags.DOMLastSize_Flag|DOMFlags.DOMAsk_Flag|
        /// DOMFlags.DOMAskSize_Flag|DOMFlags.DOMAskTime_Flag|DOMFlags.DOMBid_Flag|
        /// DOMFlags.DOMBidSize_Flag|DOMFlags.DOMBidTime_Flag|DOMFlags.DOMRowID_Flag|
        /// DOMFlags.DOMDepthL2_Flag
        /// </summary>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        Int32 SendCurrentPrices();
        /// <summary>
        /// Starts replayer.
        /// </summary>
        /// <param name="ReplayType">Type of the replay.</param>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        Int32 StartReplay(TORLAFENReplayType ReplayType);
        /// <summary>
        /// Sets the reconnect period.
        /// </summary>
        /// <param name="ReconnectPeriod">The reconnect period.</param>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        Int32 SetReconnectPeriod(Int32 ReconnectPeriod);
        /// <summary>
        /// Determines whether [is remote hosting enabled].
        /// </summary>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        Int32 IsRemoteHostingEnabled();
        /// <summary>
        /// Determines whether [is connection closed].
        /// </summary>
        /// <returns>
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        Int32 IsConnectionClosed();
        /// <summary>
        /// Query some settings from the COM library configuration. Name is the name of wanted option. Value will contain actual value of this option on successfull return, for now supported following options:
        /// port == GPB connection port of the server;
        /// ManualTradingForbidden == sets and return state of Manual Trading forbidden mode (allow to forbid manual trading if server supports this mode);
        /// CalcStatusLine == sets and return status of client-side calculation of order status line (allow to calculate status line of new orders on client site even if Manual Trading forbidden is set).
        /// </summary>
        /// <param name="Name">The name.</param>
        /// <param name="Value">The value.</param>
        /// <returns> 
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        Int32 GetConfigValue(String Name, ref String Value);
        /// <summary>
        /// This function allows to receive current prices saved on client side after the last time some specific contract was subscribed (it could be prices replayied by server or prices related to yours own subscriptions).
        /// Fields:
        /// "Last"/"Bid"/"Ask" -> most recent information about prices related to Date and Time data
        /// bool BidVol (float) - bid volume of the most recentbid
        /// bool AskVol (float) - ask volume of the most recent ask
        /// double High (double) - current session high price
        /// double Low (double) - current session low price
        /// double Open (double) - current session open price
        /// double Prev (double) - previous session close price
        /// Int32 TotalVol (Int32) - total traded volume during current session
        /// double Change (double) - difference between current and previous session close prices
        /// bool ChangePercent (float) - difference between current and previous session close prices in percent
        /// Int32 LastVol (Int32) - traded volume of the most recent trade
        /// double ContractID (double) - id of contract
        /// string ContractName (string) -  contract symbol
        /// Date Date (date) - date of the last trade, calculated as LastTime divider by 24
        /// Integer DownTicks (Int32) - number of executed market orders, which price is less then the last price of the instrument, in current session
        /// Int32 DownVol (Int32) - transacted volume for executed market orders, which price is less then the last price of the instrument, in current session
        /// Int32 Interval (Int32) - interval of the most recent bar received for specified subscription data
        /// Date LastTime (date) - time of the most recent replay tread
        /// Date LastTimeLocal (date) - time of the most recent replay tread in local time
        /// Int32 OpenInt (Int32) - the latest value of open interest
        /// Boolean RTTick (boolean) - flag to indicate that OnRTData event was generated by the price change
        /// Int32 SubsrcType (Int32) - indicate the subscriptions type of event: tick, minute, etc.
        /// float Time (float) - time of the most recent replay tread, calculated as integer of LastTime
        /// Int32 TodayTicks (Int32) - total number of replayed ticks during the current session
        /// Int32 UpTicks (Int32) - number of executed market orders, which price is greater then the last price of the instrument, in current session
        /// Int32 UpVol (Int32) - transacted volume for executed market orders, which price is greater then the last price of the instrument, in current session
        /// </summary>
        /// <param name="strContract">The STR contract.</param>
        /// <param name="RTData">The RT data.</param>
        /// <returns> 
        /// 	&lt;0 - error code
        /// 	0 - operation is successfully done.
        /// </returns>
        Int32 GetCurPrices(String strContract, ref OECRTDataArr RTData);

        /// <summary>
        /// Requests the order list history.
        /// </summary>
        /// <param name="HistoryRequestParams">The history request params.</param>
        /// <returns></returns>
        Int32 RequestOrderListHistory(TORLAFENHistoryRequestParams HistoryRequestParams);

        /// <summary>
        /// Set the status line calculation to the client library.
        /// </summary>
        /// <param name="CalcStatusLine">if set to <c>true</c> [calculate status line].</param>
        /// <returns></returns>
        Int32 SetCalcStatusLine(Boolean CalcStatusLine);

        /// <summary>
        /// Sets the convert options.
        /// </summary>
        /// <param name="bNativeStopPrice">if set to <c>true</c> [b native stop price].</param>
        /// <param name="bConvertSTLToLMT">if set to <c>true</c> [b convert STL to LMT].</param>
        /// <returns></returns>
        Int32 SetConvertOptions(Boolean bNativeStopPrice, Boolean bConvertSTLToLMT);
    }

    /// <summary>
    /// Sequential layout with Pack = 1 means fields follow declaration order with no padding, so
    /// this order must match the COM definition exactly. The bool fields use default struct
    /// marshalling, a 4-byte Win32 BOOL each.
    /// </summary>
    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAOrderParams)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENOrderParams
    {
        /// <summary>
        /// Forced to a 64-bit integer. PlaceOrder treats a repeated ID as the order to modify
        /// rather than a new one.
        /// </summary>
        [MarshalAs(UnmanagedType.I8)]
        public Int64 m_IntOrderID;
        public TORLAFENOrderType m_Type;
        public bool m_bBuy;
        /// <summary>
        /// There are two price slots because TORLAFENOrderType includes StopLimitOrder, which carries
        /// both a stop and a limit price.
        /// </summary>
        public double m_Price1;
        public double m_Price2;
        /// <summary>
        /// Forced to a 4-byte signed integer.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 m_Quantity;
        /// <summary>
        /// Embedded by value, so its fields are laid out inline at this position rather than behind
        /// a pointer.
        /// </summary>
        public TORLAFENOrderAddParams m_AddParams;
        public bool m_bEntry;
        public bool m_bModify;
        public bool m_bManualTrading;
    }

    /// <summary>
    /// Extra attributes nested inside TORLAFENOrderParams. This layout is part of TORLAFENOrderParams'
    /// layout, so changing a field here also moves m_bEntry, m_bModify and m_bManualTrading there.
    /// </summary>
    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAOrderAddParams)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENOrderAddParams
    {
        /// <summary>
        /// Holds one TORLAFENOrderTIF value despite the name; it is a single choice, not a bit mask.
        /// </summary>
        public TORLAFENOrderTIF m_Flags;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_Account;
        /// <summary>
        /// DateTime fields cross COM as an OLE Automation DATE.
        /// </summary>
        public DateTime m_Expiry;
        public UInt32 m_AlgoID;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_MIFIDAlgoID;
        public UInt32 m_MIFIDAlgoType;
    }

    /// <summary>
    /// OrderBatch is 0 and OCOBatch is 1; the value selects how the orders in
    /// TORLAFENOrderCollParams.m_Params are grouped.
    /// </summary>
    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAOrderCollType)]
    public enum TORLAFENOrderCollType
    {
        OrderBatch,
        OCOBatch
    }

    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAOrderCollParams)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENOrderCollParams
    {
        public TORLAFENOrderCollType m_CollType;
        /// <summary>
        /// One element per order in the collection, and each element carries its own type, side,
        /// prices and quantity.
        /// </summary>
        public TORLAFENOrderParams[] m_Params;
    }

    /// <summary>
    /// Passed to Initialize. The four Boolean fields marshal as 4-byte BOOLs and, with Pack = 1,
    /// follow m_Password directly with no padding.
    /// </summary>
    [ComVisible(true), Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAConnectParams)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENConnectParams
    {
        [MarshalAs(UnmanagedType.BStr)]
        public String m_Server;
        public Int32 m_numPort;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_Login;
        [MarshalAs(UnmanagedType.BStr)]
        public String m_Password;
        public Boolean m_bAllowRemoting;
        /// <summary>
        /// These fields share names and types with the parameters of SetConvertOptions and
        /// SetCalcStatusLine.
        /// </summary>
        public Boolean m_bNativeStopPrice;
        public Boolean m_bConvertSTLToLMT;
        public Boolean m_bCalcStatusLine;
    }

    /// <summary>
    /// Common order fields that the state, fill and confirmation events all embed as their first
    /// member. Open quantity is m_TotalQuantity minus m_FilledQuantity: 10 requested with 4 filled
    /// leaves 6.
    /// </summary>
    [ComVisible(true),Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAOrderBaseData)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENOrderBaseData
    {
        [MarshalAs(UnmanagedType.I8)]
        public Int64 m_IntOrderID;//orders ID
        [MarshalAs(UnmanagedType.I8)]
        public Int64 m_BrokerOrderID;//reserved for future
        [MarshalAs(UnmanagedType.I8)]
        public Int64 m_OCOID;//OCO ID
        [MarshalAs(UnmanagedType.BStr)]
        public String m_Contract;//order contract name
        [MarshalAs(UnmanagedType.BStr)]
        public String m_Account;//full account name
        [MarshalAs(UnmanagedType.I4)]
        public Int32 m_FilledQuantity;//how many was filled
        [MarshalAs(UnmanagedType.I4)]
        public Int32 m_TotalQuantity;//how many total was requested
        public double m_AvgPrice;//avg fill price
        public bool m_IsEntry;//open or close
        public bool m_IsBuy;//buy or sell
        public TORLAFENOrderType m_Type;//order type
        public double m_Price;//price1 for stop limit, limit and stop orders
        public double m_Price2;//price2 only for stop limit
        public TORLAFENOrderTIF m_Flags;//order validity type
        public DateTime m_Expiry;//date till the order us valid (when type == OrderGTD)
        public bool m_IsManual;//is it a manual order virtual at the market or real order on exchange and it is known by the exchange (reserved for future)
    }

    /// <summary>
    /// Describes one state transition, so comparing m_OldOrderState with m_OrderState shows the
    /// step, for example OrderSent to OrderAccepted. OnOrderHistoryState delivers an array of
    /// these.
    /// </summary>
    [ComVisible(true), Guid(QUAREVIA_UIDS.UUID_DEFINE_QUAREVIAOrderStateEvent)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct TORLAFENOrderStateEvent
    {
        public TORLAFENOrderBaseData m_BaseData;//base data of the order
        public TORLAFENOrderState m_OrderState;//state after the change
        public TORLAFENOrderState m_OldOrderState;//state before the change
        [MarshalAs(UnmanagedType.BStr)]
        public string m_Text;
    }
}
