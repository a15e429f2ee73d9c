using System;
using System.Collections.Generic;
using PlatformStorage;

namespace ZendeDor.PLDataLoader
{
    /// <summary>
    /// The managed face of the native symbol storage: the data feeds and symbols that the
    /// platform's storage holds.
    /// </summary>
    public class CSymbolsStorage : ISymbolsStorage, ISymbolsStorageCallback, IDisposable
    {
        QuoteStorage m_storage;

        public CSymbolsStorage()
        {
            m_storage = new QuoteStorage();
        }

        /// <summary>
        /// Each feed once, in the storage's order.
        /// </summary>
        public string[] GetDataFeeds()
        {
            List<string> feeds = new List<string>();
            foreach (StoredSymbol s in m_storage.Symbols)
            {
                if (!feeds.Contains(s.DataFeed))
                    feeds.Add(s.DataFeed);
            }
            return feeds.ToArray();
        }

        /// <summary>
        /// The symbols of the feed; with a name, those of that name and category; with an exchange
        /// too, only those of that exchange.
        /// </summary>
        public MTPA_MCSymbolInfo2[] GetSymbols(string DataFeed, string Name, ESymbolCategory Category, string Exchange)
        {
            List<MTPA_MCSymbolInfo2> found = new List<MTPA_MCSymbolInfo2>();
            foreach (StoredSymbol s in m_storage.Symbols)
            {
                if (s.DataFeed != DataFeed)
                    continue;
                if (!string.IsNullOrEmpty(Name) && (s.Name != Name || s.Category != (int)Category
                    || (!string.IsNullOrEmpty(Exchange) && s.Exchange != Exchange)))
                    continue;
                found.Add(new MTPA_MCSymbolInfo2 { PriceScale = s.PriceScale, BigPointValue = s.BigPointValue, MinMove = s.MinMove });
            }
            return found.ToArray();
        }

        /// <summary>
        /// The storage told that its data changed: read it again.
        /// </summary>
        public void OnDataChanged()
        {
            m_storage = new QuoteStorage();
        }

        public void Dispose()
        {
            m_storage = null;
        }
    }
}
