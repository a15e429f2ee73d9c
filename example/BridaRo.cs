/*
 * Runs the client against an in-process server that listens on the client's own binding and
 * address, so the session needs no outside service. Replies come back in two ways: as return
 * values, which Cmd_j7 prints, and as duplex callbacks, which WCF delivers to PrintedCallbacks on
 * its own threads. The only state they share is Found: OnSymbolSearch stores each search's result,
 * and Cmd_j7 reads whatever result has arrived once SearchSymbols returns.
 */
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using CynoDor.BridaRoServiceRef;
using IxteTo.DataFeeds;

static partial class Program
{
    /// <summary>J7: starts the stand-in BridaRo server at the client's configured endpoint, then runs the
    /// real BridaRoServiceClient through it: connect, accounts and the first one's balance, symbol
    /// search for PATTERN, data, minute history and depth subscriptions to the first symbol found, a
    /// limit order of QUANTITY at PRICE, the account's orders and the order's cancel. Each callback
    /// the client receives is printed.</summary>
    static void Cmd_j7(string[] a)
    {
        // Wrapped in an InstanceContext, this object is where the channel delivers every callback
        // of the session.
        var callbacks = new PrintedCallbacks();
        var client = BridaRoEndpoint.Client(new InstanceContext(callbacks));
        var settings = ConfigurationManager.AppSettings;
        // The server gets the client's binding and URI, so both ends agree. Its accounts and
        // symbols come from appSettings split at ';', so both keys must be present.
        using (new BridaRoServer.BridaRoService(client.Endpoint.Binding, client.Endpoint.Address.Uri,
            settings["BridaRo.Accounts"].Split(';'), settings["BridaRo.Symbols"].Split(';')))
        {
            Console.WriteLine("endpoint " + client.Endpoint.Address.Uri);
            // Register comes before Connect, and UnRegister below passes the same name.
            client.Register("example");
            Console.WriteLine("Connect: " + client.Connect(new ConnectionParams { Login = "example" }));
            var accounts = client.AccountsList();
            Console.WriteLine("AccountsList: " + string.Join(", ", accounts));
            // accounts[0] needs the server to list at least one account.
            client.BalanceUpdatesSubscribe(accounts[0]);
            client.SearchSymbols(a[0]);
            // If no OnSymbolSearch has come yet, Found is still the empty array, and
            // FirstOrDefault then yields null.
            var symbol = callbacks.Found.FirstOrDefault();
            if (symbol == null)
                Console.WriteLine("no symbol matches " + a[0]);
            else
            {
                client.DataSubscribe(symbol);
                // The range runs from midnight yesterday to midnight today, local time.
                client.HistorySubscribe(symbol, 1, (int)Resolution.Minute, 1, DateTime.Today.AddDays(-1), DateTime.Today, "");
                // The same request id 2 is what DOMUnsubscribe passes below.
                client.DOMSubscribe(2, symbol);
                // The price is parsed with the invariant culture, so "1.5" reads the same under
                // any locale; the returned id is what CancelOrder takes.
                var id = client.PlaceOrder(symbol.Name, accounts[0], new Order
                {
                    Symbol = symbol.Name, Action = 0, Quantity = int.Parse(a[1]), LimitPrice = double.Parse(a[2], System.Globalization.CultureInfo.InvariantCulture)
                });
                Console.WriteLine("PlaceOrder: " + id);
                client.OrderUpdatesSubscribe(accounts[0]);
                Console.WriteLine("CancelOrder: " + client.CancelOrder(id));
                client.DOMUnsubscribe(2);
                client.DataUnsubscribe(symbol);
            }
            client.UnRegister("example");
            // Mono's duplex client never finishes Close (it waits on an event that nothing sets), so the
            // session ends with Abort.
            client.Abort();
        }
    }

    /// <summary>
    /// With no synchronization context and Multiple concurrency, callbacks run on WCF's threads and
    /// may run at once. So they can arrive while the main thread is still blocked inside a client
    /// call.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
    class PrintedCallbacks : IBridaRoServiceCallback
    {
        /// <summary>
        /// Starts empty rather than null, so FirstOrDefault works before any search result.
        /// </summary>
        public Symbol[] Found = new Symbol[0];

        public void BridaRoInfo(int code, int addressee, string info) => Console.WriteLine($"  BridaRoInfo {code} {addressee} {info}");
        public void OnConnectionState(int state) => Console.WriteLine($"  OnConnectionState {state}");
        public void OnOrderState(string account, string symbol, int id, int q, int qFilled, int action, double limitPrice, double stopPrice, double executionPrice, int state) =>
            Console.WriteLine($"  OnOrderState {account} {symbol} id {id} qty {q} filled {qFilled} action {action} limit {limitPrice} stop {stopPrice} exec {executionPrice} state {state}");
        /// <summary>
        /// The "u" format prints the time as given, with a trailing Z, and does not convert it to
        /// UTC.
        /// </summary>
        public void OnRealTime(RTTick tick) => Console.WriteLine($"  OnRealTime {tick.Symbol} {tick.Time:u} {tick.Price} x {tick.Volume}");
        public void OnStatusLine(SLData tick) => Console.WriteLine($"  OnStatusLine {tick.Symbol} {tick.Time:u} bid {tick.Bid} ask {tick.Ask}");
        public void OnHistoryTicks(int reqID, HTick[] ticks) =>
            Console.WriteLine($"  OnHistoryTicks {reqID}: {ticks.Length} ticks" + string.Concat(ticks.Select(t => $", {t.Time:yyyy-MM-dd HH:mm} {t.Price} x {t.Volume}")));
        public void OnHistoryBars(int reqID, HBar[] bars) =>
            Console.WriteLine($"  OnHistoryBars {reqID}: {bars.Length} bars" + string.Concat(bars.Select(b => $", {b.Time:yyyy-MM-dd HH:mm} O {b.Open} H {b.High} L {b.Low} C {b.Close} x {b.Volume}")));
        public void OnSymbolSearch(string pattern, Symbol[] symbols)
        {
            Found = symbols;
            Console.WriteLine($"  OnSymbolSearch {pattern}: " + string.Join(", ", symbols.Select(s => $"{s.Name}@{s.Exchange} ({s.Description})")));
        }
        public void OnDOM(int id, DOMData data) => Console.WriteLine($"  OnDOM {id} side {data.Side} level {data.Level} {data.Price} x {data.Size}");
        public void OnBalance(string account, double balance) => Console.WriteLine($"  OnBalance {account} {balance}");
        public void OnPosition(string account, string symbol_hash, int quantity, double avg_price) => Console.WriteLine($"  OnPosition {account} {symbol_hash} {quantity} @ {avg_price}");
        public void OnPositionPL(string account, string symbol_hash, double openPL, string currency) => Console.WriteLine($"  OnPositionPL {account} {symbol_hash} {openPL} {currency}");
    }
}
