namespace ITS_TradingCenter {
    // Named by 016_ATL/src/std/comdef.cs, brought in for _bstr_t: opaque COM interfaces.
    internal struct ITC_ManualTrading {}
    internal struct ITC_TradingProfile {}
}
