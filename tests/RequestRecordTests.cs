/*
 * Checks the keys that RealTimeRequest and HistoryRequest build from their description and field,
 * and how ListViewItemComparer orders rows by the text of one column.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CynoDor;
using IxteTo.DataFeeds;
using Xunit;

public class RequestRecordTests
{
    /// <summary>Shows a ListView holding the rows given (its sort needs a window) and sorts it by column.</summary>
    static string[] Sorted(int column, params string[][] rows)
    {
        using (var form = new Form())
        {
            var list = new ListView { View = View.Details, Parent = form };
            foreach (var row in rows)
                list.Items.Add(new ListViewItem(row));
            form.Show();
            list.ListViewItemSorter = new ListViewItemComparer(column);
            list.Sort();
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }
    }

    [Fact]
    public void RequestsAreKeyedAndRowsSortedByTheColumnGiven()
    {
        var depth = new RealTimeRequest(1, "ESZ5", "ESZ5;E-mini", default(SymbolCategory), "CME", "D10");
        var history = new HistoryRequest(2, "ESZ5", "ESZ5;E-mini", default(SymbolCategory), "CME",
            new DateTime(2025, 1, 2), new DateTime(2025, 1, 3), Resolution.Minute, 5, "", "");
        // The key is the description up to its first semicolon plus the field: ESZ5 and D10 give
        // ESZ5D10, while the history request adds nothing after ESZ5.
        Assert.Equal("ESZ5D10", depth.HashString());
        Assert.Equal("ESZ5", history.HashString());
        Assert.Equal(Field.History, history.Field);
        // Column text is compared as strings, not numbers: 15800.5 sorts before 4500.25, which
        // sorts before 72.10.
        Assert.Equal(new[] { "NQZ5", "ESZ5", "CLF6" },
            Sorted(1, new[] { "ESZ5", "4500.25" }, new[] { "CLF6", "72.10" }, new[] { "NQZ5", "15800.5" }));
    }

    [Fact]
    public void HashStringTakesTheDescriptionUpToItsFirstSemicolon()
    {
        Assert.Equal("E-mini S&P 500D1", new RealTimeRequest(1, "ESZ5", "E-mini S&P 500", default(SymbolCategory), "CME", "D1").HashString());
        // The overload taking Field.History and two dates yields only the text before the first
        // semicolon, as HistoryRequest does.
        Assert.Equal("ESZ5", new RealTimeRequest(2, "ESZ5", "ESZ5;a;b", default(SymbolCategory), "CME", Field.History, DateTime.MinValue, DateTime.MinValue).HashString());
    }

    [Fact]
    public void SortingByAColumnThatARowLacksThrows()
    {
        var e = Assert.Throws<InvalidOperationException>(() =>
            Sorted(2, new[] { "ESZ5", "4500.25", "12" }, new[] { "CLF6", "72.10" }, new[] { "NQZ5", "15800.5", "7" }));
        // The sort wraps the comparer's error, so the index error for the missing column sits
        // inside.
        Assert.IsType<ArgumentOutOfRangeException>(e.InnerException);
    }
}
