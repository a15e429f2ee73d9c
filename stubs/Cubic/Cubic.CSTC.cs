// Stand-in for the vendor library Cubic.CSTC (the broker trading engine that talks to the broker's
// servers; not served by any registry). Not rebuilt: a plain stand-in that keeps what the plug-in
// and its host read back (log folder, broker and logon ids, layout), with only the members that
// 018_MCTP uses.
using System.Drawing;
using Kway;

namespace Cubic.CSTC.Broker
{
    public enum EnBrokerage
    {
        KWay,
    }

    /// <summary>The trading plug-in's engine; keeps its log folder and layout, connects to nothing.</summary>
    public class BaseImplMCTP
    {
        /// <summary>option: its one caller passes true, its meaning is not known.</summary>
        public BaseImplMCTP(string commonRegKey, string logPath, string brokerName, Icon appIcon, string caption, bool option, EnBrokerage brokerage)
        {
            LogPath = logPath;
        }

        public string LogPath { get; }

        public string BrokerID;
        public string ArkLogonID_;
        public LayoutType Layout { get; private set; }

        public void setOEMInfo(string oemKey, string oemRegKey)
        {
        }

        public void SetLayout(LayoutType layout)
        {
            Layout = layout;
        }

        public virtual string PropertyWindowCLSID
        {
            get { return null; }
        }
    }
}

namespace Cubic.CSTC.Broker.Concords
{
    using Cubic.CSTC.Broker;

    public static class BrokerCreater
    {
        /// <summary>The markets the broker supports, as handed to MarketLoader; none here.</summary>
        public static object MarketSupport { get; }

        public static void InitializeConcords(BaseImplMCTP impl)
        {
        }
    }
}

namespace Cubic.CSTC.TW
{
    /// <summary>Loads the market data of the markets given; loads nothing here.</summary>
    public static class MarketLoader
    {
        public static void Initialize(object source, object markets)
        {
        }
    }
}
