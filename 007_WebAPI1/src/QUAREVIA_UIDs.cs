/// <summary>
/// Holds the GUID strings that the interop types are bound to. They are declared const because a
/// Guid attribute argument must be a compile-time constant. Each ComVisible struct, enum and
/// interface in BRILEREX names one of these in its Guid attribute, and COM identifies the type by
/// that value rather than by its C# name. A value therefore has to equal the one the COM peer
/// expects, and no two types may share one. Being internal, the constants are visible only inside
/// this assembly.
/// </summary>
internal class QUAREVIA_UIDS {
    public const string UUID_DEFINE_TypeLib = "91c294cf-3ab6-4354-a489-7231ea6d012f";
    public const string UUID_DEFINE_TraderTypeLib = "a2aee0ac-25da-4fca-b806-bfd23d75a630";
    /// <summary>
    /// Constants with a different prefix are bound in the same way as the rest: this one tags
    /// OECDOMRowArr, and the RTData constant below tags OECRTDataArr.
    /// </summary>
    public const string UUID_DEFINE_CQGDOMData = "f74a3811-458a-4c21-83cb-6491400b097d";
    public const string UUID_DEFINE_QUAREVIAOrderType = "5a3a63e7-0c98-4929-858a-a2513342496e";
    public const string UUID_DEFINE_QUAREVIAOrderState = "1a94f402-9903-484c-a10d-c90adf63a5df";
    public const string UUID_DEFINE_QUAREVIAOrderTIF = "8790605a-0770-42bf-abe7-c507d0cd2db1";
    public const string UUID_DEFINE_QUAREVIAOrderAddParams = "57c052d3-73e4-45c6-9042-e2435c50db63";
    public const string UUID_DEFINE_QUAREVIAOrderParams = "891f430a-bc93-4c95-9e59-e5785b8ed9d2";
    public const string UUID_DEFINE_QUAREVIAOrderBaseData = "17ba04bf-f542-4d5f-8bd1-68f73792732e";
    public const string UUID_DEFINE_QUAREVIAOrderCollType = "0f8d439d-7c81-494d-b79b-637872c2c930";
    public const string UUID_DEFINE_QUAREVIAOrderCollParams = "6dc3a0b8-bb4c-4cbd-881f-d9b9f16dd723";
    public const string UUID_DEFINE_QUAREVIAConnectParams = "fcb7f051-33c8-4b70-a983-57412531560e";
    public const string UUID_DEFINE_QUAREVIAHistoryType = "95263ad6-824d-47e1-b782-5d6f6d4099a8";
    public const string UUID_DEFINE_QUAREVIAHistoryRequestParams = "28b82c39-e0ab-470c-8ecc-07dde76f7e43";
    public const string UUID_DEFINE_CQGRTData = "72cbe9c3-87f7-435e-a188-51ce56c58ec0";
    public const string UUID_DEFINE_QUAREVIADataInfo = "a9aba007-f61e-4bde-9c38-d2b5cb667e5e";
    public const string UUID_DEFINE_QUAREVIATickData = "5245ae9a-d7e1-4802-8287-987ae150338c";
    public const string UUID_DEFINE_QUAREVIATradeType = "d5f72d53-99ee-4691-86f7-696e57090623";
    public const string UUID_DEFINE_QUAREVIABarData = "8c873873-8faf-4642-8fee-506bae07b3b2";
    public const string UUID_DEFINE_QUAREVIAContractType = "bcab706d-b3ef-4ed6-b1e7-49f635df54a5";
    public const string UUID_DEFINE_QUAREVIAContractData = "eb2e6666-ed1e-4e15-afe7-b213b450a6cc";
    public const string UUID_DEFINE_QUAREVIASubscrType = "c33eea5d-a308-4450-85dd-5ed536ad1dd7";
    public const string UUID_DEFINE_QUAREVIAReplayType = "33e6648f-5f6a-4d5e-9bf2-c70dc6d0b11c";
    public const string UUID_DEFINE_QUAREVIAOrderStateEvent = "470b1ebb-0b71-43b8-8414-6d3685d8d0b5";
    public const string UUID_DEFINE_QUAREVIAOrderFill = "e8158efd-392f-42f7-955c-49edd2c655d4";
    public const string UUID_DEFINE_QUAREVIAOrderFilledEvent = "bfdfa601-5e75-49a8-b03d-4031f7ec0360";
    public const string UUID_DEFINE_QUAREVIAOrderConfirmedEvent = "65a4b74c-6075-4b44-a01a-7c0e233dfc66";
    public const string UUID_DEFINE_QUAREVIAAvgPositionChangedEvent = "191e2d9e-ac49-48b0-9c6a-d8050694f779";
    /// <summary>
    /// These two are the Guid attributes of ITS_APIInterface and ITS_APIEvents. A COM client finds
    /// the interfaces by these IDs, not by their C# names.
    /// </summary>
    public const string UUID_DEFINE_API4Interface = "53217f24-01b1-470e-8245-7dadb8b2d232";
    public const string UUID_DEFINE_API4Events = "afdb13fd-8ee5-416b-81b6-2cdf8ed125e6";
    /// <summary>
    /// These are class IDs, which COM uses to locate and create a class, so each must equal the
    /// value registered for its class.
    /// </summary>
    public const string CLSID_DEFINE_APIClass = "3e2354e1-8404-4a4d-be51-b055ec6c1103";
    public const string CLSID_DEFINE_TraderAPIClass = "140e0c66-710b-4d17-885b-55dd895b496a";
}
