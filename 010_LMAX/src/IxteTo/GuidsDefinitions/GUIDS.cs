/*
 * Holds string constants with COM-style identifiers: interface identifiers (names ending in UUID)
 * and class or module identifiers (CLSID), grouped by component. The group header comments give
 * the components as TradingCenterServer and MCATOnPTracker. Being const, each value is copied into
 * the assemblies that use it, so a changed value only takes effect there after they are rebuilt.
 * Most values are bare GUID text, but the two module CLSIDs are wrapped in braces, so callers that
 * parse or compare them must accept both forms.
 */
namespace IxteTo.GuidsDefinitions
{
    public static partial class GUIDS
    {
        //TradingCenterServer
        public const string _DEFINE_ITradingCenterServer_UUID_ = "f4278d4c-6639-49af-9151-fd84250bfcbc";

        /// <summary>
        /// Interface identifiers for the trading center server's data acceptors, data provider and
        /// change receiver; each value must stay unique across the whole class.
        /// </summary>
        public const string _DEFINE_ITCS_GlobalDataAcceptor_UUID_ = "0065fe1f-e98d-4046-94d0-1eb42cbccb05";
        public const string _DEFINE_ITCS_StrategyDataAcceptor_UUID_ = "36e9b979-967d-4458-84c0-dda94e1eb794";
        public const string _DEFINE_ITCS_StrategyDataAcceptorsManager_UUID_ = "79aa4e7b-1756-41b4-8ddc-2dd171f04491";
        public const string _DEFINE_ITCS_DataProviderRequest_UUID_ = "e8153a91-0419-4520-8878-c35cb2c58a82";
        public const string _DEFINE_ITC_DataChangesReciever_UUID_ = "8fdc3cdb-7b4d-45b0-9394-122374ca2c75";
        public const string _DEFINE_ITCS_DataProvider_UUID_ = "bf0af3d1-4ecf-4b90-8a34-a83dc0aa6100";

        public const string _DEFINE_ITCS_StrategyCommands_UUID_ = "f73e4faf-139f-4871-88ee-ed803e93eda8";
        public const string _DEFINE_ITCS_CommandsProvider_UUID_ = "f559b08d-2cf3-42fa-8566-748a9ed6755a";

        /// <summary>
        /// The coclass identifier is written without braces, unlike the module identifier below it.
        /// </summary>
        public const string _DEFINE_TradingCenterServer_CLSID_ = "1dc82112-f7c8-4ec0-a0e2-0d3ac9a725d8";
        public const string _DEFINE_ATCenterServer_MODULE_CLSID_ = "{0ef6de03-a072-4da7-b761-b84fc4789110}";

        public const string _DEFINE_ITCS_ProfileDataAcceptor_UUID_ = "40b797f9-bd7f-4fb2-b95d-f42ac3c588f2";

        //---------------------------------------------
        // MCATOnPTracker
        //---------------------------------------------

        public const string IATOnPTCreator_UUID =		  "36cf7212-dcf7-452a-93a0-8ba3fa53864c";
        /// <summary>
        /// Interface identifiers for the tracker's creator, access, view settings, event sink and
        /// view commands. The tab padding in these lines only aligns the values.
        /// </summary>
        public const string IATOnPTAccess_UUID =		  "47fac8b0-6d8c-479d-9b33-8509e691714e";
        public const string IATOnPViewSettings_UUID =	  "9077d67e-411a-4610-a04b-93ee06758414";
        public const string IATOnPViewEventSink_UUID =	  "4991d060-c436-4c31-829e-06ee10e0177f";
        public const string IATOnPViewCmd_UUID =		  "f18a23a9-924b-42ea-9c9b-26e9a8a30eab";

        /// <summary>
        /// Class identifiers for the tracker's view controller and account view adapter.
        /// </summary>
        public const string CATPTViewController_CLSID =  "a6ce3477-3c06-407e-973e-10c18f064336";
        public const string CAccountViewAdapter_CLSID =  "9842c805-676d-48d1-8b67-fd5f21e3e5a6";

        /// <summary>
        /// The module identifier keeps the braced form, like the server module identifier above.
        /// </summary>
        public const string _DEFINE_MCATOnPTracker_MODULE_CLSID_ = "{cc0149c4-03d2-4b77-9b07-6a8d60718fd3}";
    }
}
