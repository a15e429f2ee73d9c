namespace ITS_TradingCenter {
    // Named by 016_ATL/src/std/comdef.cs, brought in for _bstr_t: opaque COM interfaces.
}
