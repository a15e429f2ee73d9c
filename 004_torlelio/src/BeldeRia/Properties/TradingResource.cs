using System.Resources;

namespace BeldeRia.Properties
{
    /// <summary>
    /// The strings of TradingResource.resx.
    /// </summary>
    internal static class TradingResource
    {
        private static ResourceManager resourceMan;

        private static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("BeldeRia.Properties.TradingResource", typeof(TradingResource).Assembly));

        internal static string Warning => ResourceManager.GetString("Warning");
    }
}
