namespace tsDateTime {
    /// <summary>
    /// Standard time (winter) and daylight time (summer), in the order the season loops count them.
    /// </summary>
    internal enum ESeason { sWinter = 0, sSummer = 1 }

    /// <summary>
    /// Day of week as a Windows SYSTEMTIME gives it (the time-zone records are read into it).
    /// </summary>
    internal enum EDayOfWeek { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }

    /// <summary>
    /// A calendar date as the day-number conversions give it; all zero is the null date (day 0).
    /// </summary>
    internal struct TDate {
        internal short Year;
        internal byte Month;
        internal byte Day;
    }

    internal struct SDateTimeInterval {}

    internal struct STZI {}

    internal struct TimeZoneInformation {}

    internal struct DateTimeConvertor {}
}
