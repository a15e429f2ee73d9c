using System;
using System.Collections.Generic;
using PlatformStorage;

namespace ZendeDor.PLDataLoader
{
    /// <summary>
    /// The managed face of the native data loader: loads a symbol's bars from the platform's quote
    /// storage into a CResultObject and hands it to the caller's callback.
    /// </summary>
    public class CDataLoader : IDataLoader, IDisposable
    {
        QuoteStorage m_storage;

        public CDataLoader()
        {
            m_storage = new QuoteStorage();
        }

        /// <summary>
        /// Loads the bars of the request's feed, symbol and exchange (any exchange when none is
        /// given) whose time lies in From..To, both ends included, and hands them to Sink; then sets
        /// the symbol's status line (high and low of those bars, the last one's date, ask and bid
        /// when the storage holds them) and calls Sink again, before returning. A symbol the
        /// storage lacks is stored as the result's error, and Sink is called once.
        /// </summary>
        public IDataLoaderResult BeginLoadData(InstrumentDataRequest Request, LoadDataCallback Sink, object State)
        {
            CResultObject result = new CResultObject(Request, State);
            long fromTicks = Request.From.Ticks, toTicks = Request.To.Ticks;
            StoredSymbol symbol = m_storage.Symbols.Find(s => s.DataFeed == Request.DataFeed && s.Name == Request.Symbol
                && (string.IsNullOrEmpty(Request.Exchange) || s.Exchange == Request.Exchange));
            if (symbol == null)
            {
                result.SetException(new ApplicationException("No symbol " + Request.Symbol + " of " + Request.DataFeed + " in the storage."));
            }
            else
            {
                List<Bar> bars = new List<Bar>();
                foreach (StoredBar b in symbol.Bars)
                {
                    if (b.Time.Ticks >= fromTicks && b.Time.Ticks <= toTicks)
                        bars.Add(new Bar { Time = b.Time, Open = b.Open, High = b.High, Low = b.Low, Close = b.Close, Volume = b.Volume });
                }
                result.SetData(bars.ToArray());
                if (Sink != null)
                    Sink(result);
                StatusLineData line = new StatusLineData { Ask = symbol.Ask, Bid = symbol.Bid };
                foreach (Bar b in bars)
                {
                    line.High = Math.Max(line.High ?? b.High, b.High);
                    line.Low = Math.Min(line.Low ?? b.Low, b.Low);
                    line.Date = b.Time;
                }
                result.SetStatusLineData(line);
            }
            if (Sink != null)
                Sink(result);
            return result;
        }

        /// <summary>
        /// Ends the request: its result lets go of the bars and of an error not yet thrown.
        /// </summary>
        public void EndLoadData(IDataLoaderResult Result)
        {
            ((CResultObject)Result).Terminate();
        }

        public void Dispose()
        {
            m_storage = null;
        }
    }
}
