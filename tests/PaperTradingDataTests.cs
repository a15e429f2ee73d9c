/*
 * Loads feeds, symbol settings, bars and status lines through CDataLoaderProxy from a small quote
 * storage file, and checks CResultObject on its own. The constructor writes that file to a temp
 * path and points the QuoteStorage.FileSetting variable at it, so each proxy made in a test reads
 * it; Dispose clears the variable and deletes the file. Results reach the caller through a
 * callback that gets the same result object each time, with Event naming what arrived last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PaperTrading.DataLoaderProxy;
using PlatformStorage;
using Xunit;
using ZendeDor;
using ZendeDor.PLDataLoader;

public class PaperTradingDataTests : IDisposable
{
    readonly string file = Path.GetTempFileName();

    public PaperTradingDataTests()
    {
        // Each symbol line is followed by its bars; the ESZ5 line ends with a stored ask of
        // 6856.25, and EURUSD appears twice with different exchanges.
        File.WriteAllLines(file, new[]
        {
            "# test storage",
            "symbol,Free Quotes,ESZ5,2,CME,0.01,25,50,6856.25,",
            "2025-11-02 23:59,1,1,1,1,1",
            "2025-11-03 00:00,6850.25,6853,6849.5,6852.75,1520",
            "2025-11-03 12:00,2,2,2,2,2",
            "2025-11-04 00:00,3,3,3,3,3",
            "2025-11-04 00:01,4,4,4,4,4",
            "symbol,Forex,EURUSD,4,FXCM,0.00001,1,100000",
            "2025-11-03 12:00,9,9,9,9,9",
            "symbol,Forex,EURUSD,4,IDEALPRO,0.00001,5,100000",
        });
        Environment.SetEnvironmentVariable(QuoteStorage.FileSetting, file);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable(QuoteStorage.FileSetting, null);
        File.Delete(file);
    }

    [Fact]
    public void J4LoadsTheSymbolsBarsInTheRangeThroughTheProxy()
    {
        using (var proxy = new CDataLoaderProxy())
        {
            // Feeds come in order of first appearance, and the second and third Forex lines add no
            // duplicate.
            Assert.Equal(new[] { "Free Quotes", "Forex" }, proxy.GetDataFeeds());

            var seen = new List<IDataLoaderResult>();
            var events = new List<DataLoadedEvent>();
            var request = new InstrumentDataRequest { DataFeed = "Free Quotes", Symbol = "ESZ5", Exchange = "CME", From = new DateTime(2025, 11, 3), To = new DateTime(2025, 11, 4) };
            IDataLoaderResult result = proxy.BeginLoadData(request, r => { seen.Add(r); events.Add(r.Event); }, "state");
            Assert.All(seen, r => Assert.Same(result, r));
            // The bars come first, then the status line made from them and the stored ask.
            Assert.Equal(new[] { DataLoadedEvent.DataLoaded, DataLoadedEvent.StatusLine }, events.ToArray());
            Assert.True(result.IsCompleted);
            Assert.Equal("state", result.State);
            // From and To include both ends: the bars at 11-02 23:59 and 11-04 00:01 are left out,
            // and the three between them remain.
            Assert.Equal(new[] { 6850.25, 2, 3 }, result.Data.Select(b => b.Open));
            Assert.Equal(new DateTime(2025, 11, 3), result.Data[0].Time);
            StatusLineData line = result.SLData.Value;
            // High is the largest high (6853) and Low the smallest low (2) of the three bars in
            // range, and Date is the last bar's time; the storage holds no bid, so Bid stays null.
            Assert.Equal((6856.25, (double?)null, 6853.0, 2.0, new DateTime(2025, 11, 4)), (line.Ask.Value, line.Bid, line.High.Value, line.Low.Value, line.Date.Value));
            // Emptied so that the single callback of the next request can be checked with Single.
            seen.Clear();
            proxy.EndLoadData(result);
            Assert.Null(result.Data);

            // A symbol the storage lacks reaches the callback as the result's error.
            request = new InstrumentDataRequest { DataFeed = "Forex", Symbol = "GBPUSD", From = request.From, To = request.To };
            result = proxy.BeginLoadData(request, seen.Add, null);
            Assert.Same(result, seen.Single());
            Assert.False(result.IsCompleted);
            Assert.Throws<ApplicationException>(() => result.Data);
        }
    }

    [Fact]
    public void GetSymbolSettingsAnswersOnlyASingleMatch()
    {
        using (var proxy = new CDataLoaderProxy())
        {
            CSymbolSettings s = proxy.GetSymbolSettings("Forex", "EURUSD", (ESymbolCategory)4, "IDEALPRO");
            Assert.Equal((0.00001, 5, 100000.0), (s.PriceScale, s.MinMove, s.BigPointValue));
            // Category and exchange both take part in the match: without the exchange, or with
            // category 2 where the file stores 4, no settings come back.
            Assert.Null(proxy.GetSymbolSettings("Forex", "EURUSD", (ESymbolCategory)4, ""));
            Assert.Null(proxy.GetSymbolSettings("Forex", "EURUSD", (ESymbolCategory)2, "FXCM"));
        }
    }

    [Fact]
    public void ResultThrowsItsErrorOnceAndTellsWhatCameLast()
    {
        var result = new CResultObject(new InstrumentDataRequest(), null);
        result.SetData((Bar[])null);
        Assert.False(result.IsCompleted);
        result.SetData(new TPOProfile[0]);
        Assert.True(result.IsCompleted);

        result.SetException(new ApplicationException("first"));
        result.SetException(new ApplicationException("second"));
        Assert.Equal("second", Assert.Throws<ApplicationException>(() => result.Data2).Message);
        // Once the stored error has been thrown, the other data accessors return their empty
        // values without throwing.
        Assert.Null(result.Data);
        Assert.Empty(result.TPOData);

        result.SetStatusLineData(new StatusLineData { Ask = 1.5, Date = new DateTime(2025, 11, 3) });
        // Setting RTData leaves Event at StatusLine; only the next SetData call moves it to
        // DataLoaded.
        result.RTData = new Bar();
        Assert.Equal(DataLoadedEvent.StatusLine, result.Event);
        Assert.Equal((1.5, (double?)null), (result.SLData.Value.Ask, result.SLData.Value.Bid));
        result.SetData(new Bar[0]);
        Assert.Equal(DataLoadedEvent.DataLoaded, result.Event);
    }
}
