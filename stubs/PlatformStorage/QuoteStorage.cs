// Stand-in for the platform's quote and symbol storage (the host's database, reached by the
// native data loader through the platform's storage COM servers), which is not here. It reads the
// symbols and their bars from a plain text file whose path the environment variable
// QUOTE_STORAGE_FILE gives, and serves exactly what that file holds. Lines:
//   symbol,DATA FEED,NAME,CATEGORY,EXCHANGE,PRICE SCALE,MIN MOVE,BIG POINT VALUE[,ASK,BID]
//   TIME,OPEN,HIGH,LOW,CLOSE,VOLUME      (a bar of the symbol line above it)
// Ask and bid may be left out or empty. Blank lines and lines starting with # are skipped;
// numbers and times are read invariantly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PlatformStorage
{
    public class StoredBar
    {
        public DateTime Time;
        public double Open, High, Low, Close, Volume;
    }

    public class StoredSymbol
    {
        public string DataFeed, Name, Exchange;
        public int Category;
        public double PriceScale, BigPointValue;
        public int MinMove;
        public double? Ask, Bid;
        public readonly List<StoredBar> Bars = new List<StoredBar>();
    }

    public class QuoteStorage
    {
        public const string FileSetting = "QUOTE_STORAGE_FILE";

        public readonly List<StoredSymbol> Symbols = new List<StoredSymbol>();

        /// <summary>
        /// Reads the file that the setting names.
        /// </summary>
        public QuoteStorage()
        {
            string path = Environment.GetEnvironmentVariable(FileSetting);
            if (string.IsNullOrEmpty(path))
                throw new InvalidOperationException("Set " + FileSetting + " to the path of the quote storage's data file.");
            CultureInfo ci = CultureInfo.InvariantCulture;
            StoredSymbol symbol = null;
            int n = 0;
            foreach (string raw in File.ReadAllLines(path))
            {
                n++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                string[] f = line.Split(',');
                for (int i = 0; i < f.Length; i++)
                    f[i] = f[i].Trim();
                try
                {
                    if (f[0] == "symbol" && f.Length >= 8 && f.Length <= 10)
                    {
                        symbol = new StoredSymbol
                        {
                            DataFeed = f[1], Name = f[2], Category = int.Parse(f[3], ci), Exchange = f[4],
                            PriceScale = double.Parse(f[5], ci), MinMove = int.Parse(f[6], ci), BigPointValue = double.Parse(f[7], ci),
                            Ask = f.Length > 8 && f[8] != "" ? double.Parse(f[8], ci) : (double?)null,
                            Bid = f.Length > 9 && f[9] != "" ? double.Parse(f[9], ci) : (double?)null,
                        };
                        Symbols.Add(symbol);
                    }
                    else if (symbol != null && f.Length == 6)
                    {
                        symbol.Bars.Add(new StoredBar
                        {
                            Time = DateTime.Parse(f[0], ci), Open = double.Parse(f[1], ci), High = double.Parse(f[2], ci),
                            Low = double.Parse(f[3], ci), Close = double.Parse(f[4], ci), Volume = double.Parse(f[5], ci),
                        });
                    }
                    else
                        throw new FormatException("not a symbol line, nor a bar after one");
                }
                catch (FormatException e)
                {
                    throw new FormatException(path + ":" + n + ": " + e.Message, e);
                }
            }
        }
    }
}
