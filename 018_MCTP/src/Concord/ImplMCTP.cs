/*
 * Defines the COM-visible Concord trading plugin. It supplies the shared base implementation with
 * its registry key, a log folder under the install root, its logo, its caption and the KWay
 * brokerage. The constructor then sets the OEM data feed details, broker and logon identifiers and
 * the Concords layout, and registers the instance with the broker creator. The host uses
 * PropertyWindowCLSID to find the matching settings dialog class.
 */
using System;
using Cubic.CSTC.Broker.Concords;
using Kway;
using System.Runtime.InteropServices;
using SvcGuide;
using System.IO;
using Microsoft.Win32;
using Cubic.CSTC.Broker;
using ATPluginInterface;

namespace MCTP.Concord
{
    [
    ClassInterface(ClassInterfaceType.AutoDual),
    ComVisible(true),
    Guid("B6306B18-7294-4935-90D0-63DD2223FEBD"),
    ProgId("MCTP.Concord.12")
    ]
    public class ImplMCTP : BaseImplMCTP, MTPA_ITradingPlugin
    {
        public const string CommonRegKey = @"Software\TS Support\Concord MultiCharts\TraderServer\Concord";
        public const string AppCaption = "康和期貨下單";

        public static string InstallLocation
        {
            get
            {
                try
                {
                    // When any key in this chain is missing, OpenSubKey returns null and the next
                    // call throws, so the catch falls back to the default root.
                    return Registry.CurrentUser.OpenSubKey("SOFTWARE").OpenSubKey("TS Support").OpenSubKey("Concord MultiCharts").GetValue("RootDirectory").ToString();
                }
                catch
                {
                    // The default install root: the constructor appends "Log" for the log folder.
                    return @"C:\Concord\Concord MultiCharts";
                }
            }
        }

        public ImplMCTP()
            : base(CommonRegKey, Path.Combine(InstallLocation, "Log"), "Concord", Properties.Resources.ConcordsLogo, AppCaption, true, EnBrokerage.KWay)
        {
            // The second argument is a registry path relative to the user's software hive, which
            // sits next to CommonRegKey.
            this.setOEMInfo("<OEM_KEY>", @"TS Support\Concord MultiCharts\DataFeeds\KWAY\");
            base.BrokerID = "CH";
            base.ArkLogonID_ = "ORDER_CH";
            base.SetLayout(LayoutType.Concords);
            // This runs last, after the broker, logon identifiers and layout are already set on
            // the instance.
            BrokerCreater.InitializeConcords(this);
        }

        ~ImplMCTP()
        {
        }

        /// <summary>
        /// This must match ConcordsPropertyDlg.CLSID so the host opens the Concord dialog for this
        /// plugin.
        /// </summary>
        public override string PropertyWindowCLSID
        {
            get
            {
                return ConcordsPropertyDlg.CLSID;
            }
        }
    }
}
