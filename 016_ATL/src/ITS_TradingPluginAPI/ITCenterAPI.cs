/*
 * Declares the trading object whose profile fields the Module1 accessors read and assign, plus the
 * order record that SetManualOrderProps fills. Field offsets are fixed, and code takes the
 * addresses of _profiles, _profileName and _filesDir directly. GetProfilesInterface treats the
 * bytes at offset 28 as an IProfiles interface.
 */
using System.Runtime.InteropServices;

namespace ForexBoard {
    [StructLayout(LayoutKind.Explicit)]
    internal struct CFXTTrading {
        [FieldOffset(28)] internal CTradingProfiles _profiles;
        [FieldOffset(64)] internal _bstr_t _profileName;
        [FieldOffset(68)] internal _bstr_t _saverName;
        [FieldOffset(72)] internal _bstr_t _filesDir;
    }
    /// <summary>
    /// Selects the action in SetManualOrderProps. Pending maps to MTPA_PLACE_PEND_ORD and market
    /// maps to MTPA_PLACE_MARKET_ORD; any other value leaves the action at its default.
    /// </summary>
    internal enum eFXOrderType {
        FXOT_PENDING = 0,
        FXOT_MARKET = 1,
    }
    [StructLayout(LayoutKind.Explicit)]
    internal struct COrderPlacer {
        [FieldOffset(0)] internal ITS_TradingPluginAPI.MTPA_OrdrActn m_action;
        [FieldOffset(4)] internal int m_orderKind;
        [FieldOffset(8)] internal int m_fillMode;
        [FieldOffset(12)] internal int m_quantity;
        [FieldOffset(16)] internal double m_price;
        [FieldOffset(24)] internal double m_stopPrice;
        [FieldOffset(32)] internal int m_slippage;
        [FieldOffset(36)] internal int m_magic;
        [FieldOffset(40)] internal long m_expiration;
        [FieldOffset(48)] internal int m_expirationMode;
        [FieldOffset(56)] internal double m_limitPrice;
    }
    internal struct CTradingProfiles {}
}
