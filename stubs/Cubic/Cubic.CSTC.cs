// Stand-in for the vendor library Cubic.CSTC (the broker trading engine that talks to the broker's
// servers; not served by any registry). Not rebuilt: a plain stand-in that keeps what it is given,
// with only the members that 018_MCTP uses.
using System.Drawing;
using Kway;

namespace Cubic.CSTC.Broker
{
    public enum EnBrokerage
    {
        KWay,
    }

    /// <summary>The trading plug-in's engine; keeps its settings, connects to nothing.</summary>
    public class BaseImplMCTP
    {
        /// <summary>option: its one caller passes true, its meaning is not known.</summary>
        public BaseImplMCTP(string commonRegKey, string logPath, string brokerName, Icon appIcon, string caption, bool option, EnBrokerage brokerage)
        {
            CommonRegKey = commonRegKey;
            LogPath = logPath;
            BrokerName = brokerName;
            AppIcon = appIcon;
            Caption = caption;
            Option = option;
            Brokerage = brokerage;
        }

        public string CommonRegKey { get; }
        public string LogPath { get; }
        public string BrokerName { get; }
        public Icon AppIcon { get; }
        public string Caption { get; }
        public bool Option { get; }
        public EnBrokerage Brokerage { get; }

        public string BrokerID;
        public string ArkLogonID_;
        public string OEMKey { get; private set; }
        public string OEMRegKey { get; private set; }
        public LayoutType Layout { get; private set; }

        public void setOEMInfo(string oemKey, string oemRegKey)
        {
            OEMKey = oemKey;
            OEMRegKey = oemRegKey;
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
        public static object MarketSupport { get; set; }

        /// <summary>The plug-in last made the Concord broker.</summary>
        public static BaseImplMCTP Concords { get; private set; }

        public static void InitializeConcords(BaseImplMCTP impl)
        {
            Concords = impl;
        }
    }
}

namespace Cubic.CSTC.TW
{
    /// <summary>Loads the market data of the markets given; keeps them, loads nothing.</summary>
    public static class MarketLoader
    {
        public static object Source { get; private set; }
        public static object Markets { get; private set; }

        public static void Initialize(object source, object markets)
        {
            Source = source;
            Markets = markets;
        }
    }
}
