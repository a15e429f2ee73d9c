/*
 * Turns the j13 command's arguments into calls on the native module and prints what comes back. It
 * handles each status word given, then three dates converted to the native date-time structure for
 * a range test, then a raw 96-byte bar whose stamp is set from DATE through a nano stamp, then the
 * feed name in a request. Any bad number or date throws, and Main reports that and returns 1.
 */
using System;
using System.Globalization;
using System.Linq;
using ZendeDor;

static partial class Program
{
    /// <summary>
    /// J13: j13 DATE FROM TO FEED STATUS...; dates as yyyy-MM-dd[THH:mm[:ss]], statuses decimal or
    /// 0x-hex. Decodes each status, tests DATE against [FROM, TO], builds a bar stamped with DATE
    /// and tests FEED against the data-feed filter.
    /// </summary>
    static unsafe void Cmd_j13(string[] a)
    {
        foreach (string text in a.Skip(4))
        {
            // NumberStyles.HexNumber does not accept a "0x" prefix, so it is cut off first: "0x1F"
            // and "31" both give 31. Negative or oversized values throw.
            uint status = text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? uint.Parse(text.Substring(2), NumberStyles.HexNumber) : uint.Parse(text);
            Console.WriteLine($"status 0x{status:X8}: traded side {Module1.GetTickTradedSide(status)}, " +
                $"extended side {Module1.GetTickTradedSideEx(status)}, bar state {Module1.GetBarState(status)}");
        }

        DateTime date = ParseDate(a[0]), from = ParseDate(a[1]), to = ParseDate(a[2]);
        // The structures are filled in place by the constructors below through their addresses,
        // which is why the method is unsafe.
        tsDateTime.SDateTime dt, first, last;
        Module1.ConstructSDateTime(&dt, date);
        Module1.ConstructSDateTime(&first, from);
        Module1.ConstructSDateTime(&last, to);
        Console.WriteLine($"date {date:yyyy-MM-dd HH:mm:ss} in [{from:yyyy-MM-dd HH:mm:ss}, {to:yyyy-MM-dd HH:mm:ss}]: " +
            Module1.IsDateTimeInRange(&dt, &first, &last));

        // The bar is handled only as raw bytes. Its first eight bytes take the converted stamp and
        // are read back as DateTime ticks. The later reads take doubles at indexes 1 to 4, longs
        // at 5 to 9 and an int at byte 80.
        byte* bar = stackalloc byte[96];
        long nano;
        double oleDate = date.ToOADate();
        Module1.ConstructBar((ITS_DataSeriesBuffer.SBar*)bar);
        // The long only gives the nano stamp somewhere to live on the stack. Both it and the OLE
        // date are passed by address.
        Module1.ConstructNanoDT((ts.SNanoDT*)&nano, &oleDate);
        Module1.ConvertNanoDTToSDateTime((ts.SNanoDT*)&nano, (tsDateTime.SDateTime*)bar);
        double* prices = (double*)bar;
        Console.WriteLine($"bar: time {new DateTime(*(long*)bar):yyyy-MM-dd HH:mm:ss}, open {prices[1]}, high {prices[2]}, " +
            $"low {prices[3]}, close {prices[4]}, volumes {((long*)bar)[5]}..{((long*)bar)[9]}, status word {*(int*)(bar + 80)}");

        var request = new InstrumentDataRequest { DataFeed = a[3] };
        Console.WriteLine($"feed \"{a[3]}\" passes the data-feed filter: {Module1.PassesDataFeedFilter(request)}");
    }

    /// <summary>
    /// Only these three exact forms parse, read invariantly: "2024-03-05" gives midnight, and
    /// "2024-03-05T09:30" gives zero seconds.
    /// </summary>
    static DateTime ParseDate(string text) =>
        DateTime.ParseExact(text, new[] { "yyyy-MM-dd", "yyyy-MM-ddTHH:mm", "yyyy-MM-ddTHH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
}
