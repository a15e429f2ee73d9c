using System;

namespace ForexBoard {
    internal struct CDatabaseWrapper {}
    internal struct CFXTSymbol {
        internal struct CEventsImpl {}
        /// <summary>
        /// The symbol's managed side: the data loader hands each result to OnDataLoaderResult,
        /// and each status-line value the symbol takes from it comes back through OnDataChanged
        /// to whoever listens to DataChanged.
        /// </summary>
        internal unsafe class CManagedListener {
            private readonly CFXTSymbol* m_symbol;

            internal CManagedListener(CFXTSymbol* symbol) {
                m_symbol = symbol;
            }

            internal event Action<eSymbolDataChanged, double> DataChanged;

            internal void OnDataLoaderResult(ZendeDor.IDataLoaderResult Result) {
                Module1.OnDataLoaderResult(m_symbol, Result);
            }

            internal void OnDataChanged(eSymbolDataChanged what, double value) {
                DataChanged?.Invoke(what, value);
            }
        }
    }
    internal struct CFXTSymbolList {
        internal struct TSymbolInfo {}
        internal struct lessPosition {}
    }
    internal struct COrderConfirmationDlg {}
    internal struct IDatabase {}
    internal struct IDatabaseCallback {}
    internal struct IProfiles {}
    internal struct SymbolFinder {}
    internal struct SymbolInfo {}
    internal enum eSymbolDataChanged {
        Ask,
        Bid,
        High,
        Low,
        Date,
    }
}
