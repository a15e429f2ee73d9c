/*
 * Defines string GUID constants for a Bitfinex DF proxy and a Bitfinex server host, naming their
 * modules, classes, an implementation and an interface.
 */
using System;

namespace IxteTo.GuidsDefinitions
{
    public static partial class GUIDS
    {
        //BitfinexDFProxy in DF area
        public const String CBitfinexDFProxyModule = "{7537251a-b299-4a62-b2c3-9aee024fc36c}";
        public const String CBitfinexDFProxyClass = "0eead380-4188-48dd-bf44-51795c0e7f15";

        public const string CBitfinexDFImpl = "7543da0b-4c80-48f5-9aa6-5496d87ff643";

        /// <summary>
        /// Module constants keep their braces, while the interface and class values below, like the
        /// proxy class above, are bare GUIDs.
        /// </summary>
        public const string CLSID_BitfinexServerHost_MODULE = "{463ac745-c823-45ea-83ab-fa271e6e5841}";
        public const string UUID_IBitfinexServerHost = "44c4fb77-4de9-4c87-a74f-654aea179d1a";
        public const string CLSID_CBitfinexServerHost = "f09bbebe-b712-4784-ae9f-9340473b4d32";
    }
}
