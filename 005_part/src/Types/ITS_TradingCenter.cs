// Needed only by 016_ATL/src/std/comdef.cs, brought in for _bstr_t; 016's own build defines these.
namespace ITS_TradingCenter {
    internal struct ITC_TradingProfile {}

    internal struct ITC_ManualTrading {}
}
