// The host's settings objects for J12. The native program hands these to the dialogs through
// COM; here they are managed objects implementing the same interfaces, keeping what is written.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BeldeRia.Settings;
using BeldeRia.TPO.Interfaces;
using Microsoft.Win32;
using torlelio.interop;

/// <summary>
/// IBrokerSettings keeping each value by name; unset values read as 0 or null.
/// </summary>
class HostBrokerSettings : IBrokerSettings, IAutoTradingProperty, IMCBrokerHandler
{
    /// <summary>
    /// Every put_ lands here under the property's name. The sorted dictionary makes Dialogs print
    /// the saved values in name order.
    /// </summary>
    public readonly SortedDictionary<string, object> Values = new SortedDictionary<string, object>();
    /// <summary>
    /// GetSystemsList hands out this object as is; it is a string array so Dialogs can cast it back
    /// to string[] for printing.
    /// </summary>
    public object Systems = new[] { "Breakout", "Trend" };
    /// <summary>
    /// Each hwnd passed to ShowTraderProperty is appended in call order, duplicates included.
    /// </summary>
    public readonly List<uint> PropertyWindows = new List<uint>();

    /// <summary>
    /// A name never put reads as default(T): 0 for int and uint, null for string, the zero value
    /// for the enum. The cast unboxes, so the stored value must be exactly T; a boxed int read as
    /// uint throws InvalidCastException.
    /// </summary>
    T G<T>(string name) => Values.TryGetValue(name, out var v) ? (T)v : default(T);
    /// <summary>
    /// The indexer overwrites any earlier value under the name, so the last write wins.
    /// </summary>
    void P(string name, object value) => Values[name] = value;

    /// <summary>
    /// Each get_/put_ pair uses the same key, its property name, so a getter returns exactly what
    /// its setter last stored.
    /// </summary>
    public void get_ConfirmWndShow(out int v) => v = G<int>("ConfirmWndShow"); public void put_ConfirmWndShow(int v) => P("ConfirmWndShow", v);
    public void get_StatusWndShow(out int v) => v = G<int>("StatusWndShow"); public void put_StatusWndShow(int v) => P("StatusWndShow", v);
    public void get_PlaySound(out int v) => v = G<int>("PlaySound"); public void put_PlaySound(int v) => P("PlaySound", v);
    public void get_SoundFilePath(out string v) => v = G<string>("SoundFilePath"); public void put_SoundFilePath(string v) => P("SoundFilePath", v);
    public void get_RepeatSound(out int v) => v = G<int>("RepeatSound"); public void put_RepeatSound(int v) => P("RepeatSound", v);
    public void get_SystemName(out string v) => v = G<string>("SystemName"); public void put_SystemName(string v) => P("SystemName", v);
    public void GetSystemsList(out object list) => list = Systems;
    public void get_ConvertLimitEntryToMarket(out int v) => v = G<int>("ConvertLimitEntryToMarket"); public void put_ConvertLimitEntryToMarket(int v) => P("ConvertLimitEntryToMarket", v);
    /// <summary>
    /// Some getters take ref rather than out. They overwrite the incoming value all the same.
    /// </summary>
    public void get_ConvertLimitExitToMarket(ref int v) => v = G<int>("ConvertLimitExitToMarket"); public void put_ConvertLimitExitToMarket(int v) => P("ConvertLimitExitToMarket", v);
    public void get_ConvertEntryInterval(out int v) => v = G<int>("ConvertEntryInterval"); public void put_ConvertEntryInterval(int v) => P("ConvertEntryInterval", v);
    public void get_ConvertExitInterval(out int v) => v = G<int>("ConvertExitInterval"); public void put_ConvertExitInterval(int v) => P("ConvertExitInterval", v);
    public void get_RecalcOnMPChangeEvent(out int v) => v = G<int>("RecalcOnMPChangeEvent"); public void put_RecalcOnMPChangeEvent(int v) => P("RecalcOnMPChangeEvent", v);
    public void get_RecalcOnOrderFillEvent(out int v) => v = G<int>("RecalcOnOrderFillEvent"); public void put_RecalcOnOrderFillEvent(int v) => P("RecalcOnOrderFillEvent", v);
    public void get_SyncMode(out int v) => v = G<int>("SyncMode"); public void put_SyncMode(int v) => P("SyncMode", v);
    public void get_IsRealTimeFromBroker(out int v) => v = G<int>("IsRealTimeFromBroker"); public void put_IsRealTimeFromBroker(int v) => P("IsRealTimeFromBroker", v);
    /// <summary>
    /// This getter returns the enum directly instead of through a parameter. An unset mode reads as
    /// the enum's zero value.
    /// </summary>
    public EMarketPosSyncDlgShowMode get_MarketPosSyncDlgMode() => G<EMarketPosSyncDlgShowMode>("MarketPosSyncDlgMode"); public void put_MarketPosSyncDlgMode(EMarketPosSyncDlgShowMode v) => P("MarketPosSyncDlgMode", v);
    public void get_CancelMarketOrders(ref int v) => v = G<int>("CancelMarketOrders"); public void put_CancelMarketOrders(int v) => P("CancelMarketOrders", v);
    /// <summary>
    /// uint properties are stored boxed as uint and read back as uint, matching the unboxing rule
    /// in G.
    /// </summary>
    public void get_CancelMarketTimeOut(ref uint v) => v = G<uint>("CancelMarketTimeOut"); public void put_CancelMarketTimeOut(uint v) => P("CancelMarketTimeOut", v);
    public void get_OptimizeSendOrdersMode(ref int v) => v = G<int>("OptimizeSendOrdersMode"); public void put_OptimizeSendOrdersMode(int v) => P("OptimizeSendOrdersMode", v);
    public void get_ATRejectLimit(ref uint v) => v = G<uint>("ATRejectLimit"); public void put_ATRejectLimit(uint v) => P("ATRejectLimit", v);
    public void get_StopAT_If_not_Wait(ref int v) => v = G<int>("StopAT_If_not_Wait"); public void put_StopAT_If_not_Wait(int v) => P("StopAT_If_not_Wait", v);
    public void get_Emulate_Stop(ref uint v) => v = G<uint>("Emulate_Stop"); public void put_Emulate_Stop(uint v) => P("Emulate_Stop", v);
    public void get_Emulate_Stop_Limit(ref uint v) => v = G<uint>("Emulate_Stop_Limit"); public void put_Emulate_Stop_Limit(uint v) => P("Emulate_Stop_Limit", v);
    public void get_Emulate_Limit(ref uint v) => v = G<uint>("Emulate_Limit"); public void put_Emulate_Limit(uint v) => P("Emulate_Limit", v);
    public void get_RecalcOnOrderRejectEvent(out int v) => v = G<int>("RecalcOnOrderRejectEvent"); public void put_RecalcOnOrderRejectEvent(int v) => P("RecalcOnOrderRejectEvent", v);
    public void get_ConvertPartFillEntryToMarket(out int v) => v = G<int>("ConvertPartFillEntryToMarket"); public void put_ConvertPartFillEntryToMarket(int v) => P("ConvertPartFillEntryToMarket", v);
    public void get_ConvertPartFillExitToMarket(ref int v) => v = G<int>("ConvertPartFillExitToMarket"); public void put_ConvertPartFillExitToMarket(int v) => P("ConvertPartFillExitToMarket", v);
    public void get_ConvertPartFillEntryInterval(out int v) => v = G<int>("ConvertPartFillEntryInterval"); public void put_ConvertPartFillEntryInterval(int v) => P("ConvertPartFillEntryInterval", v);
    public void get_ConvertPartFillExitInterval(out int v) => v = G<int>("ConvertPartFillExitInterval"); public void put_ConvertPartFillExitInterval(int v) => P("ConvertPartFillExitInterval", v);

    // The broker plug-in: it has settings and properties, and records the windows it was shown over.
    public void IsPluginHaveSettings() { }
    public void IsPluginHaveProperties() { }
    /// <summary>
    /// The handle is only recorded; Dialogs prints every recorded handle in hex after
    /// ShowBrokerProperties.
    /// </summary>
    public void ShowTraderProperty(uint hwnd) => PropertyWindows.Add(hwnd);
}

/// <summary>
/// Plain storage for the online-preference page. Dialogs seeds ShowDialog with 1 and prints Mode
/// and ShowDialog after the page saves.
/// </summary>
class HostPrefOnline : IMCPrefOnline
{
    public int Mode { get; set; }
    public int ShowDialog { get; set; }
    public int HideShowOnStartupCheck { get; set; }
}

/// <summary>
/// Every TPO element: each settings interface takes the members it has.
/// </summary>
class HostElement : CInitialBalanceRangeSettings, IIBRExtensionSettings, CPOCSettings, IOpenCloseSettings,
    CMidpointSettings, CValueAreaSettings, IColoredValueElement, CForcePriceIncrementElement, IMarkerElement
{
    /// <summary>
    /// Slot 0 is the marker, slots 1 to 3 the extensions and slots 4 to 7 the IBR extensions.
    /// </summary>
    private HostElement[] m_parts = new HostElement[8];
    /// <summary>
    /// A slot is filled on its first read and kept, so repeated reads return the same object and
    /// edits to it persist. Slots stay null until read, so building one element does not build the
    /// nested elements of its parts.
    /// </summary>
    HostElement Part(int i) => m_parts[i] ?? (m_parts[i] = new HostElement());

    /// <summary>
    /// One class serves every element interface, so each instance carries all these properties
    /// whichever interface it is reached through. The lower-case color and size must match the
    /// interface member names for implicit implementation.
    /// </summary>
    public bool Active { get; set; }
    public int color { get; set; }
    public int Width { get; set; }
    public int size { get; set; }
    public int Value { get; set; }
    public bool Highlighted { get; set; }
    public bool Overridden { get; set; }
    public EMarkerType Type { get; set; }
    public EMarkerAlignment Alignment { get; set; }
    public ECalculationMethod CalculationMethod { get; set; }
    public IMarkerElement Marker => Part(0);
    public IColoredLineElement Extension => Part(1);
    public IColoredLineElement UpExtension => Part(2);
    public IColoredLineElement DownExtension => Part(3);
    public IIBRExtensionSettings IBRExtension1 => Part(4);
    public IIBRExtensionSettings IBRExtension2 => Part(5);
    public IIBRExtensionSettings IBRExtension3 => Part(6);
    public IIBRExtensionSettings IBRExtension4 => Part(7);
    /// <summary>
    /// BoxSettings returns null on every read; no box object is made.
    /// </summary>
    public CValueAreaBoxSettings BoxSettings => null;
}

/// <summary>
/// The volume profile adds its own sub-elements. Each is a separate HostElement created once with
/// the profile and kept for its lifetime.
/// </summary>
class HostVolumeProfile : HostElement, CVolumeProfileSettings
{
    public IColoredElement Border { get; } = new HostElement();
    public EVolumeProfileOrientation Orientation { get; set; }
    public IColoredValueElement ValueArea { get; } = new HostElement();
    public IColoredElement POC { get; } = new HostElement();
    public IColoredValueElement ValueArea2 { get; } = new HostElement();
    public IColoredElement TextInfo { get; } = new HostElement();
}

/// <summary>
/// One class implements both blocks and bars settings. HostMarketProfile gives each of the two its
/// own instance.
/// </summary>
class HostBlocksAndBars : IBlocksSettings, IBarsSettings
{
    public bool UseCAS { get; set; }
    /// <summary>
    /// CASId starts as an empty string, not null.
    /// </summary>
    public string CASId { get; set; } = "";
    public int Background { get; set; }
    public int Width { get; set; }
    public IColoredElement Border { get; } = new HostElement();
}

class HostMarketProfile : CMarketProfileSettings
{
    public EMarketProfileStyle style { get; set; }
    /// <summary>
    /// LettersSettings and CAS below read as null, while the blocks, bars and force-price-increment
    /// objects are created once with the profile.
    /// </summary>
    public CLettersSettings LettersSettings => null;
    public IBlocksSettings BlocksSettings { get; } = new HostBlocksAndBars();
    public IBarsSettings BarsSettings { get; } = new HostBlocksAndBars();
    public string FontName { get; set; } = "";
    public int FontSize { get; set; }
    public CForcePriceIncrementElement ForcePriceIncrement { get; } = new HostElement();
    /// <summary>
    /// The font-size bounds are fixed at 6 and 20 and cannot be set.
    /// </summary>
    public int MinFontSize => 6;
    public int MaxFontSize => 20;
    public EBlockSize BlockSize { get; set; }
    public int StartPoint { get; set; }
    public CCASSettings CAS => null;
    public bool ShowEmptyLevels { get; set; }
    public int LastPriceMarkerColor { get; set; }
    public long LastForcePI { get; set; }
}

/// <summary>
/// Every element is created once with this object. Dialogs gives the same object to a second
/// TPOAdvancedVM, which reads back what the first one wrote.
/// </summary>
class HostTPOSettings : ITPOAdvancedSettings
{
    public CMarketProfileSettings MarketProfile { get; } = new HostMarketProfile();
    public CValueAreaSettings ValueArea { get; } = new HostElement();
    public IColoredElement Counts { get; } = new HostElement();
    public CInitialBalanceRangeSettings IBR { get; } = new HostElement();
    public IStickElement OR { get; } = new HostElement();
    public CPOCSettings POC { get; } = new HostElement();
    public IOpenCloseSettings Open { get; } = new HostElement();
    public IOpenCloseSettings Close { get; } = new HostElement();
    public CMidpointSettings Midpoint { get; } = new HostElement();
    public CVolumeProfileSettings VolumeProfile { get; } = new HostVolumeProfile();
    public int UIState { get; set; }
    /// <summary>
    /// ValueArea2 is a separate element from ValueArea, so edits to one do not show in the other.
    /// </summary>
    public CValueAreaSettings ValueArea2 { get; } = new HostElement();
}

/// <summary>
/// The page that owns the TPO view model, in the place of COMTPOAdvancedDlg (a WPF class).
/// </summary>
class HostPage : ICOMUpdate
{
    /// <summary>
    /// Dialogs invokes this delegate after TPOAdvancedVM.Initialize to save the TPO edits, so it
    /// must be set by then.
    /// </summary>
    public UpdateData UpdateDataAction { get; set; }
}

/// <summary>
/// The registry sections the host keeps for the trading and directories pages, which get no
/// settings object (RegistrySettings).
/// </summary>
static class HostRegistry
{
    // The sample values by section and name; an int is written as a DWord.
    public static readonly Dictionary<string, Dictionary<string, object>> Samples = new Dictionary<string, Dictionary<string, object>>
    {
        ["Trading"] = new Dictionary<string, object> { ["ConfirmOrders"] = 1, ["DefaultAccount"] = "" },
        ["Directories"] = new Dictionary<string, object> { ["Data"] = Path.Combine(Path.GetTempPath(), "data"), ["Logs"] = Path.Combine(Path.GetTempPath(), "logs") },
    };

    /// <summary>
    /// Runs run with the sample values in their sections; then puts the registry back.
    /// </summary>
    public static void WithSamples(Action run)
    {
        // Whether the root key existed decides the cleanup. If it was absent, the whole root tree
        // is deleted afterwards; otherwise each section is restored on its own.
        bool created = Registry.CurrentUser.OpenSubKey(RegistrySettings.Root) == null;
        // Maps each section to its values, each with its registry kind, or to null when the
        // section key did not exist before.
        var saved = new Dictionary<string, Dictionary<string, Tuple<object, RegistryValueKind>>>();
        foreach (var section in Samples)
        {
            // For a missing section, key?. stores null, which Restore takes to mean the section
            // must be deleted again.
            using (var key = Registry.CurrentUser.OpenSubKey(RegistrySettings.Root + section.Key))
                saved[section.Key] = key?.GetValueNames().ToDictionary(n => n, n => Tuple.Create(key.GetValue(n), key.GetValueKind(n)));
            // CreateSubKey opens or creates the section. SetValue picks the kind from the .NET
            // type: the int 1 becomes a DWord and the strings become String values.
            using (var key = Registry.CurrentUser.CreateSubKey(RegistrySettings.Root + section.Key))
                foreach (var value in section.Value)
                    key.SetValue(value.Key, value.Value);
        }
        // The registry is put back in the finally block, so it is restored even when run throws.
        try
        {
            run();
        }
        finally
        {
            if (created)
                Registry.CurrentUser.DeleteSubKeyTree(RegistrySettings.Root);
            else
                foreach (var section in saved)
                    Restore(section.Key, section.Value);
        }
    }

    /// <summary>Puts a section back as it was: gone when it was not there, else its values and kinds.</summary>
    static void Restore(string section, Dictionary<string, Tuple<object, RegistryValueKind>> values)
    {
        // A null snapshot means the section did not exist before, so it is removed with everything
        // written into it.
        if (values == null)
        {
            Registry.CurrentUser.DeleteSubKeyTree(RegistrySettings.Root + section);
            return;
        }
        // All current values are deleted first, so names added while run ran do not survive. Then
        // each saved value is written back with its original kind.
        using (var key = Registry.CurrentUser.CreateSubKey(RegistrySettings.Root + section))
        {
            foreach (var name in key.GetValueNames())
                key.DeleteValue(name);
            foreach (var value in values)
                key.SetValue(value.Key, value.Value.Item1, value.Value.Item2);
        }
    }
}
