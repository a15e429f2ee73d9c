using System;
using belrato;
using ddfplus.Historical.Client;

static partial class Program
{
    /// <summary>
    /// J3: j3 KIND SYMBOL TRANSID ... with KIND eod, minute, nearby or tick, or symlist SYMBOL EXCHANGE;
    /// makes each request, tags it with its transaction id and prints what it reports.
    /// </summary>
    static void Cmd_j3(string[] a)
    {
        for (int i = 0; i + 2 < a.Length; i += 3)
        {
            if (a[i] == "symlist")
            {
                var state = new SymListRequestState { symbol = a[i + 1], exchange = a[i + 2] };
                Console.WriteLine($"symlist  symbol={state.symbol} exchange={state.exchange} buffer={state.bufferRead.Length} completed={state.completed}");
                continue;
            }
            IBC_HistoryRequest request;
            switch (a[i])
            {
                case "eod": request = new CBC_HistoryEODRequest(EODData.Daily) { Symbol = a[i + 1] }; break;
                case "minute": request = new CBC_HistoryMinuteRequest { Symbol = a[i + 1] }; break;
                case "nearby": request = new CBC_HistoryNearbyMinuteRequest { Symbol = a[i + 1] }; break;
                case "tick": request = new CBC_HistoryTickRequest { Symbol = a[i + 1] }; break;
                default: throw new ArgumentException("unknown request kind: " + a[i]);
            }
            long untagged = request.GetTransID();
            request.SetTransID(long.Parse(a[i + 2]));
            Console.WriteLine($"{a[i],-8} TransID={request.GetTransID()} (untagged {untagged}) symbol={request.GetReqSymb()}");
        }
    }
}
