/*
 * Two commands. J5 adds the given accounts to a Core, connects it to a session built from their
 * balances, and prints what AccountBalances kept before disconnecting. J6 publishes the server
 * object through Configurator, connects back to it over the first receiving channel's URL, and
 * checks whether configuration left a new file in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;
using Com.Lmax.Api;
using LMAX.Common;
using LMAX.Server;

static partial class Program
{
    /// <summary>J5: j5 ACCOUNT_ID:CURRENCY:BALANCE...; waits for the first account-state request (10 s).</summary>
    static void Cmd_j5(string[] a)
    {
        var core = new Core();
        var balances = new Dictionary<long, decimal>();
        foreach (var account in a.Select(x => x.Split(':')))
        {
            core.TradingData.Accounts.Add(new Account(account[0], account[1]));
            // Balances are keyed by the parsed account id. An id given twice keeps the later
            // balance.
            balances[long.Parse(account[0])] = decimal.Parse(account[2]);
        }
        using (var kept = new AccountBalances(core))
        {
            core.Connected(new StandInSession(balances));
            Console.WriteLine("connected; waiting for the first account-state request...");
            // The sleep covers the 10 s wait in the summary plus half a second of margin.
            Thread.Sleep(10500);
            foreach (var b in kept)
                Console.WriteLine($"account {b.AccountId}: {b.Balance} {b.Currency}");
            core.Disconnected();
            Console.WriteLine($"disconnected: {kept.Count()} balances kept");
        }
    }

    /// <summary>J6: j6 — publishes the server object, calls it through the loopback channel.</summary>
    static void Cmd_j6(string[] a)
    {
        // The temp-folder listing taken before Configure lets the last line report whether
        // Configure left a new file there.
        var before = Directory.GetFiles(Path.GetTempPath());
        string id = Configurator.Configure();
        // The URL comes from the first registered receiving channel for the published id, and it
        // is what the client connects to.
        var url = ChannelServices.RegisteredChannels.OfType<IChannelReceiver>().First().GetUrlsForUri(id)[0];
        Console.WriteLine($"published {id} at {url}");
        var core = (Core)RemotingServices.Connect(typeof(Core), url);
        Console.WriteLine($"server object answers: State = {core.State}, transparent proxy: {RemotingServices.IsTransparentProxy(core)}");
        Console.WriteLine($"configuration file left behind: {Directory.GetFiles(Path.GetTempPath()).Except(before).Any()}");
    }
}
