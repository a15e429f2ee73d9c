/*
 * Tests the day-number calendar, the SDateTime value and the time-zone code. Days turns a date
 * into a day number, At builds an SDateTime from a day and seconds, and SetZone parses a TZI hex
 * string into a zone record. Zones live in raw stack buffers of 32 bytes each. A convertor holds
 * the source zone at offset 0, the target zone at offset 32, and then the table that
 * FillConvertorOffsetTable computes.
 */
using System.Linq;
using tsDateTime;
using Xunit;

public unsafe class DateTimeZoneTests
{
    // Registry "TZI" values: W. Europe, US Eastern and AUS Eastern standard time.
    const string Europe = "C4FFFFFF00000000C4FFFFFF00000A0000000500030000000000000000000300000005000200000000000000";
    const string Eastern = "2C01000000000000C4FFFFFF00000B0000000100020000000000000000000300000002000200000000000000";
    const string Sydney = "A8FDFFFF00000000C4FFFFFF0000040000000100030000000000000000000A00000001000200000000000000";

    static int Days(int year, int month, int day)
    {
        TDate date = new TDate { Year = (short)year, Month = (byte)month, Day = (byte)day };
        int days;
        Assert.True(Module1.ConvertDateToDays(&date, &days));
        return days;
    }

    static SDateTime At(int year, int month, int day, int hour, int minute, int second = 0)
    {
        SDateTime value;
        // The time is given in seconds since midnight, so 12:00 is 43200.
        Module1.InitializeDateTimeFromDayAndTime(&value, Days(year, month, day), hour * 3600 + minute * 60 + second);
        return value;
    }

    static void SetZone(TimeZoneInformation* zone, string tzi)
    {
        _TIME_ZONE_INFORMATION info;
        fixed (char* text = tzi)
            Assert.True(Module1.ParseTimeZoneInformation(text, &info));
        Module1.AssignTimeZoneInformation(zone, &info);
    }

    [Fact]
    public void ADateIsConvertedBothWaysAndBetweenTwoZones()
    {
        int days = Days(2024, 3, 20);
        // Day 2 is 1 January 1900, so day 0 is 30 December 1899, and 20 March 2024 is day 45371.
        Assert.Equal(45371, days);
        TDate date;
        int fromJan1;
        Assert.True(Module1.ConvertDaysToDateChecked(days, &date, &fromJan1));
        // fromJan1 counts from zero: 31 + 29 + 20 makes 20 March the 80th day of the year, giving
        // 79.
        Assert.Equal((2024, 3, 20, 79), (date.Year, date.Month, date.Day, fromJan1));
        Assert.Equal(EDayOfWeek.Wednesday, Module1.GetDayOfWeek(days));

        SDateTime noon = At(2024, 3, 20, 12, 0);
        // An SDateTime holds .NET ticks, which GetDate and GetTime split back into the day number
        // and the seconds.
        Assert.Equal(new System.DateTime(2024, 3, 20, 12, 0, 0).Ticks, *(long*)&noon);
        Assert.Equal((days, 43200), (Module1.GetDate(&noon), Module1.GetTime(&noon)));

        byte* format = stackalloc byte[100];
        // The format's convertor starts 16 bytes in, so the two zones go at format+16 and
        // format+48.
        DateTimeConvertor* convertor = (DateTimeConvertor*)(format + 16);
        SetZone((TimeZoneInformation*)convertor, Europe);
        SetZone((TimeZoneInformation*)((byte*)convertor + 32), Eastern);
        Module1.FillConvertorOffsetTable(convertor);
        SDateTime converted;
        Module1.ConvertFormatDateTime((ascii_export_helper.CFormat*)format, &converted, &noon);
        // Western Europe is still on UTC+1 on 20 March, while US Eastern has moved to summer time
        // at UTC-4. So 12:00 becomes 11:00 UTC and then 07:00.
        SDateTime expected = At(2024, 3, 20, 7, 0);
        Assert.Equal(*(long*)&expected, *(long*)&converted);
    }

    [Fact]
    public void LeapYearsFollowTheGregorianRule()
    {
        Assert.Equal(new[] { false, true, true, false }, new[] { 1900, 2000, 2024, 2023 }.Select(y => Module1.IsLeapYear(y)));
        TDate date = new TDate { Year = 2023, Month = 2, Day = 29 };
        int days;
        Assert.False(Module1.ConvertDateToDays(&date, &days));
        // The day before 1 March 2024 is 29 February. In 1900, which is not a leap year, it is 28
        // February.
        Assert.Equal(Days(2024, 3, 1) - 1, Days(2024, 2, 29));
        Assert.Equal(Days(1900, 3, 1) - 1, Days(1900, 2, 28));
    }

    [Fact]
    public void OnlyTheValidDayRangeAndTheNullDayConvert()
    {
        // The valid range runs from day 2 (1 January 1900) to day 65380 (31 December 2078). Day 1
        // is refused although it lies between 0 and 2.
        Assert.Equal((2, 65380), (Days(1900, 1, 1), Days(2078, 12, 31)));
        TDate date;
        int fromJan1;
        foreach (int invalid in new[] { -1, 1, 65381 })
            Assert.False(Module1.ConvertDaysToDateChecked(invalid, &date, &fromJan1));
        // Day 0 is the null date and converts both ways as an all-zero date.
        Assert.True(Module1.ConvertDaysToDateChecked(0, &date, &fromJan1));
        Assert.Equal((0, 0, 0), (date.Year, date.Month, date.Day));
        int days = -1;
        Assert.True(Module1.ConvertDateToDays(&date, &days));
        Assert.Equal(0, days);

        // ConvertDateToDays accepts dates outside the checked range. ClampDateTime then pulls them
        // to the first or last valid day and keeps the time of day; 30600 seconds is 08:30.
        SDateTime late = At(2079, 1, 5, 8, 30), early = At(1899, 12, 31, 8, 30);
        Module1.ClampDateTime(&late);
        Module1.ClampDateTime(&early);
        Assert.Equal((65380, 2), (Module1.GetDate(&late), Module1.GetDate(&early)));
        Assert.Equal(30600, Module1.GetTime(&late));
    }

    [Fact]
    public void WeekDaysAndTheNthWeekDayOfAMonth()
    {
        // Negative days continue backwards: day 0 is a Saturday and day -1 a Friday.
        Assert.Equal(EDayOfWeek.Saturday, Module1.GetDayOfWeek(0));
        Assert.Equal(EDayOfWeek.Friday, Module1.GetDayOfWeek(-1));
        Assert.Equal(EDayOfWeek.Monday, Module1.GetDayOfWeek(2));
        Assert.Equal(EDayOfWeek.Sunday, Module1.GetDayOfWeek(Days(2024, 3, 31)));
        Assert.Equal(Days(2024, 3, 10), Module1.GetNthDayOfWeekInMonth(2024, 3, 2, EDayOfWeek.Sunday, true));
        // Asking for a fifth Sunday gives the last one. March 2024 has five Sundays, ending on the
        // 31st, while February 2023 has only four, so the 26th is returned.
        Assert.Equal(Days(2024, 3, 31), Module1.GetNthDayOfWeekInMonth(2024, 3, 5, EDayOfWeek.Sunday, true));
        Assert.Equal(Days(2023, 2, 26), Module1.GetNthDayOfWeekInMonth(2023, 2, 5, EDayOfWeek.Sunday, true));
    }

    [Theory]
    [InlineData(Europe, 2024, 3, 31, 1, 59, 59, false)]
    [InlineData(Europe, 2024, 3, 31, 2, 0, 0, true)]
    [InlineData(Europe, 2024, 10, 27, 2, 59, 59, true)]
    [InlineData(Europe, 2024, 10, 27, 3, 0, 0, false)]
    [InlineData(Sydney, 2024, 4, 7, 2, 59, 59, true)]
    [InlineData(Sydney, 2024, 4, 7, 3, 0, 0, false)]
    public void ADateOnEitherSideOfAChangeFallsInItsSeason(string tzi, int year, int month, int day, int hour, int minute, int second, bool inSummer)
    {
        byte* zone = stackalloc byte[32];
        SetZone((TimeZoneInformation*)zone, tzi);
        SDateTime winter, summer, value = At(year, month, day, hour, minute, second);
        // GetTransitionDates finds the year's change to winter and its change to summer. In Sydney
        // the change to winter in April comes before the change to summer, and the season check
        // still holds on both sides.
        Assert.True(Module1.GetTransitionDates((TimeZoneInformation*)zone, year, &winter, &summer));
        Assert.Equal(inSummer ? ESeason.sSummer : ESeason.sWinter, Module1.GetSeasonFromTransitions(&value, &winter, &summer));
    }

    [Fact]
    public void TheSeasonBiasAddsTheBaseBiasAndFillsTheTable()
    {
        byte* convertor = stackalloc byte[80];
        SetZone((TimeZoneInformation*)convertor, Sydney);
        SetZone((TimeZoneInformation*)(convertor + 32), Eastern);
        // Biases are in minutes added to local time to reach UTC. Sydney's base of -600 stays -600
        // in winter and becomes -660 in summer.
        Assert.Equal((-600, -660), (Module1.GetSeasonBias((TimeZoneInformation*)convertor, ESeason.sWinter), Module1.GetSeasonBias((TimeZoneInformation*)convertor, ESeason.sSummer)));
        Module1.FillConvertorOffsetTable((DateTimeConvertor*)convertor);
        // Sydney winter (UTC+10) to New York winter (UTC-5): 15 hours back, and so on.
        Assert.Equal(-15 * 3600, Module1.GetConvertorOffset((DateTimeConvertor*)convertor, ESeason.sWinter, ESeason.sWinter));
        // The first season is the source zone's and the second the target's. Sydney winter
        // (UTC+10) to New York summer (UTC-4) is 14 hours back, and Sydney summer (UTC+11) to New
        // York winter is 16 hours back.
        Assert.Equal(-14 * 3600, Module1.GetConvertorOffset((DateTimeConvertor*)convertor, ESeason.sWinter, ESeason.sSummer));
        Assert.Equal(-16 * 3600, Module1.GetConvertorOffset((DateTimeConvertor*)convertor, ESeason.sSummer, ESeason.sWinter));
        Assert.Equal(-15 * 3600, Module1.GetConvertorOffset((DateTimeConvertor*)convertor, ESeason.sSummer, ESeason.sSummer));
    }
}
