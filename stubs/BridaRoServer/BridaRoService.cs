// Stand-in for the BridaRo server, the separate program that bridges the BridaRo client (012
// CynoDor.BridaRoServiceRef) to a broker. It is not rebuilt: this plain server serves the library's
// IBridaRoService over WCF on the address and binding it is given (127.0.0.1) and answers every call
// from what the client sent: accounts and their balances from its settings, the symbols that match
// a pattern from the small list it is given, the tickers it was told, orders kept and echoed back
// through the order callback, data, history and depth subscriptions answered at the symbol's listed
// price. It talks to no broker; orders never fill, so there are no positions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using CynoDor.BridaRoServiceRef;
using IxteTo.DataFeeds;

namespace BridaRoServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class BridaRoService : IBridaRoService, IDisposable
    {
        /// <summary>Order states sent through OnOrderState.</summary>
        public const int Working = 1, Cancelled = 2;
        /// <summary>Connection state sent through OnConnectionState after Connect.</summary>
        public const int Connected = 1;

        readonly List<(string Name, double Balance)> accounts = new List<(string, double)>();
        readonly List<(Symbol Symbol, double Last)> symbols = new List<(Symbol, double)>();
        readonly Dictionary<string, string> tickers = new Dictionary<string, string>();
        readonly Dictionary<int, (string Account, string Symbol, Order Order, int State)> orders = new Dictionary<int, (string, string, Order, int)>();
        readonly ServiceHost host;

        /// <summary>
        /// Serves on the address given. Each account is given as "NAME:BALANCE", each symbol as
        /// "NAME,EXCHANGE,LAST PRICE,DESCRIPTION".
        /// </summary>
        public BridaRoService(Binding binding, Uri address, string[] accountList, string[] symbolList)
        {
            foreach (var line in accountList)
            {
                var f = line.Split(':');
                accounts.Add((f[0], double.Parse(f[1], CultureInfo.InvariantCulture)));
            }
            foreach (var line in symbolList)
            {
                var f = line.Split(new[] { ',' }, 4);
                symbols.Add((new Symbol { Name = f[0], Exchange = f[1], Description = f.Length > 3 ? f[3] : f[0] },
                    double.Parse(f[2], CultureInfo.InvariantCulture)));
            }
            host = new ServiceHost(this);
            host.AddServiceEndpoint(typeof(IBridaRoService), binding, address);
            host.Open();
        }

        public void Dispose() => host.Close();

        static IBridaRoServiceCallback Client => OperationContext.Current.GetCallbackChannel<IBridaRoServiceCallback>();

        /// <summary>The listed price of the symbol, once if it is listed, else none.</summary>
        IEnumerable<double> Last(Symbol symbol) =>
            symbols.Where(s => s.Symbol.Name == symbol.Name && s.Symbol.Exchange == symbol.Exchange).Select(s => s.Last);

        /// <summary>Sends the order kept under the id, in its current state.</summary>
        void SendOrderState(int id)
        {
            (string Account, string Symbol, Order Order, int State) o;
            lock (orders)
                o = orders[id];
            Client.OnOrderState(o.Account, o.Symbol, id, o.Order.Quantity, 0, o.Order.Action, o.Order.LimitPrice, o.Order.StopPrice, 0, o.State);
        }

        public void Register(string clientID) { }

        public void UnRegister(string clientID) { }

        public bool Connect(ConnectionParams connParams)
        {
            Client.OnConnectionState(Connected);
            return true;
        }

        public string[] AccountsList() => accounts.Select(a => a.Name).ToArray();

        public int PlaceOrder(string symbol, string account, Order order)
        {
            int id;
            lock (orders)
            {
                id = orders.Count + 1;
                orders[id] = (account, symbol, order, Working);
            }
            SendOrderState(id);
            return id;
        }

        /// <summary>Cancels a working order; false for an order it does not keep or one already cancelled.</summary>
        public bool CancelOrder(int id)
        {
            lock (orders)
            {
                if (!orders.TryGetValue(id, out var o) || o.State == Cancelled)
                    return false;
                orders[id] = (o.Account, o.Symbol, o.Order, Cancelled);
            }
            SendOrderState(id);
            return true;
        }

        public void SearchSymbols(string pattern)
        {
            Client.OnSymbolSearch(pattern, symbols.Select(s => s.Symbol)
                .Where(s => s.Name.IndexOf(pattern, StringComparison.OrdinalIgnoreCase) >= 0).ToArray());
        }

        public void DataSubscribe(Symbol symbol)
        {
            foreach (var last in Last(symbol))
                Client.OnRealTime(new RTTick { Symbol = symbol.Name, Time = DateTime.UtcNow, Price = last, Volume = 1 });
        }

        public void DataUnsubscribe(Symbol symbol) { }

        public void AddTicker(string hash, string ticker)
        {
            lock (tickers)
                tickers[hash] = ticker;
        }

        /// <summary>The listed symbol of the ticker kept for the hash; null when there is none.</summary>
        public Symbol SymbolByHash(string hash)
        {
            string ticker;
            lock (tickers)
                if (!tickers.TryGetValue(hash, out ticker))
                    return null;
            return symbols.Select(s => s.Symbol).FirstOrDefault(s => s.Name == ticker);
        }

        /// <summary>One tick (tick resolution) or one bar (any other) at the listed price, at the start of the range.</summary>
        public void HistorySubscribe(Symbol symbol, int id, int res, int resSize, DateTime from, DateTime to, string sessTZinfo)
        {
            if (res == (int)Resolution.Tick)
                Client.OnHistoryTicks(id, Last(symbol).Select(p => new HTick { Time = from, Price = p, Volume = 1 }).ToArray());
            else
                Client.OnHistoryBars(id, Last(symbol).Select(p => new HBar { Time = from, Open = p, High = p, Low = p, Close = p, Volume = 1 }).ToArray());
        }

        /// <summary>One bid level at the listed price.</summary>
        public void DOMSubscribe(int id, Symbol symbol)
        {
            foreach (var last in Last(symbol))
                Client.OnDOM(id, new DOMData { Side = 0, Level = 0, Price = last, Size = 1 });
        }

        public void DOMUnsubscribe(int id) { }

        /// <summary>Orders never fill here, so there is no position to send.</summary>
        public void MarketPositionUpdatesSubscribe(string account) { }

        /// <summary>Sends each order of the account that it keeps, in its current state.</summary>
        public void OrderUpdatesSubscribe(string account)
        {
            int[] ids;
            lock (orders)
                ids = orders.Where(o => o.Value.Account == account).Select(o => o.Key).ToArray();
            foreach (var id in ids)
                SendOrderState(id);
        }

        public void BalanceUpdatesSubscribe(string account)
        {
            foreach (var a in accounts.Where(a => a.Name == account))
                Client.OnBalance(a.Name, a.Balance);
        }
    }
}
