using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ATPluginInterface;
using Kway;
using MCTP.Concord;

static partial class Program
{
    /// <summary>
    /// J9: j9 ok|cancel ACCOUNT [SECONDS]. Loads the plug-in, creates its properties window by the
    /// plug-in's PropertyWindowCLSID, sets the defaults and shows the settings form; ACCOUNT is typed
    /// into the form and OK or Cancel pressed after SECONDS (default 2).
    /// </summary>
    static void Cmd_j9(string[] a)
    {
        bool ok = a[0] == "ok";
        int seconds = a.Length > 2 ? int.Parse(a[2]) : 2;
        var plugin = new ImplMCTP();
        var host = new ConcordHost { Plugin = plugin };
        // The classes the plug-in registers for COM; the host creates the one its CLSID names.
        var type = new[] { typeof(ImplMCTP), typeof(ConcordsPropertyDlg) }.Single(t => t.GUID == new Guid(plugin.PropertyWindowCLSID));
        var window = (MTPA_ITradingPluginPropertiesWindow2)Activator.CreateInstance(type);
        Console.WriteLine($"created {type.Name} by CLSID {plugin.PropertyWindowCLSID}");
        var symbol = new MTPA_MCSymbolInfo2 { PriceScale = 1, MinMove = 1, BigPointValue = 200 };
        window.SetDefaultProperties(host, symbol);
        var before = (TraderAdditionalParams)host.TraderAdditionalParams;
        Console.WriteLine($"default parameters: Account=\"{before.Account}\"");
        using (new System.Threading.Timer(_ =>
        {
            var form = Application.OpenForms.OfType<TraderAdditionalParamsForm>().FirstOrDefault();
            if (form == null || !form.Visible || form.Tag != null) return;
            form.Tag = "seen";
            form.BeginInvoke((Action)(() =>
            {
                Console.WriteLine($"form \"{form.Text}\" icon {form.Icon.Width}x{form.Icon.Height} layout {form.Layout} OEM {form.IsOEM}");
                form.Controls.Find("Account", true)[0].Text = a[1];
                Console.WriteLine($"typed Account \"{a[1]}\", pressing {(ok ? "OK" : "Cancel")} in {seconds} s");
            }));
            Thread.Sleep(seconds * 1000);
            form.BeginInvoke((Action)(() => ((Button)(ok ? form.AcceptButton : form.CancelButton)).PerformClick()));
        }, null, 200, 200))
        {
            bool shown = window.ShowProperties(0, host, symbol);
            Console.WriteLine($"ShowProperties returned {shown}");
            if (host.TraderAdditionalParams == before)
                Console.WriteLine($"nothing changed: the host still holds Account=\"{before.Account}\"");
            else
                Console.WriteLine($"the host now holds Account=\"{((TraderAdditionalParams)host.TraderAdditionalParams).Account}\"");
        }
    }
}
