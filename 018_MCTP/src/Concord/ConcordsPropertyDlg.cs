/*
 * Defines the COM-visible settings dialog for the Concord plugin. It passes the broker's registry
 * key, logo, caption and Concords layout to the shared base dialog, and it sets its CLSID.
 */
using System;
using System.Runtime.InteropServices;
using MCTP.Concord.Properties;
using Kway;
using Cubic.CSTC.TW;
using Cubic.CSTC.Broker.Concords;

namespace MCTP.Concord
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8950F593-5562-45bb-8D2F-7D4098CE1830")]
    [ComVisible(true)]
    public class ConcordsPropertyDlg: MCPropertyDlg
    {
        public const string Guid = "8950F593-5562-45bb-8D2F-7D4098CE1830";
        public const string CLSID = "{" + Guid + "}";
        /// <summary>
        /// With the Concords layout, the base constructor marks the dialog as OEM, because only the
        /// two Keybord layouts leave that flag off.
        /// </summary>
        public ConcordsPropertyDlg():base(ImplMCTP.CommonRegKey, Resources.ConcordsLogo, ImplMCTP.AppCaption, LayoutType.Concords)
        {
            CLSID_ = CLSID;
            MarketLoader.Initialize(null, BrokerCreater.MarketSupport);
        }
    }
}
