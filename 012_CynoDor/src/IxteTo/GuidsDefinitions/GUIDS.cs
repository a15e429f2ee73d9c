/*
 * Holds a shared table of identifier strings as public const members of a static partial class, so
 * code anywhere in the program, including attribute arguments such as the GuidAttribute on
 * IBridaRoProxy, can name them at compile time. The values come in two textual forms, bare
 * 36-character hyphenated groups and the same shape wrapped in curly braces, and both parse to a
 * Guid through new Guid(string) or Guid.Parse. Because const values are copied into every
 * referencing assembly when it compiles, changing one here takes effect elsewhere only after those
 * assemblies are rebuilt. More members of GUIDS may sit in other partial declarations, so every
 * name must stay unique across all of them.
 */
namespace IxteTo.GuidsDefinitions
{
    public static partial class GUIDS
    {
            // {74fe5701-c12f-4e27-ab88-ea6514689041}
        public const string LIBID_DEFINE_tsBridaRoDatafeed =
            "{74fe5701-c12f-4e27-ab88-ea6514689041}";

            // 9fd97630-bd57-4c18-8e28-a871f2d6b758
        public const string CLSID_DEFINE_BridaRoDataFeedPlugin = 
            "9fd97630-bd57-4c18-8e28-a871f2d6b758";

            // 4fb5ab57-ee52-4196-941e-93a64fc24cba
        public const string CLSID_DEFINE_BridaRoDataFeedProxy =
            "4fb5ab57-ee52-4196-941e-93a64fc24cba";

            // 40fcf896-66de-4ff3-a709-0a1c319ae819
        public const string CLSID_DEFINE_CynoDor =
            "40fcf896-66de-4ff3-a709-0a1c319ae819";

            // {c422c25b-b884-4e9b-b601-67fc3c758856}
        public const string CLSID_BridaRoServer =
            "{c422c25b-b884-4e9b-b601-67fc3c758856}";

            // c7184493-431c-4cf3-bf85-006c8b7b9147
        public const string UUID_IBridaRoServerHost =
            "c7184493-431c-4cf3-bf85-006c8b7b9147";

            // c5753f5a-ceb2-43a0-94a4-0ba0f5061581
        public const string UUID_CBridaRoServerHost = "c5753f5a-ceb2-43a0-94a4-0ba0f5061581";

            //  {68198054-a429-4e18-844f-7d9889bf90ae}
        public const string CLSID_DEFINE_QuoteManagerApp =
            "{68198054-a429-4e18-844f-7d9889bf90ae}";

            //  {96e42b13-e4ce-4c36-9634-e3669a76edd1}
        public const string CLSID_DEFINE_QuoteManagerUniqueEvent =
            "{96e42b13-e4ce-4c36-9634-e3669a76edd1}";

            // 0cabe3e9-78eb-46ca-87ad-4d4bc949276b
        public const string CLSID_DEFINE_CqmAscMappingPlugin =
            "0cabe3e9-78eb-46ca-87ad-4d4bc949276b";

            // b9d51cee-12c5-4612-9012-d08aee480229
        public const string CLSID_DEFINE_CqmAddSymbolPlugin =
            "b9d51cee-12c5-4612-9012-d08aee480229";

            // fb7d7014-fe36-4385-9c6a-a5b27d55d2f3
        public const string CLSID_DEFINE_CqmAscExportPlugin =
            "fb7d7014-fe36-4385-9c6a-a5b27d55d2f3";

            // d8615548-b446-44b4-a30b-66560bb2cd6f
        public const string CLSID_DEFINE_CqmAscImportPlugin =
            "d8615548-b446-44b4-a30b-66560bb2cd6f";

            // 527b1252-a061-4b79-bc48-0051ca2bbf68
        public const string CLSID_DEFINE_CqmDownloaderPlugin =
            "527b1252-a061-4b79-bc48-0051ca2bbf68";

            // b8998870-c100-4648-a301-4362eefbf320
        public const string CLSID_DEFINE_CqmDataFeedsPlugin =
            "b8998870-c100-4648-a301-4362eefbf320";

            // 7f581db7-8551-4557-844f-fa73a6843f41
        public const string CLSID_DEFINE_CqmDFAddSymbolPlugin =
            "7f581db7-8551-4557-844f-fa73a6843f41";

            // 86be5bde-723a-41e7-828b-29300e5103cd
        public const string CLSID_DEFINE_CqmEditSymbolPlugin =
            "86be5bde-723a-41e7-828b-29300e5103cd";

            // 4c6dbfc9-ad15-4138-992d-ed12e15e3a5f
        public const string CLSID_DEFINE_CqmExchangesPlugin =
            "4c6dbfc9-ad15-4138-992d-ed12e15e3a5f";

            // 9dbde55a-717a-472f-b506-a0ba964f302b
        public const string CLSID_DEFINE_CqmSessionTemplatesPlugin =
            "9dbde55a-717a-472f-b506-a0ba964f302b";

            // fba123bb-ee18-444e-aab0-e57f1f323740
        public const string CLSID_DEFINE_CqmEditDataPlugin =
            "fba123bb-ee18-444e-aab0-e57f1f323740";

            // a51316fc-7a5a-4e7f-9915-24594316ce7f
        public const string CLSID_DEFINE_CqmHolidaysPlugin =
            "a51316fc-7a5a-4e7f-9915-24594316ce7f";

            // 0a922be3-5d30-476d-9f46-92eb4492ad8a
        public const string CLSID_DEFINE_CqmImportSymbolsPlugin =
            "0a922be3-5d30-476d-9f46-92eb4492ad8a";

            // 5da262d5-809a-464d-ac1c-709342b0379a
        public const string CLSID_DEFINE_CqmSymbolDictionaryPlugin =
            "5da262d5-809a-464d-ac1c-709342b0379a";

            // c6e120f7-7b06-4e78-852a-5481d98e2e5f
        public const string CLSID_DEFINE_CqmExpirationRulePlugin =
            "c6e120f7-7b06-4e78-852a-5481d98e2e5f";

            // 9f98be1d-7937-46fb-98a8-cca66a75f9aa
        public const string CLSID_DEFINE_CqmImportExportPlugin =
            "9f98be1d-7937-46fb-98a8-cca66a75f9aa";

            // f55c1b91-5129-4c61-af77-54265718b18a
        public const string CLSID_DEFINE_CQMDExport =
            "f55c1b91-5129-4c61-af77-54265718b18a";

            // a4e76e66-148f-48a7-952f-3c729096c3db
        public const string CLSID_DEFINE_CCustomStorageNotifySink_AscMapping =
            "a4e76e66-148f-48a7-952f-3c729096c3db";

            // 73eea27e-97ff-4c98-aef3-c2580cd3fff3
        public const string CLSID_DEFINE_CtsPreviewListener_qmExportData =
            "73eea27e-97ff-4c98-aef3-c2580cd3fff3";

            //5bcfefb3-599f-4904-a655-8cb5d347ae71
        public const string CLSID_DEFINE_CtsStorageListener_qmExportData =
            "5bcfefb3-599f-4904-a655-8cb5d347ae71";

            // 5a5caf38-f139-4b64-8ac1-c0df57792f4b
        public const string CLSID_DEFINE_CConnectionStatusListener_qmDataFeeds =
            "5a5caf38-f139-4b64-8ac1-c0df57792f4b";

            // a9bd82f7-0eeb-4f54-8e8c-f2d0c72a7b89
        public const string CLSID_DEFINE_CItsStorageListener_qmEditData =
            "a9bd82f7-0eeb-4f54-8e8c-f2d0c72a7b89";

            // d2b3929b-b19b-4288-8df9-f3955cd5be3f
        public const string CLSID_DEFINE_CCustomStorageNotifySink_DataCollect =
            "d2b3929b-b19b-4288-8df9-f3955cd5be3f";

            // faa05fce-1f07-4cfd-bb6d-c2489023a1a2
        public const string CLSID_DEFINE_CSymbolDownloaderListener =
            "faa05fce-1f07-4cfd-bb6d-c2489023a1a2";

            // d46920d9-1a6e-4ba8-a368-105dc7e1e811
        public const string CLSID_DEFINE_CIqmDataSink_AscMapping =
            "d46920d9-1a6e-4ba8-a368-105dc7e1e811";

            // ae38ac87-cd2e-42f2-8646-60a576bac22f
        public const string CLSID_DEFINE_CItemStateInfoHolder =
            "ae38ac87-cd2e-42f2-8646-60a576bac22f";

            // cb86d24f-3ca0-4756-b231-e19430db1454
        public const string CLSID_DEFINE_CSymbolList =
            "cb86d24f-3ca0-4756-b231-e19430db1454";

            // 073961ec-2173-445c-881d-0ea5d253bd40
        public const string CLSID_DEFINE_CtsSubMenu =
            "073961ec-2173-445c-881d-0ea5d253bd40";

            //a9b5008c-7cbf-4e52-a7e2-57e236a387f4
        public const string CLSID_DEFINE_CLogReader =
           "a9b5008c-7cbf-4e52-a7e2-57e236a387f4";

            //d933b6d2-8172-4ea2-aa6e-7dcac7678628
        public const string CLSID_DEFINE_CLogWriter =
           "d933b6d2-8172-4ea2-aa6e-7dcac7678628";

            //8a83e969-33f1-49c1-b8a9-6ab85ac246db
        public const string CLSID_DEFINE_CtsPlugins =
           "8a83e969-33f1-49c1-b8a9-6ab85ac246db";

        /// <summary>
        /// The unbraced values in this group use the same bare form as UUID_IBridaRoServerHost, the
        /// one constant shown being passed straight into a GuidAttribute, so any of them can be
        /// used there in the same way.
        /// </summary>
        public const string UUID_DEFINE_ItsEditSymbolPlugin =
            "4d9e2a66-c241-44f9-9bdd-da00a7281934";

        public const string UUID_DEFINE_ISessionTemplatesPlugin =
            "d6ff51df-3a00-4034-9563-452a9ce1277c";

        /// <summary>
        /// The value is kept as a plain string, so comparing it by string equality against another
        /// rendering of the same identifier, such as Guid.ToString("B") or an uppercase copy, fails
        /// even though the parsed Guid values are equal.
        /// </summary>
        public const string UUID_DEFINE_ILogReader =
           "97c92f86-7aac-4c8b-b779-478859918195";
        public const string UUID_DEFINE_ILogWriter =
           "e6eb36bd-3725-489d-86d7-16617c2aaf91";

        /// <summary>
        /// Guid.ToString() with no format yields the lowercase, unbraced form seen here, so a
        /// freshly formatted Guid matches these bare constants by string equality when the digits
        /// agree, but never matches the braced ones further down.
        /// </summary>
        public const string UUID_DEFINE_ItsPlugins =
            "97b0f228-f410-4e3b-aa9e-48801ae033fa";

        public const string UUID_DEFINE_ItsPlugin =
            "f71716ea-18ae-41df-9a8f-86fccc1c1bd5";

        /// <summary>
        /// The names are the only link between a use site and its value: renaming a constant breaks
        /// every reference at compile time, while editing a value compiles without any complaint.
        /// </summary>
        public const string UUID_DEFINE_ItsColumnProvider =
            "11056442-5e5a-4cbe-84c8-d535fb383af4";

        public const string UUID_DEFINE_ItsColumnContainer =
            "65248634-d512-4ace-89f2-95e9d9428e32";

        public const string UUID_DEFINE_IqmExpirationRulesPlugin =
            "5ae86d8a-c40a-4261-a351-55405a384e52";

        public const string UUID_DEFINE_IqmViewInfo =
            "20dc6145-bf4f-4660-bc14-27058d4ce800";

        public const string UUID_DEFINE_IqmdExportData =
            "f1f4df55-6a66-40aa-a425-d171638536db";

        /// <summary>
        /// Every value from here to the end of the APPID entries carries curly braces, unlike the
        /// bare entries above; trimming the braces, or parsing both sides with Guid.Parse, gives a
        /// form comparable with those.
        /// </summary>
        public const string LIBID_DEFINE_AscMapping = "{ce82bc88-4af7-465d-996c-9950986dfe4e}";
        public const string LIBID_DEFINE_qmAddSymbol = "{d752d7e8-1a2d-4ae8-8609-2eaffef025cf}";
        public const string LIBID_DEFINE_qmExportData = "{e22d7fdc-2473-4d7c-be63-0ddadc18d84a}";
        public const string LIBID_DEFINE_qmImportData = "{5577d9ef-b719-4de6-822a-2bfc6f2098a6}";
        public const string LIBID_DEFINE_qmSymbolDownLoader = "{819eca19-c1c2-4c55-870d-1e9558d5ae14}";
        public const string LIBID_DEFINE_qmDataFeeds = "{4689eb59-cfc4-4156-828a-ee243d1179e6}";
        public const string LIBID_DEFINE_qmDFAddSymbol = "{830c9bde-d8d2-45ab-9a91-87242430206f}";
        public const string LIBID_DEFINE_qmEditSymbol = "{c935bb09-e153-4b3c-a5de-adeb4027876a}";
        public const string LIBID_DEFINE_qmExchanges = "{453f4e50-e357-4b2a-ae59-5196f95ea2de}";
        public const string LIBID_DEFINE_qmSessionTemplates = "{080fcc20-7717-4877-9fcd-2ba5c9cfb593}";
        public const string LIBID_DEFINE_qmtsEditData = "{acee761c-9b9a-4365-a2d9-7d1cc00c9bd4}";
        public const string LIBID_DEFINE_qmHolidays = "{9c06d4db-5f1e-4553-847b-4d760bf8e847}";
        public const string LIBID_DEFINE_qmImportSymbols = "{057b68b1-6b4f-4598-a032-cbb2e074878b}";
        public const string LIBID_DEFINE_qmSymbolDictionary = "{92e0a747-5c45-48ab-8c08-a2b9224e03e3}";
        public const string LIBID_DEFINE_qmExpirationRules = "{9def78eb-e4c4-4503-8671-887b32647694}";
        public const string LIBID_DEFINE_qmIEPlugin = "{5889fe61-931c-4d78-b2ea-ce1b90d1c9f6}";
        public const string LIBID_DEFINE_qmPortfolio = "{58be3c71-1278-4f01-87f3-33b5eaacfe6e}";
        public const string LIBID_DEFINE_tsLogger = "{e70d4bed-31a3-452a-ada5-31dc60cf78c5}";
        public const string LIBID_DEFINE_tsPlugins = "{e97541ad-4d62-4a72-8957-477a20affd84}";

        /// <summary>
        /// This group is braced as well; Guid.Parse accepts the braces, so parsing
        /// APPID_DEFINE_qmAscMapping and parsing the same digits without braces give equal Guid
        /// values.
        /// </summary>
        public const string APPID_DEFINE_qmAscMapping = "{6fd36098-7e54-4e9c-a051-8c57bd921fbc}";
        public const string APPID_DEFINE_qmExportData = "{be842b28-eba3-4ec4-8874-af9a1e887ace}";
        public const string APPID_DEFINE_qmSymbolDownLoader = "{bfd5bf0f-51f3-4e5b-8f46-79f9967d45c3}";
        public const string APPID_DEFINE_qmDataFeeds = "{d0a5a24f-8c47-4f07-bbda-9061dec071b4}";
        public const string APPID_DEFINE_qmDFAddSymbol = "{cbd9d691-a0bb-4f51-b371-03a424eb8c2c}";
        public const string APPID_DEFINE_qmtsEditData = "{19c44f5d-ed26-45b5-b168-78d16f770a81}";

        // qmEditSymbol
        public const string CLSID_DEFINE_CExchangeEditAdpt = "721ea989-3ae4-4003-82bf-81f7084e3a78";
        /// <summary>
        /// These sit under the qmEditSymbol heading with the entry just above; their values are
        /// bare again, matching the form passed to GuidAttribute rather than the braced groups
        /// before them.
        /// </summary>
        public const string CLSID_DEFINE_CAddSymbolAdpt = "c1157c00-3346-4cf0-a843-c8ef16b4a208";
        public const string CLSID_DEFINE_CEditSymbolAdpt = "cdcef82a-ff62-4513-a8b9-ae38dd4dcc60";

        /// <summary>
        /// These three pair by name with the three adapter entries above (ExchangeEdit, AddSymbol,
        /// EditSymbol); the pairing exists only in the names, and nothing in the code ties one
        /// value to another.
        /// </summary>
        public const string UUID_DEFINE_ItsExchangeEditDlgAdapt = "62c63a21-556b-407a-85cf-a1978ba58067";
        public const string UUID_DEFINE_ItsAddSymbolDlgAdapt = "4737fab0-9f4b-44d0-9746-1a61e21e8449";
        public const string UUID_DEFINE_ItsEditSymbolDlgAdapt = "c5c3ff78-f878-4872-92b0-232f71659106";

        /// <summary>
        /// Guid.Parse throws FormatException on a malformed value such as a wrong digit count or a
        /// non-hex character, while a well-formed but mistyped value parses fine and simply
        /// identifies nothing the program expects.
        /// </summary>
        public const string CLSID_DEFINE_CAnswer = "44ad9cab-9233-4b1a-b8ab-1f0c789bfccc";
        public const string CLSID_DEFINE_CField = "306b0a5f-2f67-47a3-bba8-102927ae2e68";
        public const string CLSID_DEFINE_CRequest = "400d4448-eb33-4972-9901-2e3632008e14";
        public const string CLSID_DEFINE_CTable = "f7cca4fc-24dc-40f1-b503-ea8caed303b5";
        public const string CLSID_DEFINE_CTransaction = "48401add-9d97-46c1-955b-039e2be64b48";

        /// <summary>
        /// These match by name suffix with the C-prefixed entries just above; that correspondence
        /// is a naming pattern only and is not checked anywhere.
        /// </summary>
        public const string UUID_DEFINE_ItsAnswer = "fa986b62-c59c-4d3e-b083-65ea61a1787e";
        public const string UUID_DEFINE_ItsField = "04c08da7-26c6-4ec6-9983-66b5ef105251";
        public const string UUID_DEFINE_ItsTable = "c1fad86a-cfed-432a-b8f8-4939e892ca2c";
        public const string UUID_DEFINE_ItsTransaction = "d8a58d2d-571f-461c-9d1f-9ac7a66b1eaf";

        /// <summary>
        /// Both entries are bare strings like the groups above, so they can be handed to
        /// GuidAttribute or new Guid(string) unchanged.
        /// </summary>
        public const string UUID_DEFINE_ItsRequestSymbolInfo = "cb5cdfaa-5284-45d4-9801-1f5a3df4848c";
        public const string UUID_DEFINE_ItsRequestMessageQueueInfo = "1630f4a6-0ad1-41b6-ab84-e291e09ae9c6";

        /// <summary>
        /// The last constant returns to the braced form, so code that strips or adds braces must
        /// treat it the same way as the LIBID entries earlier.
        /// </summary>
        public const string LIBID_DEFINE_tsudfcom = "{f975c6b9-a8ee-4574-bd6b-6a0087887570}";

    }
}
