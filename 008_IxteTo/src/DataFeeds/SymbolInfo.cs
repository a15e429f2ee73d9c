using System.Runtime.InteropServices;

namespace IxteTo.DataFeeds
{
    /// <summary>
    /// Pack = 1 removes padding, so the doubles follow char arrays directly and the total size must
    /// match the native layout byte for byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct SymbolInfo
    {
        public fixed sbyte root[32];
        public fixed sbyte description[80];
        public fixed sbyte secType[10];
        public fixed sbyte expiry[32];
        public fixed sbyte interval[32];
        public double strike;
        public fixed sbyte option_type[16];
        public fixed sbyte exchange[32];
        public fixed sbyte currency[10];
        public fixed sbyte symbol_name[32];
        public fixed sbyte market_name[32];
        /// <summary>
        /// Opaque session bytes; keep the size of 396 so later fields stay at their offsets.
        /// </summary>
        public fixed byte __sessions[396];
        public int priceScale;
        public double pointValue;
        public double minMovement;
        public int dailyLimit;
        public fixed sbyte scusip[15];
        public fixed sbyte country[16];
    }
}
