/*
 * Declares fifteen empty structs that hold no data; IExportEvents and IListenerEvents are structs,
 * not interfaces, so no class can implement them and nothing can be raised through them.
 */
namespace ascii_export_helper {
    internal struct CDayFormat {}

    internal struct CExport {}

    internal struct CExportFieldHelper {}

    internal struct CField {}

    internal struct CFormat {}

    internal struct CMinuteFormat {}

    internal struct CPortfolioCache {}

    internal struct CTickFormat {}

    internal struct CtsStorageListener {}

    internal struct CustomDataFields {}

    internal struct DummyEventsCompleteWaiter {}

    internal struct IExportEvents {}

    internal struct IListenerEvents {}

    internal struct LoadRequestInfo {}

    internal struct SymbolInfo {}
}
