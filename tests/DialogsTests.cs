/*
 * Fake host objects implement the COM settings interfaces, and each test initialises a view model
 * as its dialog would. The tests check when edits reach the host: some pages write only on
 * SaveSettings and some write at once. The registry-backed pages either save on close or put the
 * old value back on cancel. Values are set as strings, which each row converts to its setting's
 * own type.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using BeldeRia.AutoTrading.ViewModel;
using BeldeRia.DataServerMode.ViewModel;
using BeldeRia.Preferences_Directories;
using BeldeRia.PreferencesTrading.ViewModel;
using BeldeRia.Settings;
using BeldeRia.TPO.ViewModel;
using Microsoft.Win32;
using torlelio.interop;
using Xunit;

/// <summary>
/// J12: the view models of the COM dialogs, called as the dialogs call them, on the host's settings
/// objects (example/DialogsHost.cs). The views are WPF and are not tested.
/// </summary>
public class DialogsTests
{
    /// <summary>
    /// Matches either Group/Name or the bare Name. Single throws unless exactly one row matches.
    /// </summary>
    static SettingValue Row(SettingsVM vm, string name) => vm.Settings.Single(r => r.Group + "/" + r.Name == name || r.Name == name);

    /// <summary>
    /// Throws COM exceptions when asked whether the plugin has settings or properties. The test
    /// checks that no broker window is then opened.
    /// </summary>
    class NoPluginSettings : HostBrokerSettings, IAutoTradingProperty, IMCBrokerHandler
    {
        void IAutoTradingProperty.IsPluginHaveSettings() => throw new COMException("no settings", 1);
        void IMCBrokerHandler.IsPluginHaveProperties() => throw new COMException("no properties", 1);
    }

    [Fact]
    public void AutoTradingPageReadsTheBrokerSettingsAndSavesThemOnClose()
    {
        var host = new HostBrokerSettings();
        host.Values["ConvertLimitExitToMarket"] = 5;
        host.Values["MarketPosSyncDlgMode"] = EMarketPosSyncDlgShowMode.eMPSDSM_ShowDlgAlways;
        IBrokerSettings settings = host;
        IAutoTradingProperty property = host;
        var vm = new AutoTradingSettingsVM();
        vm.Initialize(ref settings, ref property, true);

        // Values come from the host's broker settings, and the SystemName row offers Breakout and
        // Trend.
        Assert.Equal(5, Row(vm, "ConvertLimitExitToMarket").Value);
        Assert.Equal(EMarketPosSyncDlgShowMode.eMPSDSM_ShowDlgAlways, Row(vm, "MarketPosSyncDlgMode").Value);
        Assert.Equal(new[] { "Breakout", "Trend" }, Row(vm, "SystemName").Choices);
        Assert.False(vm.IsDefault);

        // The strings become each setting's type: "30" becomes a uint and an enum member name
        // becomes the enum value. Nothing reaches the host until SaveSettings.
        Row(vm, "CancelMarketTimeOut").Value = "30";
        Row(vm, "SystemName").Value = "Trend";
        Row(vm, "MarketPosSyncDlgMode").Value = "eMPSDSM_ShowDlg";
        Row(vm, "ConvertLimitExitToMarket").Value = "0";
        Assert.False(host.Values.ContainsKey("CancelMarketTimeOut"));
        vm.SaveSettings();
        Assert.Equal(30u, host.Values["CancelMarketTimeOut"]);
        Assert.Equal("Trend", host.Values["SystemName"]);
        Assert.Equal(EMarketPosSyncDlgShowMode.eMPSDSM_ShowDlg, host.Values["MarketPosSyncDlgMode"]);
        // The host held two values before saving and 28 after, so SaveSettings writes unchanged
        // rows as well.
        Assert.Equal(28, host.Values.Count);
        Assert.False(vm.IsDefault);

        // With the timeout at 0, no system name and the sync mode at eMPSDSM_ShowDlg, every row is
        // back at its default.
        Row(vm, "CancelMarketTimeOut").Value = "0";
        Row(vm, "SystemName").Value = "";
        Assert.True(vm.IsDefault);
        // A negative number is refused for this unsigned setting with an ArgumentException, and
        // the row keeps 0.
        Assert.ThrowsAny<ArgumentException>(() => Row(vm, "ATRejectLimit").Value = "-1");
        Assert.Equal(0u, Row(vm, "ATRejectLimit").Value);
    }

    [Fact]
    public void BrokerWindowsOpenOnlyWhenThePluginHasThem()
    {
        var host = new HostBrokerSettings();
        IBrokerSettings settings = host;
        IAutoTradingProperty property = host;
        var vm = new AutoTradingSettingsVM();
        vm.Initialize(ref settings, ref property, false);
        // The host records each window handle passed, so 0x42 and 0x43 in PropertyWindows show
        // that both windows were opened.
        vm.ShowBrokerSettings(new IntPtr(0x42));
        IMCBrokerHandler handler = host;
        var message = new AutoTradingActivateMessageVM();
        message.Init(ref handler, "Demo", true);
        Assert.True(message.HasBrokerProperties);
        message.ShowBrokerProperties(new IntPtr(0x43));
        Assert.Equal(new uint[] { 0x42, 0x43 }, host.PropertyWindows);

        var none = new NoPluginSettings();
        settings = none;
        property = none;
        handler = none;
        // The same view models are re-initialised on the plugin without settings. Neither call
        // opens a window, and HasBrokerProperties turns false.
        vm.Initialize(ref settings, ref property, false);
        vm.ShowBrokerSettings(new IntPtr(0x42));
        message.Init(ref handler, "Demo", false);
        message.ShowBrokerProperties(new IntPtr(0x43));
        Assert.False(message.HasBrokerProperties);
        Assert.Empty(none.PropertyWindows);
    }

    [Fact]
    public void OnlinePageSavesTheModeAndLeavesOutTheStartupQuestionWhenAsked()
    {
        var host = new HostPrefOnline { Mode = 1, ShowDialog = 1 };
        IMCPrefOnline pref = host;
        var vm = new DataServerModeVM();
        vm.Initialize(ref pref);
        // Edits stay in the view model until SaveSettings, as the unchanged Mode of 1 shows.
        Row(vm, "Mode").Value = "2";
        Row(vm, "ShowDialog").Value = "0";
        Assert.Equal(1, host.Mode);
        vm.SaveSettings();
        Assert.Equal(2, host.Mode);
        Assert.Equal(0, host.ShowDialog);

        // When the host asks to hide the startup question, re-initialising leaves only the Mode
        // row.
        host.HideShowOnStartupCheck = 1;
        vm.Initialize(ref pref);
        Assert.Equal(new[] { "Mode" }, vm.Settings.Select(r => r.Name));
    }

    [Fact]
    public void TpoPageWritesAtOnceReloadsWhenActiveAndReportsDefaults()
    {
        var host = new HostTPOSettings();
        ITPOAdvancedSettings settings = host;
        var page = new HostPage();
        var vm = new TPOAdvancedVM();
        vm.Initialize(ref settings, page);
        Assert.True(vm.IsDefault);
        // Before any edit every row is at its default, and FontSize offers 6 to 20.
        Assert.Equal(Enumerable.Range(6, 15), Row(vm, "Market profile/FontSize").Choices.Cast<int>());

        // Paths after the group follow nested members, and LastForcePI takes a value beyond the
        // int range. Each edit, like UIState, is written to the host at once.
        Row(vm, "POC/Marker.Type").Value = "Chevron";
        Row(vm, "IBR/IBRExtension3.DownExtension.Width").Value = "2";
        Row(vm, "Volume profile/ValueArea2.Value").Value = "70";
        Row(vm, "Market profile/LastForcePI").Value = "5000000000";
        vm.UIState = 4;
        Assert.Equal(EMarkerType.Chevron, host.POC.Marker.Type);
        Assert.Equal(2, host.IBR.IBRExtension3.DownExtension.Width);
        Assert.Equal(70, host.VolumeProfile.ValueArea2.Value);
        Assert.Equal(5000000000L, host.MarketProfile.LastForcePI);
        Assert.Equal(4, host.UIState);
        Assert.False(vm.IsDefault);

        host.Counts.color = 0xff;
        host.UIState = 2;
        // The host page's callback reloads the view model from the host, picking up the colour and
        // UIState changed behind it.
        page.UpdateDataAction();
        Assert.Equal(0xff, Row(vm, "Counts/color").Value);
        Assert.Equal(2, vm.UIState);

        // Dispose removes the view model's callback from the page.
        vm.Dispose();
        Assert.Null(page.UpdateDataAction);
    }

    [Fact]
    public void TpoPageWithoutSettingsShowsDefaultsAndWritesNowhere()
    {
        var vm = new TPOAdvancedVM();
        // With no host, the page shows defaults. Edits still change IsDefault, and the model has
        // 11 groups.
        vm.InitializeFake();
        Assert.True(vm.IsDefault);
        Assert.Equal((EMarketProfileStyle)0, Row(vm, "Market profile/Style").Value);
        Row(vm, "Open/Overridden").Value = "True";
        vm.UIState = 1;
        Assert.False(vm.IsDefault);
        Assert.Equal(11, vm.Groups.Count);
    }

    [Fact]
    public void RegistryPagesSaveOnCloseOrPutBackOnCancel()
    {
        HostRegistry.WithSamples(() =>
        {
            // stored reads a value back from under the settings root, in the values WithSamples
            // has seeded.
            Func<string, string, object> stored = (section, name) =>
                Registry.GetValue(@"HKEY_CURRENT_USER\" + RegistrySettings.Root + section, name, null);

            var trading = new TradingSettingsVM(true);
            // The trading page writes only on SaveSettings. Built with false, it has no rows at
            // all.
            Row(trading, "ConfirmOrders").Value = "0";
            Assert.Equal(1, stored("Trading", "ConfirmOrders"));
            trading.SaveSettings();
            Assert.Equal(0, stored("Trading", "ConfirmOrders"));
            Assert.Empty(new TradingSettingsVM(false).Settings);

            var directories = new PreferencesDirectoriesVM();
            // The directories page writes each edit at once, and OnCancel writes the sample value
            // back.
            Row(directories, "Logs").Value = "/var/logs";
            Assert.Equal("/var/logs", stored("Directories", "Logs"));
            directories.OnCancel();
            Assert.Equal(HostRegistry.Samples["Directories"]["Logs"], stored("Directories", "Logs"));
        });
    }
}
