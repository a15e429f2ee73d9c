/*
 * Declares two COM event interfaces for the history connection, carrying connection-state notices
 * and the tick, minute and day results tagged by TransID. The two differ only in OnDaysReceived,
 * where the second adds an int[] OI array. Each has its own GUID, so COM treats them as distinct
 * interfaces.
 */
namespace belrato
{
    using System.Runtime.InteropServices;
    using System;

    /// <summary>
    /// Dual, so clients can call through the vtable or through IDispatch; the method order here
    /// fixes the vtable slots.
    /// </summary>
    [Guid("3a2eae6a-363d-41aa-8fcc-e2c0fa6af52d"), InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true)]
    public interface IBC_APIHTEvents : IDisposable
    {
        void OnConnectionReady();
        void OnConnectionError();
        void OnConnectionLost();
        void OnDisconnected();
        void OnError(string strError);
        void OnTicksReceived(long TransID, string strSymbol, DateTime[] TickTime, float[] TickPrice, int[] TickSize);
        void OnMinutesReceived(long TransID, string strSymbol, DateTime[] MinuteTime, float[] Open, float[] High, float[] Low, float[] Close, int[] Volume);
        void OnDaysReceived(long TransID, string strSymbol, DateTime[] DayTime, float[] Open, float[] High, float[] Low, float[] Close, int[] Volume);
        void OnHistoryRequestCanceled(long TransID, string strSymbol);
        void OnHistoryRequestCompleted(long TransID, string strSymbol);
    }

    /// <summary>
    /// Separate GUID lets a sink implement either day-bar shape without breaking clients built
    /// against the first.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual), ComVisible(true), Guid("74023a94-46d1-4b27-9306-e55223c44580")]
    public interface IBC_APIHTEvents2 : IDisposable
    {
        void OnConnectionReady();
        void OnConnectionError();
        void OnConnectionLost();
        void OnDisconnected();
        void OnError(string strError);
        void OnTicksReceived(long TransID, string strSymbol, DateTime[] TickTime, float[] TickPrice, int[] TickSize);
        void OnMinutesReceived(long TransID, string strSymbol, DateTime[] MinuteTime, float[] Open, float[] High, float[] Low, float[] Close, int[] Volume);
        /// <summary>
        /// Adds an OI array; all other members repeat IBC_APIHTEvents in the same order.
        /// </summary>
        void OnDaysReceived(long TransID, string strSymbol, DateTime[] DayTime, float[] Open, float[] High, float[] Low, float[] Close, int[] Volume, int[] OI);
        void OnHistoryRequestCanceled(long TransID, string strSymbol);
        void OnHistoryRequestCompleted(long TransID, string strSymbol);
    }
}
