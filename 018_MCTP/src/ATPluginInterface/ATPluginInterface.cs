// The trading-plug-in contract that the host and its plug-ins share, with only the members that
// the plug-ins here use. MTPA_MCSymbolInfo2 is the global struct shared with 009 and 017.
namespace ATPluginInterface
{
    /// <summary>The trading plug-in the host has loaded.</summary>
    public interface MTPA_ITradingPlugin
    {
    }

    /// <summary>The host's side of a trading plug-in: the plug-in it loaded and the trader's parameters it holds for it.</summary>
    public interface MTPA_HOST_ITradingPlugin
    {
        object Plugin { get; }
        object TraderAdditionalParams { get; set; }
    }

    /// <summary>A symbol as the first version of the properties window receives it.</summary>
    public struct MTPA_MCSymbolInfo
    {
    }

    public enum MTPA_OrdrsProcessingBasis
    {
        Order,
    }

    /// <summary>What the host asks a plug-in about itself: how it processes orders and which class shows its properties.</summary>
    public interface MTPA_ITradingPluginInfo
    {
        MTPA_OrdrsProcessingBasis OrdresProcessingBasis { get; }
        string PropertyWindowCLSID { get; }
    }

    /// <summary>The properties window the host creates by the plug-in's PropertyWindowCLSID.</summary>
    public interface MTPA_ITradingPluginPropertiesWindow
    {
        bool SetDefaultProperties(MTPA_HOST_ITradingPlugin Host, MTPA_MCSymbolInfo MCSymbolInfo);
        bool ShowProperties(ulong ParentHWND, MTPA_HOST_ITradingPlugin Host, MTPA_MCSymbolInfo MCSymbolInfo);
    }

    /// <summary>The properties window, second version: the symbol comes as MTPA_MCSymbolInfo2.</summary>
    public interface MTPA_ITradingPluginPropertiesWindow2
    {
        bool SetDefaultProperties(MTPA_HOST_ITradingPlugin Host, MTPA_MCSymbolInfo2 _SymbolInfo);
        bool ShowProperties(ulong ParentHWND, MTPA_HOST_ITradingPlugin Host, MTPA_MCSymbolInfo2 _SymbolInfo);
    }
}
