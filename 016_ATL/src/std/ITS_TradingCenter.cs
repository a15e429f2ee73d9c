/*
 * Declares the two ITS_TradingCenter types as structs without fields.
 */
namespace ITS_TradingCenter {
    internal struct ITC_ManualTrading {}
    internal struct ITC_TradingProfile {}
}
