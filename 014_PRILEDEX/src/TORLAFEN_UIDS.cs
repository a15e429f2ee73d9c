/*
 * Holds a fixed set of identifier strings as named constants, each written in the 8-4-4-4-12
 * hexadecimal GUID form, so other code can refer to them by name. Because they are const, they are
 * compile-time values that can appear in attribute arguments and are copied into every place that
 * uses them, so editing a value means rebuilding whatever references it. There is no state and no
 * call order; the class only groups the values.
 */
namespace PRILEDEX {
/// <summary>
/// Internal, so the constants are visible only within this assembly; the class declares no instance
/// members.
/// </summary>
internal class TORLAFEN_UIDS {
  public const string UUID_DEFINE_TypeLib          = "ca0e2e24-0d59-47a3-8aef-ddf0aed9c229";

  /// <summary>
  /// Not every name uses the TORLAFEN prefix; the names are used as they stand, so renaming one
  /// means updating every place it is referenced.
  /// </summary>
  public const string UUID_DEFINE_OECDOMData       = "ced67fdb-db99-4e3d-a857-8b792c6ac78d";

  /// <summary>
  /// Order type, state and TIF entries sit together; each name keeps its own string, so swapping
  /// two values silently changes which item each name identifies.
  /// </summary>
  public const string UUID_DEFINE_TORLAFENOrderType     = "a1d86256-8f81-420a-aae2-69d631a7d3c2";
  public const string UUID_DEFINE_TORLAFENOrderState    = "d4481644-fcb8-4496-8a9e-bd0256122c24";
  public const string UUID_DEFINE_TORLAFENOrderTIF      = "7c52ee8b-dc26-4e86-9078-e85a5506133a";

  /// <summary>
  /// Add-params, params and base-data entries for orders are separate strings even though their
  /// names overlap.
  /// </summary>
  public const string UUID_DEFINE_TORLAFENOrderAddParams= "fb77adf9-25bc-4856-8b66-6186a7ee2d80";
  public const string UUID_DEFINE_TORLAFENOrderParams   = "3c697305-b66e-43ba-8875-6cf6375874b9";
  public const string UUID_DEFINE_TORLAFENOrderBaseData = "0c949d43-ee25-407a-9e4e-68aa8ff86daa";

  public const string UUID_DEFINE_TORLAFENOrderCollType = "bb4336a6-11c2-4a7d-8287-816d50023ee6";
  public const string UUID_DEFINE_TORLAFENOrderCollParams = "e26ff062-58f2-48db-acd2-7035487a84cb";

  public const string UUID_DEFINE_TORLAFENConnectParams = "88596c65-a933-4f4f-b260-1f995e343bcf";

  /// <summary>
  /// History type and its request params are paired here.
  /// </summary>
  public const string UUID_DEFINE_TORLAFENHistoryType   = "52e365a0-1b19-4ef1-8097-d3d0ac0d3465";
  public const string UUID_DEFINE_TORLAFENHistoryRequestParams= "73b5fae0-492d-4f4e-b025-79bcd73c5671";

  /// <summary>
  /// OECRTData uses the OEC prefix rather than TORLAFEN, like OECDOMData above.
  /// </summary>
  public const string UUID_DEFINE_OECRTData        = "77875a53-200c-4af2-b147-e1db2e1bf5d2";
  public const string UUID_DEFINE_TORLAFENDataInfo      = "967a955b-cd6d-4565-b770-6976d55642d7";
  public const string UUID_DEFINE_TORLAFENTickData      = "1b377bd0-66aa-476d-9d38-54cf79209877";
  public const string UUID_DEFINE_TORLAFENTradeType     = "6f6b4d8e-c534-4d55-a3c5-b1d85f1c9084";
  public const string UUID_DEFINE_TORLAFENBarData       = "78dd1f63-2796-4619-8905-66be1203d368";

  /// <summary>
  /// Contract type and contract data each have their own value.
  /// </summary>
  public const string UUID_DEFINE_TORLAFENContractType  = "f0fcbbf4-0b53-4c7e-92a6-830b27be4d3a";
  public const string UUID_DEFINE_TORLAFENContractData  = "12818ae6-90fd-4994-872b-d2c326cd59ae";

  public const string UUID_DEFINE_TORLAFENSubscrType    = "8d0a19be-fc15-43c7-b07f-9a6e8de67436";

  /// <summary>
  /// Replay type is the last entry before the events group.
  /// </summary>
  public const string UUID_DEFINE_TORLAFENReplayType    = "1d7afe0e-b913-453c-b368-dc42ec4b6ee1";
  /** TORLAFEN Events **/
  // --|> TORLAFENOrderStateEvent --------------------------
  public const string UUID_DEFINE_TORLAFENOrderStateEvent="301727d1-d991-4000-821f-ad51851db5bf";

  // --|> TORLAFENOrderFilledEvent 
  public const string UUID_DEFINE_TORLAFENOrderFill      = "ff611372-0bb5-4dd8-a418-2582d9370f32";
  /// <summary>
  /// OrderFill and OrderFilledEvent are two distinct values, so one cannot stand in for the other.
  /// </summary>
  public const string UUID_DEFINE_TORLAFENOrderFilledEvent="c8502f70-dfb4-4288-a974-f6ce593b3212";

  // --|> TORLAFENOrderConfirmedEvent 
  public const string UUID_DEFINE_TORLAFENOrderConfirmedEvent="8574f8c2-6220-45d1-8607-5657bc7e5477";

  /// <summary>
  /// AvgPositionChangedEvent belongs to the events group begun above.
  /// </summary>
  public const string UUID_DEFINE_TORLAFENAvgPositionChangedEvent="eaf8bfbd-1f0a-4d44-9eb7-f94131d3524f";

  // --|> API-Interface ---------------------------------------------------------------------------
  public const string UUID_DEFINE_API4Interface   = "3b960d39-1f68-48ef-bbff-2eaf5e82db9f";
  /// <summary>
  /// The interface and events entries come as a pair, followed by the class entry.
  /// </summary>
  public const string UUID_DEFINE_API4Events      = "d5166d7b-3bd0-4919-885b-78d7e9694184";
  /// <summary>
  /// This is the only name with a CLSID_ prefix instead of UUID_, yet its value has the same string
  /// format as all the others.
  /// </summary>
  public const string CLSID_DEFINE_APIClass       = "37637071-3d0e-4fa7-94f0-a16bc866fe51";

}  // class TORLAFEN_UIDS

} // EOF namespace PRILEDEX
