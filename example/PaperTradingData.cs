/*
 * Runs the j4 command: lists the proxy's data feeds, builds an InstrumentDataRequest from feed,
 * symbol, exchange and range, and starts a load with a callback that prints either the status line
 * or the bars. It then pairs the load with EndLoadData and looks up the symbol's settings. The
 * category argument is used only for that settings lookup.
 */
using System;
using System.Globalization;
using PaperTrading.DataLoaderProxy;
using ZendeDor;

static partial class Program
{
    /// <summary>
    /// J4: j4 FEED SYMBOL CATEGORY EXCHANGE FROM TO (QUOTE_STORAGE_FILE names the data file; an
    /// empty EXCHANGE means any). Lists the data feeds, loads the symbol's bars from FROM to TO
    /// through the proxy and prints what the callback's result holds (the bars, then the status
    /// line), then the symbol's settings.
    /// </summary>
    static void Cmd_j4(string[] a)
    {
        // Invariant culture makes the FROM and TO arguments parse, and prices print, the same way
        // whatever the machine's locale is.
        var ci = CultureInfo.InvariantCulture;
        // Every proxy call, the settings lookup included, must stay inside this block, because the
        // proxy is disposed when it ends.
        using (var proxy = new CDataLoaderProxy())
        {
            Console.WriteLine("data feeds: " + string.Join(", ", proxy.GetDataFeeds()));
            var request = new InstrumentDataRequest
            {
                DataFeed = a[0], Symbol = a[1], Exchange = a[3],
                From = DateTime.Parse(a[4], ci), To = DateTime.Parse(a[5], ci),
            };
            IDataLoaderResult result = proxy.BeginLoadData(request, r =>
            {
                Console.WriteLine("callback: state " + r.State + ", completed " + r.IsCompleted + ", event " + r.Event);
                // A status-line event carries SLData rather than bars, so it returns before Data
                // is read.
                if (r.Event == DataLoadedEvent.StatusLine)
                {
                    StatusLineData l = r.SLData.Value;
                    // Each price and the date is optional; a missing one prints as "none".
                    Console.WriteLine("  status line: ask " + (l.Ask?.ToString(ci) ?? "none") + ", bid " + (l.Bid?.ToString(ci) ?? "none")
                        + ", high " + (l.High?.ToString(ci) ?? "none") + ", low " + (l.Low?.ToString(ci) ?? "none")
                        + ", date " + (l.Date?.ToString("yyyy-MM-dd HH:mm", ci) ?? "none"));
                    return;
                }
                // An ApplicationException raised while the bars are read is printed as an error
                // line and does not leave the callback.
                try
                {
                    Console.WriteLine(r.Data.Length + " bars of " + r.Request.Symbol + " from " + r.Request.From.ToString("yyyy-MM-dd HH:mm", ci)
                        + " to " + r.Request.To.ToString("yyyy-MM-dd HH:mm", ci) + ":");
                    foreach (Bar b in r.Data)
                        Console.WriteLine(string.Format(ci, "  {0:yyyy-MM-dd HH:mm} O {1} H {2} L {3} C {4} V {5}", b.Time, b.Open, b.High, b.Low, b.Close, b.Volume));
                }
                catch (ApplicationException e)
                {
                    Console.WriteLine("error: " + e.Message);
                }
            }, "j4");
            // EndLoadData takes the result that BeginLoadData returned.
            proxy.EndLoadData(result);
            Console.WriteLine("after EndLoadData: " + (result.Data == null ? "no bars held" : result.Data.Length + " bars held"));
            // CATEGORY is parsed as an int and cast to ESymbolCategory; any int casts, even one
            // that is not a named value.
            CSymbolSettings s = proxy.GetSymbolSettings(a[0], a[1], (ESymbolCategory)int.Parse(a[2], ci), a[3]);
            Console.WriteLine(s == null ? "settings: none (no symbol or several match)"
                : string.Format(ci, "settings: price scale {0}, min move {1}, big point value {2}", s.PriceScale, s.MinMove, s.BigPointValue));
        }
    }
}
