/*
 * Declares the COM event sink for the real-time side: connection-state notices, quote updates and
 * symbol lookup results.
 */
namespace belrato
{
    using System.Runtime.InteropServices;
    using System;

    [InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true), Guid("239d40a1-6888-4151-8ccd-908bfa6e3a8a")]
    public interface IBC_APIEvents : IDisposable
    {
        void OnConnectionReady();
        void OnConnectionError();
        void OnConnectionLost();
        void OnDisconnected();
        void OnError(string strError);
        void OnPriceChanged(BCRTData[] RTData);
        /// <summary>
        /// Reports the searched symbol and exchange together with the matching contracts in one
        /// array.
        /// </summary>
        void OnSymbolList(string strSymbol, string strExchange, BCContractData[] ContrData);
    }
}
