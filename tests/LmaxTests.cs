/*
 * Drives AccountBalances through connection state changes, first with Core and a session handed to
 * it, then with fakes that show whether the balance event is subscribed. It also checks that
 * Configurator publishes a Core over remoting on the loopback address. The balances fill only
 * while connected and are emptied on disconnect.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;
using Com.Lmax.Api;
using Com.Lmax.Api.Account;
using LMAX.Common;
using LMAX.Server;
using Xunit;

public class LmaxTests
{
    [Fact]
    public void BalancesArePolledWhileConnectedAndClearedOnDisconnect()
    {
        var core = new Core();
        core.TradingData.Accounts.Add(new Account("1", "USD"));
        core.TradingData.Accounts.Add(new Account("2", "EUR"));
        using (var balances = new AccountBalances(core))
        {
            core.Connected(new StandInSession(new Dictionary<long, decimal> { [1] = 100m, [2] = 7.5m }));
            // Waits a little over ten seconds; the next assertion expects both balances to have
            // been fetched from the session within this time.
            Thread.Sleep(10700);
            Assert.Equal(new[] { (1L, 100m, "USD"), (2L, 7.5m, "EUR") }, balances.Select(b => (b.AccountId, b.Balance, b.Currency)).OrderBy(b => b.Item1));
            core.Disconnected();
            Assert.Empty(balances);
        }
    }

    class FakeSession : ISession
    {
        public event OnAccountStateEvent AccountStateUpdated;
        public void RequestAccountState(AccountStateRequest request, OnSuccess success, OnFailure failure) => success();
        /// <summary>
        /// True while any handler is attached, which lets the tests see when AccountBalances
        /// subscribes and unsubscribes.
        /// </summary>
        public bool Hooked => AccountStateUpdated != null;
        public void Send(long account, decimal balance) => AccountStateUpdated?.Invoke(new AccountStateEvent(account, balance));
    }

    class FakeCore : ICore
    {
        public ISession Session { get; } = new FakeSession();
        public ISymbology Symbology => null;
        public ITradingData TradingData { get; } = new TradingData();
        public LoginParams Settings => null;
        public LoginParams Params => null;
        public ConnectionState State { get; private set; }
        public event TConnectionStateChanged ConnectionStateChanged;
        /// <summary>
        /// Stores the new state before raising the event with old and new, so handlers reading
        /// State already see the new one.
        /// </summary>
        public void Go(ConnectionState state) { var old = State; State = state; ConnectionStateChanged(old, state); }
    }

    [Fact]
    public void OnlyConnectedAndDisconnectedChangeTheBalances()
    {
        var core = new FakeCore();
        var session = (FakeSession)core.Session;
        core.TradingData.Accounts.Add(new Account("7", "JPY"));
        using (var balances = new AccountBalances(core))
        {
            core.Go(ConnectionState.Connecting);
            Assert.False(session.Hooked);

            core.Go(ConnectionState.Connected);
            session.Send(7, 3m);
            Assert.Equal((7L, 3m, "JPY"), balances.Select(b => (b.AccountId, b.Balance, b.Currency)).Single());

            // Disconnecting is not enough: the handler stays attached and the balance received
            // while connected is kept.
            core.Go(ConnectionState.Disconnecting);
            Assert.True(session.Hooked);
            Assert.Single(balances);

            core.Go(ConnectionState.Disconnected);
            Assert.False(session.Hooked);
            Assert.Empty(balances);

            // Reconnects just before disposal; the check after the using block shows that Dispose
            // detaches the handler even while connected.
            core.Go(ConnectionState.Connected);
        }
        Assert.False(session.Hooked);
    }

    [Fact]
    public void ConfigurePublishesTheCoreOnLoopbackAndDeletesItsFile()
    {
        var before = Directory.GetFiles(Path.GetTempPath());
        string id = Configurator.Configure();
        Assert.True(ServerSide.Value);
        // Only files created during Configure can hold the id, and none of them may still contain
        // it; a file another process holds open counts as not matching.
        Assert.DoesNotContain(Directory.GetFiles(Path.GetTempPath()).Except(before), f =>
        {
            try { return File.ReadAllText(f).Contains(id); } catch (IOException) { return false; }
        });
        string url = ChannelServices.RegisteredChannels.OfType<IChannelReceiver>().Single().GetUrlsForUri(id)[0];
        Assert.StartsWith("tcp://127.0.0.1:", url);
        var core = (Core)RemotingServices.Connect(typeof(Core), url);
        Assert.Equal(ConnectionState.Disconnected, core.State);
    }
}
