namespace IxteTo
{
    namespace GuidsDefinitions
    {
        /// <summary>
        /// Interface and class identifiers shared with the native side as string constants, so they
        /// can be used directly in Guid and ComImport attributes. Each value must match the
        /// identifier the native component registers byte for byte; changing one here breaks
        /// activation or QueryInterface without any compile-time error.
        /// </summary>
        public static partial class GUIDS
        {
            /// <summary>
            /// Names ending in _CLSID identify creatable classes, and names ending in _UUID
            /// identify interfaces. Keep each constant paired with the type it labels.
            /// </summary>
            public const string CTPOAdvancedDlgImpl_CLSID = "4ad07b83-7bf7-4b9f-acac-1fc761e03654";
            public const string ITPOAdvancedOptionsDialog_UUID = "f8560b65-0389-4917-bafa-39e16ebf2bdc";
            public const string ISettingsRepository_UUID = "9379776d-0915-4f41-ba8d-2c0ad24842d6";
            public const string ITPOSettingsRepository_UUID = "b8af36aa-5552-438d-befa-691c0a02717a";
            public const string IElement_UUID = "1f0d87dc-e833-45d0-8fb1-79b4e7dc6107";
            public const string IColoredElement_UUID = "889cb7b3-8166-42b4-9eb3-4b2f5d23fc64";
            public const string ILineElement_UUID = "bbed242e-3001-404e-9b22-b2d43a6a15cb";
            public const string IColoredLineElement_UUID = "f7838a71-2e6b-449a-9ef3-912c12c30f03";
            public const string IMarkerElement_UUID = "3bbce9cc-f2fe-4817-8b26-f4c113f9476b";
            public const string IBoxSettings_UUID = "ff1c2908-699c-4980-bc5d-73c3c91f5ddc";
            public const string IPriceTool_UUID = "a42961bf-b09c-4b18-85d3-98957a07a914";
            public const string IStickElement_UUID = "da825b1d-5f30-4157-a3b0-050f60a3f2ee";
            public const string ITPOAdvancedSettings_UUID = "7763dd36-7086-4ad8-bd8d-6a2d70bb7335";
            public const string CTPOAdvancedSettings_CLSID = "7c1b346d-80d4-4f14-b73d-0650ba0dd2af";
            public const string IMarketProfileSettings_UUID = "ca463343-4d28-4019-8f20-50405613eac9";
            public const string CMarketProfileSettings_CLSID = "17686926-3f83-47d0-9510-f816bb7e48f0";
            public const string IGroupColumnSettings_UUID = "32a1a069-1b5a-4e17-9d17-81d89d503393";
            public const string ILettersSettings_UUID = "e945d292-1b9c-4f8e-974e-fcf02297a874";
            public const string CLettersSettings_CLSID = "03adfdd1-6a27-4be2-81a7-6d877efb8bdf";
            /// <summary>
            /// IBlocksSettings in torlelio.interop uses this same value in upper case, so the two
            /// must stay identical apart from case.
            /// </summary>
            public const string IBlocksSettings_UUID = "1ff7c49d-a40d-492a-ab33-83f88570bd5f";
            public const string CBlocksSettings_CLSID = "1738152c-a5be-499b-ac61-0f5f1f36ae5a";
            /// <summary>
            /// IBarsSettings in torlelio.interop carries this same value in its Guid attribute,
            /// written there in upper case. Guid parsing ignores case, but both places must change
            /// together.
            /// </summary>
            public const string IBarsSettings_UUID = "8d281195-1dc0-40a9-a820-0e80270f37ed";
            public const string CBarsSettings_CLSID = "adcb94e0-bbad-42e8-8ae7-7eb1960acb19";
            public const string IValueAreaSettings_UUID = "4bf5156d-a3ad-4270-be4b-903efc977461";
            public const string CValueAreaSettings_CLSID = "3da43f32-d4e7-4334-9a93-c933ddce27ab";
            public const string IInitialBalanceRangeSettings_UUID = "c4600df0-e785-4519-8bf1-f72583077ec9";
            public const string CInitialBalanceRangeSettings_CLSID = "8f35cdaa-964a-443f-9c04-50c4627e4038";
            /// <summary>
            /// One interface identifier is shared by the four extension classes that follow, each
            /// with its own class identifier.
            /// </summary>
            public const string IIBRExtensionSettings_UUID = "cf875186-7484-4f57-a83c-a959f26349e8";
            public const string CIBRExtension1Settings_CLSID = "fd43e7a9-e9c4-4c2f-8b05-90af62267a4e";
            public const string CIBRExtension2Settings_CLSID = "98d7ee9a-0756-49d2-8608-4f58a0fbdab6";
            public const string CIBRExtension3Settings_CLSID = "f13cc185-6bf7-4f81-8720-fe88c6f73faa";
            public const string CIBRExtension4Settings_CLSID = "642fb788-5ae2-4864-a29a-f2804899b79b";
            /// <summary>
            /// COpenSettings and CCloseSettings below share this interface and differ only by class
            /// identifier.
            /// </summary>
            public const string IOpenCloseSettings_UUID = "d6a230cc-bd10-4c15-bd00-da0fbfb81ef5";
            public const string COpenSettings_CLSID = "9a4a048d-3ff9-4269-8c02-74b7f847a73e";
            public const string CCloseSettings_CLSID = "db51376e-2c5e-4259-8ee8-c5fe1d14d495";
            public const string IMidpointSettings_UUID = "f7fb28b5-d4a1-48b5-9a61-83ac3c445d97";
            public const string CMidpointSettings_CLSID = "b21e4d34-4b6a-40a4-bf05-660eb5dd599e";
            public const string IPOCSettings_UUID = "ebb15c6f-986c-4989-aa92-48327bd476b4";
            public const string CPOCSettings_CLSID = "9694a0fb-4159-4094-b845-b3eeeec06448";
            public const string IVolumeProfileSettings_UUID = "e379757c-1391-409e-9a5c-4a09edd0d849";
            public const string CVolumeProfileSettings_CLSID = "3ba72b6e-6355-4d1d-be6b-80750ee68bac";
            public const string CValueAreaBoxSettings_CLSID = "cd10f29a-32bc-430f-9637-48e12adc0257";
            public const string CValueAreaLeftBracketSettings_CLSID = "4cb7348e-32fd-4852-97eb-80b22dfbe3a5";
            public const string CValueAreaRightBracketSettings_CLSID = "6f3422ca-2759-4fbc-b12b-8611213ddf25";
            public const string CValueAreaExtensionSettings_CLSID = "f2c0a1e5-12f9-4d05-95f5-d1f5df27ddf8";
            public const string CValueAreaBackgroundSettings_CLSID = "c3d54060-19b8-4d96-8744-6759b9349abb";
            public const string CCountsSettings_CLSID = "9452755d-1039-42a9-b629-5832a3bf4375";
            public const string COpenRangeSettings_CLSID = "3840d693-dc6a-421c-81b6-527b3752f7fc";
            /// <summary>
            /// These are separate identifiers from the CIBRExtension1..4Settings group above
            /// despite the similar names. Each is its own registration, so do not merge or swap
            /// them.
            /// </summary>
            public const string CIBR1ExtensionSettings_CLSID = "73bc91cb-96ad-4767-bf36-9ffbfc79103f";
            public const string CIBR2ExtensionSettings_CLSID = "67ba2ef4-5868-4e2c-9583-d4b34e7f311a";
            public const string CIBR3ExtensionSettings_CLSID = "c10b4d48-5740-4dce-b20b-f38a4de6c747";
            public const string CIBR4ExtensionSettings_CLSID = "8cd5b8fe-4a6c-43e4-aa85-9148469ab602";
            public const string CIBR1ExtensionUp_CLSID = "8ad98929-f188-4338-907b-93b3c6342c09";
            public const string CIBR1ExtensionDown_CLSID = "c6f44ce5-3c28-458a-aba3-73da64d768fe";
            public const string CIBR2ExtensionUp_CLSID = "793d6f69-a8b6-409f-bc50-f46322b89beb";
            public const string CIBR2ExtensionDown_CLSID = "242e9b38-6097-4c5c-9afa-40972bb058e1";
            public const string CIBR3ExtensionUp_CLSID = "6549cdef-d6ee-4522-9052-526dce3fef1f";
            public const string CIBR3ExtensionDown_CLSID = "1e3409ca-ab45-4775-8cd7-97e156812c1f";
            public const string CIBR4ExtensionUp_CLSID = "a8f09235-fe4d-4271-a562-8f56c0ca9da6";
            public const string CIBR4ExtensionDown_CLSID = "694786d9-2457-4606-b75b-189c2e7011ac";
            public const string CInitialBalanceRangeExtension_CLSID = "873a8e67-85e0-428f-b223-952fc83fdb4a";
            public const string COpenRangeExtension_CLSID = "dd1b2f49-9e96-41f7-907a-997e2b0b0db0";
            public const string CPOCMarker_CLSID = "f74b38cc-9f52-4d9e-8efd-099ad42f8cde";
            public const string CMidpointMarker_CLSID = "ccfcaea5-227c-44c8-9c2c-6fc5ca0a1178";
            public const string COpenMarker_CLSID = "5dd44b2d-f3ce-4af1-8068-8d72a6385b38";
            public const string CCloseMarker_CLSID = "635eec7c-721c-4269-b07d-e33b614c3189";
            public const string CPOCExtension_CLSID = "73471cfe-3ae4-4298-bb4f-5d9a57a2f2ba";
            public const string CMidpointExtension_CLSID = "4b8b9071-a7c3-4626-9ba8-ecc64ac25903";
            public const string CVolumeProfileVASettings_CLSID = "07fadd53-4584-4add-9c0e-2a3c3985f676";
            public const string CVolumeProfilePOCSettings_CLSID = "6c7c5f60-8b44-4c7d-b036-bff9c15a4a7e";
            public const string CLettersBackgroundSettings_CLSID = "8774aca6-b92d-4733-9a3c-49e0db361e0e";
            public const string CBlocksBorderSettings_CLSID = "79b32a76-c51e-44d1-b5f2-53b4d237bc93";
            public const string CBarsBorderSettings_CLSID = "108b250a-7a6a-4275-a3e8-ea15e08ec479";
            public const string IValueElement_UUID = "0179be30-c8ad-4aeb-ab68-6c0364e77a5d";
            public const string CForcePriceIncrementElement_CLSID = "c21e6e36-26ff-471a-8ebe-1d5b09be52da";
            public const string CVolumeProfileBorderSettings_CLSID = "51abd164-1f0a-4259-9cb4-128e8ebfc631";
            public const string ICASSettings_UUID = "55a713c7-0c52-42f7-bd34-cb0d137ed737";
            public const string CCASSettings_CLSID = "00d3ae2f-7f76-429c-92c9-bc3d2480ff9e";
            public const string IColoredValueElement_UUID = "4c9721a5-0a27-4947-8833-184a3a300a6f";
            public const string IBigValueElement_UUID = "a68a690b-fd4c-4f62-bee9-b4e48f12854d";
            public const string IWPFControlHostDlg_UUID = "b86f38d6-5a63-4a47-bb61-f928513e463c";
            public const string CVPTextColorSettings_CLSID = "e16b843a-058f-4d00-b1ee-0657eda75f92";
            public const string CPreferenceTradingDlgImpl_CLSID = "5a8588de-f115-4579-a361-fb0ab8600031";
            public const string CAutoTradingDlgImpl_CLSID = "297eb6a0-5fca-43f3-927f-b99f35e130f0";
            public const string IWPFDlg_UUID = "16ae0443-7966-4ef7-8d7d-3af839c98e5c";
            public const string CAutoTradingActivateMessageDlg_CLSID = "551efe03-4add-46fc-bccb-7f3eea8b62c8";
            public const string IMCPrefOnline_UUID = "f33debd0-68c8-4aa6-b7b2-b2e11b629109";
            public const string CPreferenceOnlineDlgImpl_CLSID = "37a79c15-70ab-46c7-812e-426686b9790e";
            public const string CMCPrefOnline_CLSID = "35832050-ff3e-45a8-baa0-3b22843988cf";
            public const string CPreferenceOnlineWpfDlgImpl_CLSID = "73a63d17-c762-4e1a-aef2-5823a3338341";
            public const string CPreferenceDirectoriesDlgImpl_CLSID = "fdf157aa-1de3-4000-905b-7fcafe47ec92";
            /// <summary>
            /// From here on, names keep the _DEFINE_..._ form. Code may look these constants up by
            /// name, so rename them with care.
            /// </summary>
            public const string _DEFINE_ITradingCenter_UUID_ = "b876de70-1009-4607-96a2-435264b5c31c";
            /// <summary>
            /// Each entry pairs with the interface named in its constant name. Keep every value unique,
            /// since two names sharing a value could not be told apart.
            /// </summary>
            public const string _DEFINE_ITC_TradeInfo_UUID_ = "5ca2911e-d8b7-4ff8-91a7-fa274348ac52";
            public const string _DEFINE_ITC_OrderS_UUID_ = "069146bb-15dd-4ff2-8634-505586c9b398";
            public const string _DEFINE_ITC_Order_UUID_ = "c9deaaf1-049c-4fc7-9647-57394814dfd1";
            public const string _DEFINE_ITC_StrategyOrder_UUID_ = "4e596ca6-d1a1-4712-a65f-0da67b42f07d";
            public const string _DEFINE_ITC_StrategyInfo_UUID_ = "e8a32650-c339-42a9-9d45-15b97450b39f";
            public const string _DEFINE_ITC_Position_UUID_ = "a40e7728-f3ac-4634-b14d-89fce668b699";
            public const string _DEFINE_ITC_OpenPositionS_UUID_ = "151d30a7-5457-4243-af2e-bfa4a27660af";
            public const string _DEFINE_ITC_ListItemsChanged_UUID_ = "56f63831-4f1e-4c82-8d18-4b4a5a0c273f";
            public const string _DEFINE_ITC_Log_UUID_ = "4c31fecd-74fa-4c62-a262-0237f8839f8d";
            public const string _DEFINE_ITC_ItemsChanged_UUID_ = "b96f6ce9-f85a-4ca0-b2a3-b306b8fc7a14";
            public const string _DEFINE_ITC_TradeManagement_UUID_ = "e9d58b07-c480-4f25-a6bb-533793c30345";
            public const string _DEFINE_ITC_LogItem_UUID_ = "6eff8b75-58c3-4047-84df-21969fc6514b";
            public const string _DEFINE_ITC_Clearable_UUID_ = "e9f49227-210c-4efd-bfea-41b5a2cc2e9c";
            public const string _DEFINE_ITC_Serializable_UUID_ = "c693bec3-fc80-4733-9ab1-5ebb546b32e7";
            public const string _DEFINE_ITC_ListLikeFilterContent_UUID_ = "7b854e23-6699-44d3-a458-493c7298d275";
            public const string _DEFINE_ITC_ListLikeFilter_UUID_ = "a84c7ca3-bfd1-4ec5-9fcb-c4f1f0532c20";
            public const string _DEFINE_ITC_DateIntervalFilter_UUID_ = "a209d276-07d3-454f-89ec-1e4064b8e15e";
            public const string _DEFINE_ITC_DateIntervalFilter2_UUID_ = "f16fe9cb-ff08-4a76-8726-ee0e875ede70";
            public const string _DEFINE_ITC_LogFilter_UUID_ = "eac9a762-b69e-42d3-bd73-7def1fd58794";
            public const string _DEFINE_ITC_OrderSFilter_UUID_ = "edd542ef-21bf-4d0b-b366-b81244cb829c";
            public const string _DEFINE_ITC_PositionsFilter_UUID_ = "3397c4d0-4f02-44da-8ab0-4fd4e7e4dcb1";
            /// <summary>
            /// Class identifiers start here. Several ITC_* classes have their own CLSID besides the
            /// interface UUIDs above.
            /// </summary>
            public const string _DEFINE_ATCenterProxy_CLSID_ = "0fb34fb2-4b20-45b7-958f-77b4654fd1a8";
            public const string _DEFINE_ITC_Log_CLSID_ = "51fa7fe2-a7d7-49dc-9b97-35de60d50f10";
            public const string _DEFINE_ITC_OrderS_CLSID_ = "688cb7b2-7844-4234-a909-ca1d0b63aeb6";
            public const string _DEFINE_ITC_OpenPositionS_CLSID_ = "47ada23a-1eeb-4fd2-8b0a-03fde89a8fdc";
            public const string _DEFINE_ITC_LogList_CLSID_ = "a2c04efe-c7a4-445b-b310-1668882f7ef2";
            public const string _DEFINE_ITC_OrderList_CLSID_ = "0b1a3be0-92a4-4633-a41f-37a72153947d";
            public const string _DEFINE_ITC_OpenPositionList_CLSID_ = "3d3f6230-3871-40a6-ab90-17581c9d1a9b";
            public const string _DEFINE_ITC_ListLikeStringFilter_CLSID_ = "5350af3d-ccb3-439e-88b2-bf30f4ad167b";
            public const string _DEFINE_ITC_ListLikeIntFilter_CLSID_ = "c0e28fdd-971f-4e8e-a0b2-c0b84e633bc8";
            public const string _DEFINE_ITC_ListLikeMaskFilter_CLSID_ = "deece3d7-3d85-40cd-aee9-8d5cb5952368";
            /// <summary>
            /// Unlike the other entries, this value is wrapped in braces. Code that parses it with
            /// new Guid(string) accepts the braces, but a Guid attribute or a plain string
            /// comparison against an unbraced value would not match.
            /// </summary>
            public const string _DEFINE_ATCenterProxy_MODULE_CLSID_ = "{e0dfca84-0b95-4891-872f-6127377e2ccd}";
            /// <summary>
            /// Account identifiers: the item and list interfaces plus the list class.
            /// </summary>
            public const string _DEFINE_ITC_AccountItem_UUID_ = "5e5da3a5-58b6-4783-840f-2bb2314b69d3";
            public const string _DEFINE_ITC_AccountList_UUID_ = "b9ac9220-8dbf-4901-bddb-35e98ad9854e";
            public const string _DEFINE_ITC_AccountList_CLSID_ = "b63e1643-d50d-4629-965a-17fd818a09cc";
            public const string _DEFINE_ITC_ItemContent_UUID_ = "3ab0d190-e574-449c-967f-f202bb06a98f";
            public const string _DEFINE_ITC_ManualTrading_UUID_ = "aa4cb5bd-1131-487d-960f-11fa865378bd";
            /// <summary>
            /// These three names have no _UUID_ or _CLSID_ suffix, so the name alone does not show
            /// whether each is an interface or a class identifier.
            /// </summary>
            public const string _DEFINE_ITC_TradingProfile = "adfe2da5-2416-4a56-a11f-362bc69e80ac";
            public const string _DEFINE_ITC_TradingProfileDataChange = "ef09c080-d5f6-4d24-aa0e-d56c91f988f8";
            public const string _DEFINE_ITC_TradingProfileS = "5225ed9d-a8e5-417b-859f-16dde0f402fc";
            public const string _DEFINE_ITC_TradingInfoContext_UUID_ = "843ba549-e431-4d6a-b637-7cbf2b22235b";
            public const string _DEFINE_ITC_ATMTrading_UUID_ = "543757b7-e38e-4dee-bc8c-3f23e698345e";
            public const string _DEFINE_ITC_ATMTradingDataChange = "e19335df-c8bf-42d0-bd10-975dfba0ec1c";
            public const string _DEFINE_ITC_ATMTradingContext_UUID_ = "97bd53ae-ea34-4198-a46f-429ac1f79234";
            public const string _DEFINE_ITC_PauseAAState_UUID_ = "cbde70e4-fdce-4837-84df-0da6b2100a1a";
            public const string _DEFINE_ITC_ManualTradingInfoA_UUID_ = "c2ad7390-d194-4236-9ebd-9392a0b5a9e6";
            public const string _DEFINE_ITC_ManualTradingInfoH_UUID_ = "174d8917-380c-4b80-a492-db072768b478";
            public const string _DEFINE_ITC_PositionH_UUID_ = "44954a88-6cc6-4880-9519-1860aa7f81e3";
            public const string _DEFINE_ITC_ManualTradingInfo_UUID_ = "18803ef0-0611-4f9f-ba5f-5f207015b871";
            public const string _DEFINE_ITC_CommandsFactory_UUID_ = "5203490c-3ca7-4430-b809-f5d489d28126";
            public const string _DEFINE_ITC_Command_UUID_ = "5b9b2ead-7092-4096-b38b-114dfc21b034";
            public const string _DEFINE_ITC_CommandChanged_UUID_ = "bcc89484-b529-4766-af67-296e4eb2975b";
            public const string _DEFINE_ITC_OrderPriceModifyCommand_UUID_ = "08135d85-c3ff-41e3-9071-db8bd932b4e0";
            public const string _DEFINE_ITC_AttachATMStrategyCommand_UUID_ = "05f6dd2a-297e-4c8e-8bc1-9cf6cca26e05";
            /// <summary>
            /// This block uses a _GUID_ suffix instead of _UUID_ or _CLSID_, so the suffix does not
            /// tell interface from class here.
            /// </summary>
            public const string _DEFINE_ITC_ATMStrategyItem_GUID_ = "7360240d-755f-4653-9a6c-6f240c56b170";
            public const string _DEFINE_ITC_ATMStrategiesList_GUID_ = "b19e97ab-6d6f-4896-b31c-e3ddb26bb77c";
            public const string _DEFINE_ITC_ATMStrategiesStorage_GUID_ = "692aafb9-8478-419b-bbe7-d0da1b4ad671";
            public const string _DEFINE_ITC_ATMStrategyContext_GUID_ = "9b56d293-6adc-4d0c-bfb2-8d96242a7c0c";
            public const string _DEFINE_ITC_ATMActiveStrategy_GUID_ = "d1afba6c-98dd-435b-b01e-25940f87ab1d";
            public const string _DEFINE_ITC_ATM_Level_GUID_ = "7de2fd06-b886-45b6-98d6-9c88f566efed";
            public const string _DEFINE_ITC_ATM_Level2_GUID_ = "c1d62105-0b96-4188-8f3b-0a48cf865132";
            public const string _DEFINE_ITC_ATMStrategyStopLoss_GUID_ = "76190905-5ca8-4ead-89c7-c554f9ec3738";
            public const string _DEFINE_StopLossOrderParams_GUID_ = "3662b932-ae68-4819-bc51-b60ca616e55b";
            public const string _DEFINE_ITC_ATMStrategyProfitTarget_GUID_ = "5fc4e88f-c058-46b9-a7b3-4cd986930a75";
            public const string _DEFINE_ITC_ATMStrategyBreakEven_GUID_ = "981ab5dc-c0bc-4568-a873-49fa74d2d891";
            public const string _DEFINE_ITC_ATMStrategyBrackets_GUID_ = "481614ea-03f9-46ae-9f11-ee0b0927f5a5";
            public const string _DEFINE_ATM_Offset_GUID_ = "55320685-1ac7-41e8-b34d-f74f65a6e58c";
            public const string _DEFINE_ATM_Quantity_GUID_ = "942a4b6b-c7cf-4497-b272-e9864d359e08";
            public const string _DEFINE_ITC_ATMStrategyBracketsLegs_GUID_ = "43ca6b2a-485d-4548-a301-8545131438da";
            public const string _DEFINE_ITC_ActiveATMsList_UUID_ = "e6c58be6-60d1-4244-a174-9b85ddc46e46";
            public const string _DEFINE_ITC_ATMStrategyTrailingsLegs_GUID_ = "0c470c4a-bae9-4bf4-8880-d9879d19baef";
            public const string _DEFINE_ITC_ATMStrategyTrailingStop_GUID_ = "f002e1fe-ae9d-4cb4-9117-53b559799a4b";
            public const string _DEFINE_ITC_ActiveATMsList_CLSID_ = "dc19efa7-ac72-4af0-9c8d-733d3982902e";
            public const string _DEFINE_ITC_ATMStrategyBreakOut_GUID_ = "e64464de-7d8c-4874-94dd-dbb7dee0fa03";
            public const string _DEFINE_ITC_ATMStrategyBreakOutFade_GUID_ = "874c868d-ff86-4e17-a731-3ca17c3f5ef1";
            public const string _DEFINE_ITC_ATMStrategyBOutFadeLong_GUID_ = "398bd1ce-f95a-49ff-b1e8-a2af51784acf";
            public const string _DEFINE_ITC_ATMStrategyBOutFadeShort_GUID_ = "965bd902-12da-4512-88e6-0c9b2cfff68f";
            public const string _DEFINE_ITC_ATMStrategyFade_GUID_ = "b91b7362-9c5e-4994-80c4-20b76133a0e9";
            public const string _DEFINE_ITC_OrderListEx_UUID_ = "f762005e-00c8-4ca6-bf7d-79590908175d";
            public const string _DEFINE_ITC_OrderEx_UUID_ = "b8f6a7de-1263-4a84-b030-3f036e275283";
            public const string _DEFINE_ITC_PositionEx_UUID_ = "21709fd1-fc6b-436d-90ac-9b44bc59d904";
            public const string _DEFINE_ITC_AlertItem_UUID_ = "1fcc3213-0ff3-4618-976d-43639dd435b2";
            public const string _DEFINE_ITC_AlertItem2_UUID_ = "9ada6738-46ca-4ec3-93d7-5ec85c4a1ced";
            public const string _DEFINE_ITC_AlertList_UUID_ = "468adb09-f686-41a4-85e1-d004554eabda";
            public const string _DEFINE_ITC_AlertFilter_UUID_ = "287ac533-4da3-494c-8976-fc26e31f9b7f";
            public const string _DEFINE_ITC_AlertList_CLSID_ = "901c978c-7c67-428b-b2d1-a0aac38dad96";
            public const string _DEFINE_ITC_ListLikeAccountFilter_CLSID_ = "e0526919-8624-4be8-bc81-84071897c450";
            public const string _DEFINE_ITC_ListLikeZerrorFilter_CLSID_ = "2da449bf-0071-4030-95d6-1f76ff8073ca";
            public const string _DEFINE_CC_Server_UUID_ = "1c642bcd-18d8-4031-b5f4-cb751935e4df";
            public const string _DEFINE_CC_Server_CLSID_ = "d56e0b70-78b8-4c02-b152-617fc465c040";
            public const string _DEFINE_CC_RT_UUID_ = "74ba32ce-6a91-4025-8263-c5825f2e0bd6";
            public const string _DEFINE_CC_CC_UUID_ = "c8d9b7c8-4ada-41a0-b557-bedff8eee497";
            /// <summary>
            /// This value is also written in braced form, like the other _MODULE_ entry.
            /// </summary>
            public const string _DEFINE_CurrencyConverter_MODULE_ = "{f0305fd6-f8cb-4e31-add3-2d644be28c75}";
        };
    };
};
