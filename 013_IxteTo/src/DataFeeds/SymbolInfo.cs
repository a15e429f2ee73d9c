using System.Runtime.InteropServices;

namespace IxteTo.DataFeeds
{
    /// <summary>
    /// Pack = 1 lays fields out with no padding, so the native side must use the same byte-packed
    /// layout or every field after the first mismatch shifts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SymbolInfo
    {
        /// <summary>
        /// Text fields are fixed sbyte buffers, so their sizes set the record size; changing any
        /// length breaks the native layout.
        /// </summary>
        public unsafe fixed sbyte root[32];
        public unsafe fixed sbyte description[80];
        public unsafe fixed sbyte secType[10];
        public unsafe fixed sbyte expiry[32];
        public unsafe fixed sbyte interval[32];
        public double strike;            // Option Strike Price
        public unsafe fixed sbyte option_type[16];   // PUT or CALL
        public unsafe fixed sbyte exchange[32];        // Future Exchange
        public unsafe fixed sbyte currency[10];          // Trading Currency
        public unsafe fixed sbyte symbol_name[32];       // i.e. "Microsoft Corporation"
        public unsafe fixed sbyte market_name[32];       // i.e. "NASDAQ"
        /// <summary>
        /// Sessions span 396 raw bytes for the trading hours of seven days.
        /// </summary>
        public unsafe fixed byte __sessions[396];       // 24hr TradingHours HHMM-HHMM1 ... HHMM-HHMM7
        public int priceScale;                       // PriceScale
        public double pointValue;                    // PointValue
        public double minMovement;                   // Minimum Movement
        public int dailyLimit;                       // Daily Limit
        public unsafe fixed sbyte scusip[15];            // CUSIP Code
        public unsafe fixed sbyte country[16];           // Country
    }
}
