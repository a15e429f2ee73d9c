/*
 * Declares a set of fixed GUID-formatted identifier strings and three small data holders used for
 * order tracking and per-symbol settings. CIntOrderInfo follows one order by a 64-bit id, with
 * completion and cancellation flags. SOrderInfo pairs a contract string with an order-parameter
 * object. SymbolSpecSettings groups an exchange, a currency and two integer alignment values. None
 * of these types calls another or shares state with another.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System;
using BRILEREX;


/// <summary>
/// Holds only public const strings. Because they are const, each value is compiled into every place
/// that reads it, so code that uses a changed value must be rebuilt to see the change.
/// </summary>
internal class SAXO_UIDS
{
    public const string UUID_DEFINE_TypeLib = "06841abd-6bb7-4499-82b5-1c5686aeaf5b";
    public const string UUID_DEFINE_SAXODOMData = "685723c8-4f0d-461b-a69e-4da988d6ba9f";
    public const string UUID_DEFINE_SAXOOrderType = "e6a2e23c-b687-4350-9085-878a324cf95a";
    public const string UUID_DEFINE_SAXOOrderState = "13dabd47-e38f-45e9-9185-25a483c90404";
    public const string UUID_DEFINE_SAXOOrderTIF = "6dff169c-4137-4e11-91c5-a3aeb824cb10";
    public const string UUID_DEFINE_SAXOOrderAddParams = "787a7356-5e0d-45be-b2f9-9229b10eaa75";
    public const string UUID_DEFINE_SAXOOrderParams = "047eac01-cfe8-466a-a653-2cc3f961ee73";
    public const string UUID_DEFINE_SAXOOrderBaseData = "9fea81e7-09ff-44d1-bed0-01182d69cd3e";
    public const string UUID_DEFINE_SAXOOrderCollType = "7c32efc6-2796-4819-9eb4-4b121e29a89c";
    public const string UUID_DEFINE_SAXOOrderCollParams = "75be6a73-8deb-4ff6-810b-417aeb49e526";
    public const string UUID_DEFINE_SAXOConnectParams = "90bcd2f8-814f-40ef-be3a-efab363f8008";
    public const string UUID_DEFINE_SAXOHistoryType = "39e6f586-969f-43ed-974d-8a1b0d23c317";
    public const string UUID_DEFINE_SAXOHistoryRequestParams = "153c858b-41c8-4f60-b540-9f313469b89b";
    public const string UUID_DEFINE_SAXORTData = "dc5e35ae-9eaf-45c5-8064-dce0756454a1";
    public const string UUID_DEFINE_SAXODataInfo = "bbdb9127-1639-4a3a-befb-9da12c110cd5";
    public const string UUID_DEFINE_SAXOTickData = "a37912bb-dd63-45c0-a54d-533fdb7f53ac";
    public const string UUID_DEFINE_SAXOTradeType = "fd233d92-c6f0-4e48-a0db-77f70a041ab3";
    public const string UUID_DEFINE_SAXOBarData = "4e17eca6-59e6-4c69-a5ef-6da4cc49bc34";
    public const string UUID_DEFINE_SAXOContractType = "cd376334-67c3-43c4-a8be-a18d7dbf9282";
    public const string UUID_DEFINE_SAXOContractData = "186a6701-1773-4baa-96f6-3a4f92e776a4";
    public const string UUID_DEFINE_SAXOSubscrType = "23d18de5-1499-45a4-ae52-24d474893ea8";
    public const string UUID_DEFINE_SAXOReplayType = "4a6981cf-41d5-4bef-ae8e-6ae00b86b6e4";
    public const string UUID_DEFINE_SAXOOrderStateEvent = "886d792e-648e-443c-984e-cca2823bbd6f";
    public const string UUID_DEFINE_SAXOOrderFill = "1cf73202-8098-46d0-a156-141b3705f8ee";
    public const string UUID_DEFINE_SAXOOrderFilledEvent = "d90474e7-cac4-404a-895b-8b3e1ce50aa6";
    public const string UUID_DEFINE_SAXOOrderConfirmedEvent = "c7679da2-7d10-40f8-9460-49d21ebceef3";
    public const string UUID_DEFINE_SAXOAvgPositionChangedEvent = "2e3cff10-c9a0-4897-b421-3dfbd2c78177";
    public const string UUID_DEFINE_API4Interface = "1763bc00-b6c2-4b6a-b0e3-2107d72fc3de";
    public const string UUID_DEFINE_API4Events = "e5fe8dfa-7f6c-4891-b093-1e090f165fac";
    public const string CLSID_DEFINE_APIClass = "f7744f85-34dd-4ee4-9b96-c043d87585bb";
    public const string CLSID_DEFINE_API20Class = "03fc09c2-12eb-407a-87a3-d5f3a5f8b345";
}

namespace SAXO_API
{
    /// <summary>
    /// This is a class, so every holder of an instance sees the same flags. The constructor sets
    /// the id and clears both flags, while m_CompleteTime keeps DateTime's default value until
    /// something assigns it.
    /// </summary>
    public class CIntOrderInfo
    {
        /// <summary>
        /// MarshalAs I8 fixes the field's unmanaged form as an eight-byte signed integer, which
        /// matches Int64.
        /// </summary>
        [MarshalAs(UnmanagedType.I8)]
        public Int64 m_IntOrderID;
        public bool m_CompleteStatus;
        public DateTime m_CompleteTime;
        public Boolean m_Cancelled;

        public CIntOrderInfo(Int64 IntOrderID) { m_IntOrderID = IntOrderID; m_CompleteStatus = false; m_Cancelled = false; }
    }



    /// <summary>
    /// As a struct, plain assignment copies the contract reference and the parameters reference,
    /// just as the copy constructor does. A default instance has both fields null, and
    /// IsInitailized reports false for it.
    /// </summary>
    public struct SOrderInfo
    {
        public string m_strContract;
        public TORLAFENOrderParams m_OrderParams;
        /// <summary>
        /// Copies field by field. Because TORLAFENOrderParams is a class, the copy shares the same
        /// parameters object as the source.
        /// </summary>
        public SOrderInfo(SOrderInfo oi)
        {
            m_strContract = oi.m_strContract;
            m_OrderParams = oi.m_OrderParams;
        }

        /// <summary>
        /// Each call creates a new parameters object, so orders built through this constructor
        /// never share parameters with one another.
        /// </summary>
        public SOrderInfo(string sContract)
        {
            m_strContract = sContract;
            m_OrderParams = new TORLAFENOrderParams();
        }

        /// <summary>
        /// Stores the given object as it is, null included, so the caller and the struct then share
        /// the same parameters.
        /// </summary>
        public SOrderInfo(string sContract,TORLAFENOrderParams OrderParams)
        {
            m_strContract = sContract;
            m_OrderParams = OrderParams;
        }

        public bool IsInitailized()
        {
            // The null test must come first so that Length is never read from a null string. For
            // example, null and "" both give false, and "X" gives true.
            if (this.m_strContract == null) return false;
            return this.m_strContract.Length > 0;
        }
    }

    /// <summary>
    /// Nothing is validated: any strings, null included, and any integers are stored as given. A
    /// default instance has null strings and zeros.
    /// </summary>
    public struct SymbolSpecSettings
    {
        public string m_Exchange;
        public string m_Currency;
        public int m_dailyAlignment;
        public int m_alignmentTimezone;

        public SymbolSpecSettings(string Exchange, string Currency, int dailyAlignment, int alignmentTimezone)
        {
            m_Exchange = Exchange;
            m_Currency = Currency;
            m_dailyAlignment = dailyAlignment;
            m_alignmentTimezone = alignmentTimezone;
        }
    }
}
