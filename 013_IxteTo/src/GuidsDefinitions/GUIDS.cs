/*
 * Holds GUID strings as compile-time constants in a static partial class; being const, they can be
 * used directly as attribute arguments.
 */
namespace IxteTo.GuidsDefinitions
{
    public static partial class GUIDS
    {
        /// <summary>
        /// Module values keep braces while the others are bare, so plain string comparison across
        /// the two styles never matches.
        /// </summary>
        public const string CPoloniexDFProxyModule = "{420cc8c3-f810-4d56-b19a-95d57c150cfc}";
        public const string CPoloniexDFProxyClass = "1f67b02f-9cee-4265-af60-ae6be83885a3";

        public const string CPoloniexDFImpl = "b50ee703-61e9-42e2-970e-10f806c72903";

        public const string CLSID_PoloniexServerHost_MODULE = "{fa9756f1-35f8-4571-9031-ed7eb235fa85}";
        public const string UUID_IPoloniexServerHost = "5d46f219-dfb2-45cb-ad16-9e783301db33";
        public const string CLSID_CPoloniexServerHost = "96bd4dd9-b329-4754-a822-114ee6c37b8a";
    }
}
