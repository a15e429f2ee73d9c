namespace NorvoTor {
    /// <summary>
    /// Values are implicit and sequential from zero, so inserting or reordering members shifts
    /// every later value passed across the interop boundary.
    /// </summary>
    public enum EtagTSCURRENCY {
        
        /// <summary>
        /// Конвертация не осуществляется
        /// </summary>
        TS_CURRENCY_NONE,
        
        /// <summary>
        /// USD
        /// </summary>
        TS_CURRENCY_USD,
        
        /// <summary>
        /// EUR
        /// </summary>
        TS_CURRENCY_EUR,
        
        /// <summary>
        /// AUD
        /// </summary>
        TS_CURRENCY_AUD,
        
        /// <summary>
        /// GBP
        /// </summary>
        TS_CURRENCY_GBP,
        
        /// <summary>
        /// NZD
        /// </summary>
        TS_CURRENCY_NZD,
        
        /// <summary>
        /// CAD
        /// </summary>
        TS_CURRENCY_CAD,
        
        /// <summary>
        /// CHF
        /// </summary>
        TS_CURRENCY_CHF,
        
        /// <summary>
        /// HKD
        /// </summary>
        TS_CURRENCY_HKD,
        
        /// <summary>
        /// JPY
        /// </summary>
        TS_CURRENCY_JPY,
        
        /// <summary>
        /// NOK
        /// </summary>
        TS_CURRENCY_NOK,
        
        /// <summary>
        /// SEK
        /// </summary>
        TS_CURRENCY_SEK,
        
        /// <summary>
        /// SGD
        /// </summary>
        TS_CURRENCY_SGD,
        
        /// <summary>
        /// TRY
        /// </summary>
        TS_CURRENCY_TRY,
        
        /// <summary>
        /// ZAR
        /// </summary>
        TS_CURRENCY_ZAR,
        
        /// <summary>
        /// Количество валют
        /// </summary>
        TS_CURRENCY_COUNT,
        
        /// <summary>
        /// Shares the value of TS_CURRENCY_COUNT, so a switch cannot list both, and a check against
        /// the count also matches this member.
        /// </summary>
        TS_CURRENCY_QM_IMPORT_UNINITIALIZED = TS_CURRENCY_COUNT,
    }
}
