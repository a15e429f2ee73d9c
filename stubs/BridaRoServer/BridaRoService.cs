// Stand-in for the BridaRo server, the separate program that bridges the BridaRo client (012
// CynoDor.BridaRoServiceRef) to a broker. It is not rebuilt: this plain server serves the library's
// IBridaRoService over WCF on the address and binding it is given (127.0.0.1) and answers each call
// from what the client sent: accounts from its settings, the symbols that match a pattern from the
// small list it is given, an order echoed back through the order callback, a data subscription
// answered with a tick made from the request. It talks to no broker; the calls that no job makes
// answer with a fault.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using CynoDor.BridaRoServiceRef;

namespace BridaRoServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class BridaRoService : IBridaRoService, IDisposable
    {
        /// <summary>Order states sent through OnOrderState.</summary>
        public const int Working = 1, Cancelled = 2;
        /// <summary>Connection state sent through OnConnectionState after Connect.</summary>
        public const int Connected = 1;

        readonly string[] accounts;
        readonly List<(Symbol Symbol, double Last)> symbols = new List<(Symbol, double)>();
        readonly Dictionary<int, (string Account, string Symbol, Order Order)> orders = new Dictionary<int, (string, string, Order)>();
        readonly ServiceHost host;

        /// <summary>
        /// Serves on the address given. Accounts are its settings; each symbol is given as
        /// "NAME,EXCHANGE,LAST PRICE,DESCRIPTION".
        /// </summary>
        public BridaRoService(Binding binding, Uri address, string[] accounts, string[] symbolList)
        {
            this.accounts = accounts;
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

        public void Register(string clientID) { }

        public void UnRegister(string clientID) { }

        public bool Connect(ConnectionParams connParams)
        {
            Client.OnConnectionState(Connected);
            return true;
        }

        public string[] AccountsList() => accounts;

        public int PlaceOrder(string symbol, string account, Order order)
        {
            int id;
            lock (orders)
            {
                id = orders.Count + 1;
                orders[id] = (account, symbol, order);
            }
            Client.OnOrderState(account, symbol, id, order.Quantity, 0, order.Action, order.LimitPrice, order.StopPrice, 0, Working);
            return id;
        }

        public bool CancelOrder(int id)
        {
            (string Account, string Symbol, Order Order) o;
            lock (orders)
                if (!orders.TryGetValue(id, out o))
                    return false;
            Client.OnOrderState(o.Account, o.Symbol, id, o.Order.Quantity, 0, o.Order.Action, o.Order.LimitPrice, o.Order.StopPrice, 0, Cancelled);
            return true;
        }

        public void SearchSymbols(string pattern)
        {
            Client.OnSymbolSearch(pattern, symbols.Select(s => s.Symbol)
                .Where(s => s.Name.IndexOf(pattern, StringComparison.OrdinalIgnoreCase) >= 0).ToArray());
        }

        public void DataSubscribe(Symbol symbol)
        {
            foreach (var s in symbols.Where(s => s.Symbol.Name == symbol.Name && s.Symbol.Exchange == symbol.Exchange))
                Client.OnRealTime(new RTTick { Symbol = symbol.Name, Time = DateTime.UtcNow, Price = s.Last, Volume = 1 });
        }

        public void DataUnsubscribe(Symbol symbol) { }

        public void AddTicker(string hash, string ticker) => throw new NotSupportedException();
        public Symbol SymbolByHash(string hash) => throw new NotSupportedException();
        public void HistorySubscribe(Symbol symbol, int id, int res, int resSize, DateTime from, DateTime to, string sessTZinfo) => throw new NotSupportedException();
        public void DOMSubscribe(int id, Symbol symbol) => throw new NotSupportedException();
        public void DOMUnsubscribe(int id) => throw new NotSupportedException();
        public void MarketPositionUpdatesSubscribe(string account) => throw new NotSupportedException();
        public void OrderUpdatesSubscribe(string account) => throw new NotSupportedException();
        public void BalanceUpdatesSubscribe(string account) => throw new NotSupportedException();
    }
}
