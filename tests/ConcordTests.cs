/*
 * Drives the Concord plugin's settings dialog through its property window interfaces and checks
 * what the form shows and what it hands back to the host. It then checks the plugin's broker
 * identifiers and log directory under a given or default install root. The dialog is modal, so
 * Show runs it on its own thread. Meanwhile a timer finds the form, reads it, types the account
 * and presses a button.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ATPluginInterface;
using Kway;
using MCTP;
using MCTP.Concord;
using Xunit;

// Mono's modal loop disables the open forms of every thread, so a modal form here and another
// test's window must not be open at the same time: this collection runs alone.
[CollectionDefinition("Concord dialog", DisableParallelization = true)]
public class ConcordDialogCollection
{
}

[Collection("Concord dialog")]
public class ConcordDialogTests
{
    /// <summary>Shows the window's settings form, types account into it and closes it with OK or Cancel; returns what the form showed.</summary>
    static (bool Result, string Caption, bool HasIcon, LayoutType Layout, bool IsOEM) Show(MCPropertyDlg window, ConcordHost host, string account, bool ok)
    {
        // Holds the first visible form found. It is disposed on the dialog thread once
        // ShowProperties returns.
        TraderAdditionalParamsForm seen = null;
        (string, bool, LayoutType, bool) shown = default;
        bool result = false;
        // The timer first fires after 100 ms and then every 100 ms, until the using block disposes
        // it after the dialog thread has ended.
        using (new System.Threading.Timer(_ =>
        {
            // Mono's window mapping runs queued calls, so a click can come before the modal loop and be lost: each tick clicks again.
            try
            {
                var form = Application.OpenForms.OfType<TraderAdditionalParamsForm>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                // Only the first form is kept, even when later ticks find it again.
                Interlocked.CompareExchange(ref seen, form, null);
                // Reading and changing a form has to happen on its own thread, so the work is
                // queued there with BeginInvoke.
                form.BeginInvoke((Action)(() =>
                {
                    shown = (form.Text, form.Icon != null, form.Layout, form.IsOEM);
                    // Find searches child controls recursively by name and takes the first control
                    // named Account.
                    form.Controls.Find("Account", true)[0].Text = account;
                    ((Button)(ok ? form.AcceptButton : form.CancelButton)).PerformClick();
                }));
            }
            catch (InvalidOperationException) { } // the form closed or the list changed meanwhile
        }, null, 100, 100))
        {
            // ShowProperties blocks in the modal loop until a button is pressed. It therefore runs
            // on a background thread, which does not keep the process alive.
            var ui = new Thread(() =>
            {
                result = ((MTPA_ITradingPluginPropertiesWindow2)window).ShowProperties(0, host, default);
                seen?.Dispose();
            }) { IsBackground = true };
            ui.Start();
            // Fails the test if the dialog has not closed within 30 seconds.
            Assert.True(ui.Join(30000));
        }
        // If no form was ever found, the caption is null and the flags are false.
        return (result, shown.Item1, shown.Item2, shown.Item3, shown.Item4);
    }

    [Fact]
    public void TheHostTakesTheFormsParametersOnOk()
    {
        var host = new ConcordHost { Plugin = new ImplMCTP() };
        var window = new ConcordsPropertyDlg();
        // The window reports ConcordsPropertyDlg.CLSID as its property window, and
        // SetDefaultProperties succeeds before the form is shown.
        Assert.Equal(ConcordsPropertyDlg.CLSID, ((MTPA_ITradingPluginInfo)window).PropertyWindowCLSID);
        Assert.True(((MTPA_ITradingPluginPropertiesWindow2)window).SetDefaultProperties(host, default));
        var shown = Show(window, host, "98765-43", true);
        Assert.Equal((true, ImplMCTP.AppCaption + " / Trader Additional Parameters", true), (shown.Result, shown.Caption, shown.HasIcon));
        // On OK, the account typed into the form reaches the host's parameters.
        Assert.Equal("98765-43", ((TraderAdditionalParams)host.TraderAdditionalParams).Account);
    }

    [Fact]
    public void OnlyTheKeyboardLayoutsAreNotOemAndCancelKeepsTheHostsParameters()
    {
        // Only the Concords dialog is OEM. MCPropertyDlg uses the layout passed to it, and
        // Keybord4 when none is given.
        var cases = new[]
        {
            (new ConcordsPropertyDlg(), LayoutType.Concords, true),
            (new MCPropertyDlg("k", null, "c", LayoutType.Keybord2), LayoutType.Keybord2, false),
            (new MCPropertyDlg("k", null, "c"), LayoutType.Keybord4, false),
        };
        foreach (var (window, layout, oem) in cases)
        {
            var kept = new TraderAdditionalParams { Account = "kept" };
            var host = new ConcordHost { TraderAdditionalParams = kept };
            // An account is typed but Cancel is pressed, so ShowProperties returns false and the
            // host keeps the same object with its old account.
            var shown = Show(window, host, "typed", false);
            Assert.Equal((false, layout, oem), (shown.Result, shown.Layout, shown.IsOEM));
            Assert.Same(kept, host.TraderAdditionalParams);
            Assert.Equal("kept", kept.Account);
        }
    }

    [Fact]
    public void DefaultPropertiesReplaceMissingOrForeignParameters()
    {
        MTPA_ITradingPluginPropertiesWindow2 window = new ConcordsPropertyDlg();
        // A missing object, or one of another type, is replaced by a new TraderAdditionalParams
        // with an empty account. An existing one is kept as the same instance.
        foreach (var held in new object[] { null, "foreign" })
        {
            var host = new ConcordHost { TraderAdditionalParams = held };
            window.SetDefaultProperties(host, default);
            Assert.Equal("", Assert.IsType<TraderAdditionalParams>(host.TraderAdditionalParams).Account);
        }
        var own = new TraderAdditionalParams { Account = "A" };
        var keeps = new ConcordHost { TraderAdditionalParams = own };
        window.SetDefaultProperties(keeps, default);
        Assert.Same(own, keeps.TraderAdditionalParams);
    }
}

public class ConcordPluginTests
{
    [Fact]
    public void ThePluginKeepsItsBrokerAndLogsUnderTheInstallDirectory()
    {
        // Under the root /opt/concord-test, the log directory is that root plus Log, and
        // PropertyWindowCLSID is the string form of the dialog class's GUID.
        ConcordHost.WithRootDirectory("/opt/concord-test", () =>
        {
            var plugin = new ImplMCTP();
            // The plugin uses broker CH, logon ID ORDER_CH and the Concords layout.
            Assert.Equal(("CH", "ORDER_CH", LayoutType.Concords), (plugin.BrokerID, plugin.ArkLogonID_, plugin.Layout));
            Assert.Equal(Path.Combine("/opt/concord-test", "Log"), plugin.LogPath);
            Assert.Equal(typeof(ConcordsPropertyDlg).GUID, new Guid(plugin.PropertyWindowCLSID));
        });
    }

    [Fact]
    public void WithoutTheRegistryValueTheDefaultInstallDirectoryIsUsed()
    {
        // With null as the root, the install location falls back to a path under C:\Concord\. It
        // is not itself the Log folder, and the log path is still built from it with Path.Combine.
        ConcordHost.WithRootDirectory(null, () =>
        {
            Assert.StartsWith(@"C:\Concord\", ImplMCTP.InstallLocation);
            Assert.False(ImplMCTP.InstallLocation.EndsWith(@"\Log"));
            Assert.Equal(Path.Combine(ImplMCTP.InstallLocation, "Log"), new ImplMCTP().LogPath);
        });
    }
}
