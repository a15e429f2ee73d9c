namespace IxteTo.GuidsDefinitions
{
    /// <summary>
    /// Each value is a fixed identifier for an interface (UUID/GUID names) or a class (CLSID
    /// names), so changing one breaks any component that matches on the old value. These are public
    /// const, so the compiler copies the values into referencing assemblies, and those must be
    /// rebuilt after any change here.
    /// </summary>
    public static partial class GUIDS
    {
        //ITradingCenter
        public const string _DEFINE_ITradingCenter_UUID_ = "b876de70-1009-4607-96a2-435264b5c31c";
        /// <summary>
        /// Each entry pairs with the interface named in its constant name. Keep every value unique,
        /// since two names sharing a value could not be told apart.
        /// </summary>
        public const string _DEFINE_ITC_TradeInfo_UUID_  = "5ca2911e-d8b7-4ff8-91a7-fa274348ac52";
        public const string _DEFINE_ITC_OrderS_UUID_     = "069146bb-15dd-4ff2-8634-505586c9b398";
        public const string _DEFINE_ITC_Order_UUID_      = "c9deaaf1-049c-4fc7-9647-57394814dfd1";
        public const string _DEFINE_ITC_StrategyOrder_UUID_    = "4e596ca6-d1a1-4712-a65f-0da67b42f07d";
        public const string _DEFINE_ITC_StrategyInfo_UUID_     = "e8a32650-c339-42a9-9d45-15b97450b39f";
        public const string _DEFINE_ITC_Position_UUID_    = "a40e7728-f3ac-4634-b14d-89fce668b699";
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
        /// Module identifiers are written with braces, unlike the other values, so code that parses
        /// or compares these must accept both forms.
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
        /// These three lack the _UUID_ suffix but are kept by these exact names, so references
        /// depend on them as spelled.
        /// </summary>
        public const string _DEFINE_ITC_TradingProfile = "adfe2da5-2416-4a56-a11f-362bc69e80ac";
        public const string _DEFINE_ITC_TradingProfileDataChange = "ef09c080-d5f6-4d24-aa0e-d56c91f988f8";
        public const string _DEFINE_ITC_TradingProfileS = "5225ed9d-a8e5-417b-859f-16dde0f402fc";
        public const string _DEFINE_ITC_TradingInfoContext_UUID_ = "843ba549-e431-4d6a-b637-7cbf2b22235b";
        public const string _DEFINE_ITC_ATMTrading_UUID_ = "543757b7-e38e-4dee-bc8c-3f23e698345e";
        public const string _DEFINE_ITC_ATMTradingDataChange =    "e19335df-c8bf-42d0-bd10-975dfba0ec1c";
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
        /// From here the ATM strategy entries use a _GUID_ suffix instead of _UUID_; both are the
        /// same kind of identifier.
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
        public const string _DEFINE_ITC_ATMStrategyBreakOut_GUID_ = "e64464de-7d8c-4874-94dd-dbb7dee0fa03";
        public const string _DEFINE_ITC_ATMStrategyBreakOutFade_GUID_ = "874c868d-ff86-4e17-a731-3ca17c3f5ef1";
        public const string _DEFINE_ITC_ATMStrategyBOutFadeLong_GUID_ = "398bd1ce-f95a-49ff-b1e8-a2af51784acf";
        public const string _DEFINE_ITC_ATMStrategyBOutFadeShort_GUID_ = "965bd902-12da-4512-88e6-0c9b2cfff68f";
        public const string _DEFINE_ITC_ATMStrategyFade_GUID_ = "b91b7362-9c5e-4994-80c4-20b76133a0e9";
        public const string _DEFINE_ITC_ActiveATMsList_UUID_ = "e6c58be6-60d1-4244-a174-9b85ddc46e46";
        public const string _DEFINE_ITC_ATMStrategyTrailingsLegs_GUID_ = "0c470c4a-bae9-4bf4-8880-d9879d19baef";
        public const string _DEFINE_ITC_ATMStrategyTrailingStop_GUID_ = "f002e1fe-ae9d-4cb4-9117-53b559799a4b";

        public const string _DEFINE_ITC_ActiveATMsList_CLSID_ = "dc19efa7-ac72-4af0-9c8d-733d3982902e";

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

        //TradingCenterServer
        public const string _DEFINE_ITradingCenterServer_UUID_ = "f4278d4c-6639-49af-9151-fd84250bfcbc";

        public const string _DEFINE_ITCS_GlobalDataAcceptor_UUID_ = "0065fe1f-e98d-4046-94d0-1eb42cbccb05";
        public const string _DEFINE_ITCS_StrategyDataAcceptor_UUID_ = "36e9b979-967d-4458-84c0-dda94e1eb794";
        public const string _DEFINE_ITCS_StrategyDataAcceptorsManager_UUID_ = "79aa4e7b-1756-41b4-8ddc-2dd171f04491";
        public const string _DEFINE_ITCS_DataProviderRequest_UUID_ = "e8153a91-0419-4520-8878-c35cb2c58a82";
        public const string _DEFINE_ITC_DataChangesReciever_UUID_ = "8fdc3cdb-7b4d-45b0-9394-122374ca2c75";
        public const string _DEFINE_ITCS_DataProvider_UUID_ = "bf0af3d1-4ecf-4b90-8a34-a83dc0aa6100";

        public const string _DEFINE_ITCS_StrategyCommands_UUID_ = "f73e4faf-139f-4871-88ee-ed803e93eda8";
        public const string _DEFINE_ITCS_CommandsProvider_UUID_ = "f559b08d-2cf3-42fa-8566-748a9ed6755a";

        public const string _DEFINE_TradingCenterServer_CLSID_ = "1dc82112-f7c8-4ec0-a0e2-0d3ac9a725d8";
        /// <summary>
        /// This is a module identifier, so it is also written with braces.
        /// </summary>
        public const string _DEFINE_ATCenterServer_MODULE_CLSID_ = "{0ef6de03-a072-4da7-b761-b84fc4789110}";

        public const string _DEFINE_ITCS_ProfileDataAcceptor_UUID_ = "40b797f9-bd7f-4fb2-b95d-f42ac3c588f2";

        //---------------------------------------------
        // MCATOnPTracker
        //---------------------------------------------

        public const string IATOnPTCreator_UUID =		  "36cf7212-dcf7-452a-93a0-8ba3fa53864c";
        public const string IATOnPTAccess_UUID =		  "47fac8b0-6d8c-479d-9b33-8509e691714e";
        public const string IATOnPViewSettings_UUID =	  "9077d67e-411a-4610-a04b-93ee06758414";
        public const string IATOnPViewEventSink_UUID =	  "4991d060-c436-4c31-829e-06ee10e0177f";
        public const string IATOnPViewCmd_UUID =		  "f18a23a9-924b-42ea-9c9b-26e9a8a30eab";

        public const string CATPTViewController_CLSID =  "a6ce3477-3c06-407e-973e-10c18f064336";
        public const string CAccountViewAdapter_CLSID =  "9842c805-676d-48d1-8b67-fd5f21e3e5a6";

        /// <summary>
        /// This is a module identifier, so it is also written with braces.
        /// </summary>
        public const string _DEFINE_MCATOnPTracker_MODULE_CLSID_ = "{cc0149c4-03d2-4b77-9b07-6a8d60718fd3}";
    }
}
