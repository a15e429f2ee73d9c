/*
 * Puts a data loader and a symbol storage behind one disposable object. Asynchronous data loads
 * pass straight through, and symbol lookups are reduced to price settings. Both helpers are
 * created in the constructor and kept until Dispose.
 */
using System;
using ZendeDor;
using ZendeDor.PLDataLoader;
using ATCenterProxy.interop;

namespace PaperTrading.DataLoaderProxy
{
    public class CDataLoaderProxy : IDisposable
    {
        private readonly IDataLoader DataLoader;
        private readonly ISymbolsStorage SymbolStorage;

        public CDataLoaderProxy()
        {
            DataLoader = new ZendeDor.PLDataLoader.CDataLoader();
            SymbolStorage = new ZendeDor.PLDataLoader.CSymbolsStorage();
        }

        // IDataLoader
        public IDataLoaderResult BeginLoadData(InstrumentDataRequest Request, LoadDataCallback Sink, object State)
        {
			// The returned result is the value a caller later passes to EndLoadData to finish the
			// same load.
			return DataLoader.BeginLoadData( Request, Sink, State );
		}

        // IDataLoader
        public void EndLoadData(IDataLoaderResult Result) 
		{
			DataLoader.EndLoadData( Result );
		}

        // ISymbolsStorage
        public string[] GetDataFeeds()
        {
            return SymbolStorage.GetDataFeeds();
        }

        public CSymbolSettings GetSymbolSettings(string dataFeed, string name, ESymbolCategory category, string exchange)
        {
            MTPA_MCSymbolInfo2[] SymbolInfo = SymbolStorage.GetSymbols(dataFeed, name, category, exchange);
            // Settings come back only when the lookup matches exactly one symbol, so zero matches
            // and several matches both give null.
            if (1 == SymbolInfo.Length)
            {
                return new CSymbolSettings(SymbolInfo[0]);
            }
            return null;
        }

        /// <summary>
        /// Releases the loader first and the symbol storage second, casting each to IDisposable.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)DataLoader).Dispose();
            ((IDisposable)SymbolStorage).Dispose();
        }

    }

    public class CSymbolSettings 
    {
        public double PriceScale;
        public double BigPointValue;
        public int MinMove;

        /// <summary>
        /// Copies only the price scale, big point value and minimum move from the symbol info.
        /// </summary>
        public CSymbolSettings(MTPA_MCSymbolInfo2 symbolInfo)
        {
            PriceScale = symbolInfo.PriceScale;
            BigPointValue = symbolInfo.BigPointValue;
            MinMove = symbolInfo.MinMove;
        }
    }

}
