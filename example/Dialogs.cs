using System;
using System.Collections.Generic;
using System.Linq;
using BeldeRia.AutoTrading.ViewModel;
using BeldeRia.DataServerMode.ViewModel;
using BeldeRia.Preferences_Directories;
using BeldeRia.PreferencesTrading.ViewModel;
using BeldeRia.Settings;
using BeldeRia.TPO.ViewModel;
using Microsoft.Win32;
using torlelio.interop;

static partial class Program
{
    /// <summary>
    /// J12: the host's part of the preference, auto-trading and TPO dialogs. Their views are WPF,
    /// which does not run here, so it makes the view models each dialog makes, on settings objects
    /// of its own (and its registry sections), applies the edits PAGE:NAME=VALUE given (PAGE is
    /// autotrading, online, tpo, trading or directories; a TPO NAME is GROUP/NAME), closes each
    /// page as its dialog's Close does, and prints what was saved and what Close returns (Close
    /// reads the view model from the view, so the value is computed here from the view model).
    /// </summary>
    static void Cmd_j12(string[] a)
    {
        string brokerName = a[0];
        var edits = a.Skip(1).Select(e => e.Split(new[] { '=' }, 2))
            .ToLookup(e => e[0].Substring(0, e[0].IndexOf(':')), e => new[] { e[0].Substring(e[0].IndexOf(':') + 1), e[1] });
        Console.WriteLine("activate message caption: " + BeldeRia.Properties.TradingResource.Warning);

        // COMAutoTradingActivateMessageDlg: SetObjects(0, handler), SetObjectsValue(0, name), (1, true), ShowDialog.
        var broker = new HostBrokerSettings();
        IMCBrokerHandler handler = broker;
        using (var message = new AutoTradingActivateMessageVM())
        {
            message.Init(ref handler, brokerName, true);
            message.ShowBrokerProperties(new IntPtr(0x1234));
            Console.WriteLine($"activate message: broker {message.BrokerName}, off at session end {message.IsBreakOnSessionOff}, broker properties shown over {string.Join(",", broker.PropertyWindows.Select(h => "0x" + h.ToString("x")))}");
        }

        // COMAutoTradingDlg: SetObjects(0, settings), (1, property), GetWPFControlHwnd, Close(1).
        IBrokerSettings brokerSettings = broker;
        IAutoTradingProperty property = broker;
        var autoTrading = new AutoTradingSettingsVM();
        autoTrading.Initialize(ref brokerSettings, ref property, false);
        Edit(autoTrading, edits["autotrading"]);
        autoTrading.SaveSettings();
        Console.WriteLine($"auto trading: Close(1) returns {(autoTrading.IsDefault ? 1 : 0)}, systems {string.Join(",", (string[])broker.Systems)}, saved:");
        Console.WriteLine("  " + string.Join(", ", broker.Values.Select(v => v.Key + "=" + v.Value)));
        autoTrading.Dispose();

        // COMPreferenceOnlineDlg: SetObjects(0, pref), GetWPFControlHwnd, Close(1).
        var prefOnline = new HostPrefOnline { ShowDialog = 1 };
        IMCPrefOnline pref = prefOnline;
        var online = new DataServerModeVM();
        online.Initialize(ref pref);
        Edit(online, edits["online"]);
        online.SaveSettings();
        Console.WriteLine($"online: saved Mode={prefOnline.Mode}, ShowDialog={prefOnline.ShowDialog}");
        online.Dispose();

        // COMTPOAdvancedDlg: SetObjects(0, settings), GetWPFControlHwnd, SetActive, Close.
        ITPOAdvancedSettings tpoSettings = new HostTPOSettings();
        var page = new HostPage();
        var tpo = new TPOAdvancedVM();
        tpo.Initialize(ref tpoSettings, page);
        Edit(tpo, edits["tpo"]);
        page.UpdateDataAction();
        Console.WriteLine($"tpo: Close returns {(tpo.IsDefault ? 1 : 0)}, saved (not default):");
        tpo.Dispose();
        var reread = new TPOAdvancedVM();
        reread.Initialize(ref tpoSettings, new HostPage());
        foreach (var row in reread.Settings.Where(r => !r.IsDefault))
            Console.WriteLine($"  {row.Group}/{row.Name} = {row.Value}");

        // The two pages with no settings object read the host's registry sections.
        HostRegistry.WithSamples(() =>
        {
            // COMPreferencesTradingDlg: GetWPFControlHwnd, Close(1).
            var trading = new TradingSettingsVM(true);
            Edit(trading, edits["trading"]);
            trading.SaveSettings();
            trading.Dispose();
            Console.WriteLine("trading: saved " + Section("Trading"));

            // COMPreferencesDirectoriesDlg: GetWPFControlHwnd, Close(0).
            var directories = new PreferencesDirectoriesVM();
            Edit(directories, edits["directories"]);
            Console.WriteLine("directories: as changed " + Section("Directories"));
            directories.OnCancel();
            directories.Dispose();
            Console.WriteLine("directories: after Close(0) " + Section("Directories"));
        });
    }

    static void Edit(SettingsVM viewModel, IEnumerable<string[]> edits)
    {
        foreach (var edit in edits)
            viewModel.Settings.First(r => r.Name == edit[0] || r.Group + "/" + r.Name == edit[0]).Value = edit[1];
    }

    static string Section(string section)
    {
        using (var key = Registry.CurrentUser.OpenSubKey(RegistrySettings.Root + section))
            return string.Join(", ", key.GetValueNames().Select(n => n + "=" + key.GetValue(n)));
    }
}
