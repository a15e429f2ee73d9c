namespace IxteTo.GuidsDefinitions {

	/// <summary>
	/// These strings must match the COM registration; some carry braces and others do not, so use
	/// each one as it stands.
	/// </summary>
	public static class GUIDS {

		public const string CLSID_DEFINE_COptReportModule = "{ae89f4bf-9f76-4f5a-b7e8-155c8dca7c14}";

		public const string COptimizationReportCLSID = "9c4ce398-9eb9-48f3-927a-d4c99ce2dae2";

		/// <summary>
		/// Same GUID as the Guid attribute on IOptimizationResultsHelper, so keep the two in sync.
		/// </summary>
		public const string UUID_DEFINE_IOptimizationResultsHelper = "7f1a1cc8-bbe4-45d5-89d9-2c3e7730dede";

		public const string NAME_DEFINE_COptReportModule = "MCOptReport";

        public const string CLSID_DEFINE_CComOptReport = "b9b4d740-b7f1-4283-8f6a-6d95d3a4d046";

        public const string CWFOReportCLSID = "35292ac7-b904-46a2-bf63-a08cb4f0d9d1";

        public const string CLSID_DEFINE_CComWFOReport = "c1529c2a-cbad-4cf6-90c1-1d911a2fbd45";

        public const string UUID_DEFINE_IWFOResultsHelper = "65a31232-724d-4aee-809d-ac4523b41821";

        public const string UUID_DEFINE_IWFOSampleResult = "60e2bdf5-c9d0-4658-8125-b2dbb2af6bdb";

        public const string UUID_DEFINE_IOptimizationReport = "d8465b59-4e52-4254-979f-184f0daf9582";

        public const string CMatrixWFOReport = "0f22579d-a95c-49e3-9c96-a016f27762f4";
    }
}
