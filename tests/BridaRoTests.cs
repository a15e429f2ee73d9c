/*
 * Starts BridaRoService on the exact binding and address the client is configured with, then makes
 * each client call once. The Recorder keeps every callback as a string in arrival order, and the
 * test ends by comparing that whole list. Calls that send nothing, such as the unsubscribes,
 * leaving positions and the repeated cancels, are checked by being absent from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using BridaRoServer;
using CynoDor.BridaRoServiceRef;
using IxteTo.DataFeeds;
using Xunit;

public class BridaRoTests
{
    /// <summary>
    /// Callbacks skip any synchronization context and may run concurrently. This lets a callback
    /// sent during a request be handled while that request still waits for its reply.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
    class Recorder : IBridaRoServiceCallback
    {
        public readonly List<string> Calls = new List<string>();
        public Symbol[] Found;
        /// <summary>
        /// Callbacks can arrive on different threads, so the list is only touched under its lock.
        /// </summary>
        void Add(string call) { lock (Calls) Calls.Add(call); }
        public void BridaRoInfo(int code, int addressee, string info) => Add($"info {code} {info}");
        public void OnConnectionState(int state) => Add($"connection {state}");
        public void OnOrderState(string account, string symbol, int id, int q, int qFilled, int action, double limitPrice, double stopPrice, double executionPrice, int state) =>
            Add($"order {account} {symbol} {id} {q} {action} {limitPrice} {state}");
        public void OnRealTime(RTTick tick) => Add($"tick {tick.Symbol} {tick.Price} {tick.Volume}");
        public void OnStatusLine(SLData tick) => Add("status line");
        public void OnHistoryTicks(int reqID, HTick[] ticks) =>
            Add($"ticks {reqID}" + string.Concat(ticks.Select(t => $" {t.Time:yyyy-MM-dd} {t.Price} {t.Volume}")));
        public void OnHistoryBars(int reqID, HBar[] bars) =>
            Add($"bars {reqID}" + string.Concat(bars.Select(b => $" {b.Time:yyyy-MM-dd} {b.Open} {b.High} {b.Low} {b.Close} {b.Volume}")));
        public void OnSymbolSearch(string pattern, Symbol[] symbols)
        {
            // The test reads these symbols right after the search call to pick subscription
            // targets.
            Found = symbols;
            Add($"search {pattern} {symbols.Length}");
        }
        public void OnDOM(int id, DOMData data) => Add($"dom {id} {data.Side} {data.Level} {data.Price} {data.Size}");
        public void OnBalance(string account, double balance) => Add($"balance {account} {balance}");
        public void OnPosition(string account, string symbol_hash, int quantity, double avg_price) => Add("position");
        public void OnPositionPL(string account, string symbol_hash, double openPL, string currency) => Add("position pl");
    }

    [Fact]
    public void TheClientReceivesEachCallbackThroughTheConfiguredEndpoint()
    {
        var recorder = new Recorder();
        var client = BridaRoEndpoint.Client(new InstanceContext(recorder));
        Assert.Equal("127.0.0.1", client.Endpoint.Address.Uri.Host);
        // The service's using block closes its host after the client is aborted in the finally
        // block.
        using (new BridaRoService(client.Endpoint.Binding, client.Endpoint.Address.Uri,
            new[] { "ACC-1:1000", "ACC-2:2500.5" }, new[] { "ESZ5,CME,4500.25,E-mini", "CLF6,NYMEX,72.5,Crude", "ESH6,CME,4550,E-mini March" }))
            try
            {
                // Connect answers with connection state 1, the first recorded call.
                Assert.True(client.Connect(new ConnectionParams { Login = "test" }));
                Assert.Equal(new[] { "ACC-1", "ACC-2" }, client.AccountsList());
                client.BalanceUpdatesSubscribe("ACC-2");
                // The match is a case-insensitive substring over the listed order: ESZ5 and ESH6
                // match, CLF6 does not, so Found[0] is ESZ5 and Found[1] is ESH6.
                client.SearchSymbols("es");
                Assert.Equal(new[] { "ESZ5", "ESH6" }, Array.ConvertAll(recorder.Found, s => s.Name));
                // One tick at ESH6's listed price, 4550, with volume 1.
                client.DataSubscribe(recorder.Found[1]);
                var from = new DateTime(2025, 12, 1);
                // Tick resolution gives one tick stamped at the start of the range.
                client.HistorySubscribe(recorder.Found[1], 7, (int)Resolution.Tick, 1, from, from.AddDays(1), "");
                // Any other resolution gives one bar with all four prices at the listed 4500.25.
                client.HistorySubscribe(recorder.Found[0], 8, (int)Resolution.Minute, 5, from, from.AddDays(1), "");
                // ESZ5 is listed only on CME, so nothing matches and the callback carries an empty
                // array: "bars 9".
                client.HistorySubscribe(new Symbol { Name = "ESZ5", Exchange = "CBOT" }, 9, (int)Resolution.Day, 1, from, from.AddDays(1), "");
                client.DOMSubscribe(3, recorder.Found[0]);
                client.DOMUnsubscribe(3);
                client.AddTicker("h-cl", "CLF6");
                var cl = client.SymbolByHash("h-cl");
                // The hash finds the ticker, and the ticker's name finds the listed symbol with
                // its exchange.
                Assert.Equal(("CLF6", "NYMEX"), (cl.Name, cl.Exchange));
                Assert.Null(client.SymbolByHash("h-es"));
                // The first order gets id 1, as the count of kept orders plus one, and is echoed
                // as Working.
                var id = client.PlaceOrder("ESH6", "ACC-2", new Order { Symbol = "ESH6", Action = 1, Quantity = 3, LimitPrice = 4549.75 });
                Assert.True(client.CancelOrder(id));
                Assert.False(client.CancelOrder(id));
                Assert.False(client.CancelOrder(id + 1));
                // ACC-1 has no orders, so only ACC-2's call adds the third order line, in its
                // Cancelled state.
                client.OrderUpdatesSubscribe("ACC-1");
                client.OrderUpdatesSubscribe("ACC-2");
                client.MarketPositionUpdatesSubscribe("ACC-2");
                Assert.Equal(new[]
                {
                    "connection 1", "balance ACC-2 2500.5", "search es 2", "tick ESH6 4550 1",
                    "ticks 7 2025-12-01 4550 1", "bars 8 2025-12-01 4500.25 4500.25 4500.25 4500.25 1", "bars 9", "dom 3 0 0 4500.25 1",
                    $"order ACC-2 ESH6 {id} 3 1 4549.75 {BridaRoService.Working}",
                    $"order ACC-2 ESH6 {id} 3 1 4549.75 {BridaRoService.Cancelled}",
                    $"order ACC-2 ESH6 {id} 3 1 4549.75 {BridaRoService.Cancelled}",
                }, recorder.Calls);
            }
            finally
            {
                // Abort drops the channel at once without a closing exchange, before the host is
                // closed.
                client.Abort();
            }
    }
}
