/*
 * Declares the control surface for connecting, subscribing to real-time quotes, requesting tick,
 * minute or day history and looking up symbols. Each method returns an int whose meaning is not
 * defined here.
 */
namespace belrato
{
    using System.Runtime.InteropServices;
    using System;

    [Guid("38ead99e-082b-4e39-afd5-9655ef3b082b")]
    public interface IBC_APIInterface
    {
        int Connect(string strServer, ushort numPort, string strLogin, string strPassword);
        int SetHistoryServer(string strServer);
        int SetHistoryTimeout(ushort Timeout);
        int Disconnect();
        int Subscribe(string strContract);
        int Unsubscribe(string strContract);
        /// <summary>
        /// TransID is the value echoed in the history events and taken by CancelHistoryRequest, so
        /// it can match a request to its results.
        /// </summary>
        int RequestTicks(long TransID, string strContract, string strExchange, DateTime StartTime, DateTime FinishTime);
        int RequestMinutes(long TransID, string strContract, string strExchange, DateTime StartTime, DateTime FinishTime);
        int RequestDays(long TransID, string strContract, string strExchange, DateTime StartTime, DateTime FinishTime);
        int CancelHistoryRequest(long TransID);
        int OnDestroy();
        int SendRTRequests();
        int RequestSymbolList(string strSymbol, string strExchange);
        int StartDisconnect();
    }
}
