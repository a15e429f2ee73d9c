/*
 * Declares one managed delegate per event callback in IBC_APIEvents and IBC_APIHTEvents2, with
 * matching parameter lists, so handlers can be attached to either event source.
 */
namespace belrato
{
    using System;

    public delegate void OnConnectionErrorDelegate();

    public delegate void OnConnectionLostDelegate();

    public delegate void OnConnectionReadyDelegate();

    /// <summary>
    /// Includes the OI array, so it matches IBC_APIHTEvents2.OnDaysReceived rather than
    /// IBC_APIHTEvents.OnDaysReceived, which has no such parameter.
    /// </summary>
    public delegate void OnDaysReceivedDelegate(long TransID, string strSymbol, DateTime[] DayTime, float[] Open, float[] High, float[] Low, float[] Close, int[] Volume, int[] OI);

    public delegate void OnDisconnectedDelegate();

    public delegate void OnErrorDelegate(string strError);

    public delegate void OnHistoryRequestCanceledDelegate(long TransID, string strSymbol);

    public delegate void OnHistoryRequestCompletedDelegate(long TransID, string strSymbol);

    public delegate void OnMinutesReceivedDelegate(long TransID, string strSymbol, DateTime[] MinuteTime, float[] Open, float[] High, float[] Low, float[] Close, int[] Volume);

    /// <summary>
    /// Delivers a batch of quote snapshots in one call rather than one call per symbol.
    /// </summary>
    public delegate void OnPriceChangedDelegate(BCRTData[] RTData);

    public delegate void OnSymbolListDelegate(string strSymbol, string strExchange, BCContractData[] ContrData);

    public delegate void OnTicksReceivedDelegate(long TransID, string strSymbol, DateTime[] TickTime, float[] TickPrice, int[] TickSize);
}
