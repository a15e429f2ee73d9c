/*
 * Holds COM class and interface identifiers as string constants, grouped into an optimization
 * manager set and an optimization report set. Several interface entries repeat, in lower case, the
 * GUIDs written in upper case in the interop Guid attributes. Because each value is const, it is
 * copied into every assembly compiled against it, so changing one means rebuilding those
 * assemblies.
 */
namespace IxteTo.GuidsDefinitions
{
public static partial class GUIDS
{
    #region COM Classes' CLSIDs
    /// <summary>
    /// Unlike most entries, this value keeps its enclosing braces, so code that compares or joins
    /// it with the bare-form strings below must allow for that.
    /// </summary>
    public const string CLSID_DEFINE_COptManagerModule = "{86d7c781-f281-49cb-a7e6-30745576830a}";    
    #endregion

    #region COM Interfaces' UUIDs
    /// <summary>
    /// Equals the Guid attribute on the IOptimizableEntity interop declaration apart from letter
    /// case; that attribute is a separate literal, so both must be edited together.
    /// </summary>
    public const string IOptimizableEntity_UUID                     = "2d9ae606-74c6-444a-a803-6244d76292dc";
    public const string IOptimizer_UUID                             = "a64a71a6-98e1-4bbc-aa2d-1c81e856ec71";
    public const string IOptimizeManager_UUID                       = "e804de83-ccd8-44c9-b9aa-3638e3bbdc7c";
    public const string IWFOptimizer_UUID                           = "5f6b7ed9-48a4-41f9-b27f-fe91a57e886e";
    public const string IOptAlgorithmProps_UUID                     = "51b74f1f-f7f7-43b3-928d-77a76cf442c5";
    /// <summary>
    /// A different value from the module CLSID at the top of the class; the two are not
    /// interchangeable.
    /// </summary>
    public const string COptimizeManager_CLSID                      = "c9681aad-107c-48c3-aef8-e64a12dbcf69";
    public const string IOptimizableSignalContainer_UUID            = "215e8c4b-a139-401e-8c8f-6dd3a876240d";
    public const string IOptimazableInputContainer_UUID             = "a34c5bc8-4470-4315-9e2f-49b6f5084be6";
    public const string COptimizableSignalContainer_CLSID           = "bfaf129f-9e41-4408-a30b-deb4727dfb82";
    public const string COptimazableInputContainer_CLSID            = "4d33839d-5b97-404c-bde3-741547a14af8";
    public const string CClassicOptimizer_CLSID                     = "d164c07e-66fe-4b41-acb5-61e74e11af7a";
    public const string CWFOptimizer_CLSID                          = "60fb364f-9902-4b0b-851e-1a526d48e793";
    public const string IOptimizationWizard_UUID                    = "63777cf2-0b9e-44c8-9643-0bd697f38d1a";
    public const string COptimizationWizard_CLSID                   = "6c9fc4e9-9bf1-42b7-a672-e31c8b5579e5";
    public const string IResolveDlg_UUID                            = "8f09e2ff-b306-45d5-96d1-7b95bceb4919";
    public const string CClassicOptProgressDlg_CLSID                = "9cca9f48-d082-4076-be3d-0b6577be5c7e";
    public const string CWFOptProgressDlg_CLSID                     = "3f270e5f-69b2-436f-bd34-b83fde0aef63";
    public const string CMOOptProgressDlg_CLSID                     = "444bb5b1-aa9d-46c8-8ca2-452edf4fdf26";
    public const string IGAOptAlgorithmPropertiesSelector_UUID      = "9ecabac8-5161-4b99-8760-32741c984c7e";
    /// <summary>
    /// Pairs with the Guid on the IOptCriteries interop interface; System.Guid parsing ignores
    /// case, so the differing letter case does not matter.
    /// </summary>
    public const string IOptCriteries_UUID                          = "b027f565-6f80-4957-81c2-e699c572fc81";
    public const string CMOOptimizer_CLSID                          = "57c36b08-8eed-495b-81c3-faaa1100231a";
    public const string IMOOptimizer_UUID                           = "d3f49ed1-b075-4888-baf5-003cb0edf26d";
    public const string IProgressDlg_UUID                           = "dee9e78f-4efa-4bff-8c03-2897a78ca11e";
    public const string IProgressInfo_UUID                          = "2b12cda2-1550-4d0c-972e-2b90c0791d90";
    public const string IWFProgressInfo_UUID                        = "dc34bc78-6817-41b4-8b15-59e330abb76e";
    public const string IMOProgressInfo_UUID                        = "adfaf873-04bf-4ff9-90d8-f9e3f2c07b66";
    public const string CWFOResults_CLSID                           = "49036003-3932-4157-9ccc-0d337f5bbac6";
    public const string CMOResults_CLSID                            = "30e32a61-5a7d-4a0c-92ce-556d1196775c";
    public const string CClassicOptimizationResults_CLSID           = "eec7678f-3c56-4731-8e97-ab29dc1885d8";
    public const string IMOResults_UUID                             = "2a8ad9d6-da3f-49e5-a8a1-33c8c7fe4d3d";
    public const string COptReportSignalContainer_CLSID             = "acfb8c61-6010-4e13-b22c-dcb9761782f0";
    public const string COptReportInputContainer_CLSID              = "5b322e7f-cfc2-4b84-a0af-254431d559c0";       
    public const string IReportContainer_UUID                       = "8d52422c-7ae6-457e-ac94-e11ef8b0c413";
    public const string CWFOptResultContainer_CLSID                 = "4e4f1372-a7d7-45b7-aace-f1e6b14da6aa";
    public const string CMOOptResultContainer_CLSID                 = "73fdef70-7203-4a8e-9c22-5a527acb3dc6";
    /// <summary>
    /// Named for a struct yet grouped with the interface identifiers; a region only groups lines
    /// for reading and changes nothing about the value.
    /// </summary>
    public const string OM_STRUCT_SWFOParamsBase_UUID               = "da2fd040-b750-4936-9db8-ed1b6644784d";
    #endregion    
    #region Guids for Opt Report COM classes
    /// <summary>
    /// Written with braces like the manager module CLSID, and linked by its name suffix to the
    /// plain name string on the next line.
    /// </summary>
    public const string CLSID_DEFINE_COptReportModule   = "{ae89f4bf-9f76-4f5a-b7e8-155c8dca7c14}";
    /// <summary>
    /// Not a GUID but a plain name, so Guid.Parse on it would throw a FormatException.
    /// </summary>
    public const string NAME_DEFINE_COptReportModule = "MCOptReport";
    /// <summary>
    /// From here, report identifiers use CLSID_DEFINE_ and UUID_DEFINE_ prefixes instead of
    /// suffixes; a prefix changes only the constant's name, not its value.
    /// </summary>
    public const string CLSID_DEFINE_CComOptReport                                  = "b9b4d740-b7f1-4283-8f6a-6d95d3a4d046";
    public const string CLSID_DEFINE_CComWFOReport                                  = "c1529c2a-cbad-4cf6-90c1-1d911a2fbd45";
    public const string UUID_DEFINE_IOptimizationResultsHelper  = "7f1a1cc8-bbe4-45d5-89d9-2c3e7730dede";
    public const string UUID_DEFINE_IOptimizationReport         = "d8465b59-4e52-4254-979f-184f0daf9582";
    public const string UUID_DEFINE_IWFOResultsHelper           = "65a31232-724d-4aee-809d-ac4523b41821";
    public const string UUID_DEFINE_IWFOSampleResult            = "60e2bdf5-c9d0-4658-8125-b2dbb2af6bdb";
    /// <summary>
    /// These three carry neither prefix nor suffix, and CMatrixWFOReport has no CLSID or UUID
    /// marker, so its name alone does not say whether it identifies a class or an interface.
    /// </summary>
    public const string COptimizationReportCLSID = "9c4ce398-9eb9-48f3-927a-d4c99ce2dae2";
    public const string CWFOReportCLSID          = "35292ac7-b904-46a2-bf63-a08cb4f0d9d1";
    public const string CMatrixWFOReport         = "0f22579d-a95c-49e3-9c96-a016f27762f4";
    #endregion
}
}
