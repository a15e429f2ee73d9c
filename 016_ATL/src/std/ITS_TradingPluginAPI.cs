/*
 * Declares two enums with no named values; a cast from int still yields a value of either type.
 */
namespace ITS_TradingPluginAPI {
    internal enum MTPA_OrdrCtgry {}
    internal enum MTPA_OrdrTimeInForce {}
}
