using System;
using System.Linq;
using System.Windows.Forms;
using CynoDor;
using IxteTo.DataFeeds;

static partial class Program
{
    /// <summary>J8: makes a market-depth real-time request and a history request for SYMBOL and prints
    /// their HashString, holds a search request for SYMBOL, then fills a ListView with the ROWs given
    /// (cells separated by ',') and prints them in the order ListViewItemComparer sorts them by
    /// COLUMN.</summary>
    static void Cmd_j8(string[] a)
    {
        string symbol = a[0], exchange = a[1], description = a[2];
        var realTime = new RealTimeRequest(1, symbol, description, default(SymbolCategory), exchange, a[3]);
        var history = new HistoryRequest(2, symbol, description, default(SymbolCategory), exchange,
            DateTime.Today.AddDays(-1), DateTime.Today, (Resolution)Enum.Parse(typeof(Resolution), a[4]), 1, "", "");
        Console.WriteLine($"RealTimeRequest {realTime.Id} {realTime.Symbol}@{realTime.Exchange} DOM '{realTime.DomRequest}': HashString '{realTime.HashString()}'");
        Console.WriteLine($"HistoryRequest {history.Id} {history.Symbol}@{history.Exchange} {history.Field} {history.Resolution} x{history.ResolutionSize}: HashString '{history.HashString()}'");
        Console.WriteLine($"SearchRequest '{new SearchRequest(symbol).m_pattern}'");

        using (var form = new Form())
        {
            var list = new ListView { View = View.Details, Parent = form };
            form.Show();
            foreach (var row in a.Skip(6))
                list.Items.Add(new ListViewItem(row.Split(',')));
            list.ListViewItemSorter = new ListViewItemComparer(int.Parse(a[5]));
            list.Sort();
            Console.WriteLine($"rows sorted by column {a[5]}:");
            foreach (ListViewItem item in list.Items)
                Console.WriteLine("  " + string.Join(" | ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
        }
    }
}
