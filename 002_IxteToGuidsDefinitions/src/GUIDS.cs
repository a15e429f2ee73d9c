/*
 * Keeps fixed GUID strings as compile-time constants that other code can reference by name.
 */
namespace IxteTo.GuidsDefinitions
{
    public static partial class GUIDS
    {

        /// <summary>
        /// This value includes braces, but the two values below do not, so any code comparing them
        /// as text must allow for both forms.
        /// </summary>
        public const string CBittrexDFProxyModule = "{b6f371c8-2f98-480f-9c45-eec8d82c464f}";


        public const string CBittrexDFProxyClass = "39e76712-1581-4b40-9d9d-38256879b549";
        public const string CBittrexDFImpl = "d121237f-c0cb-4e0d-b3b8-674e79aaf8b8";



        /// <summary>
        /// The module value again has braces, while the two that follow do not.
        /// </summary>
        public const string CLSID_BittrexServerHost_MODULE = "{96bb0857-3211-4f72-9f52-dd355a0d81b6}";
        public const string UUID_IBittrexServerHost = "b790088c-4975-449d-ab6f-59db51757192";
        public const string CLSID_CBittrexServerHost = "96b6d171-37b4-4572-8247-34e9606235f6";

    }
}
