/*
 * Order actions numbered from 1, so the default 0 names none.
 */
namespace ITS_TradingPluginAPI {
    public enum MTPA_OrdrActn {
        MTPA_PLACE_PEND_ORD = 1,
        MTPA_PLACE_MARKET_ORD = 2,
    }
}
