/*
 * Drives Module1's day-number, date-time and time-zone helpers from the command line. The date is
 * turned into a day number, or taken as one, range-checked and turned back into a calendar date.
 * It is then joined with the time of day into an SDateTime, which is printed as text and as ticks.
 * With two TZI arguments it assigns both zones inside a stack format block, prints each zone's
 * transitions, bias and season, and fills the convertor's offset table. It then converts the value
 * from source to destination time. Text formats any SDateTime through the same day-to-date
 * conversion.
 */
using System;
using tsDateTime;

static unsafe partial class Program
{
    /// <summary>
    /// J14: j14 DATE TIME [TZI_FROM TZI_TO]. DATE is a day number (1899-12-30 = 0) or YYYY-MM-DD,
    /// TIME is HH:MM[:SS]; each TZI is a time zone's registry "TZI" value as 88 hex digits.
    /// </summary>
    static void Cmd_j14(string[] a)
    {
        int days;
        TDate date;
        if (a[0].Contains("-"))
        {
            string[] ymd = a[0].Split('-');
            date.Year = short.Parse(ymd[0]);
            date.Month = byte.Parse(ymd[1]);
            date.Day = byte.Parse(ymd[2]);
            // A YYYY-MM-DD date must convert to a day number, else the command stops with the date
            // in the message.
            if (!Module1.ConvertDateToDays(&date, &days))
                throw new ArgumentException("no such date: " + a[0]);
        }
        else
            days = int.Parse(a[0]);
        int dayOfYear;
        // Both input forms pass through the checked conversion, so a typed day number is
        // range-checked too and date is filled for the output below. Day 0 passes and is reported
        // as no date.
        if (!Module1.ConvertDaysToDateChecked(days, &date, &dayOfYear))
            throw new ArgumentException("day " + days + " is outside 2..65380 (0: no date)");
        if (days == 0)
        {
            Console.WriteLine("day 0 = no date");
            return;
        }
        Console.WriteLine($"day {days} = {date.Year:D4}-{date.Month:D2}-{date.Day:D2}, {Module1.GetDayOfWeek(days)}, day {dayOfYear + 1} of the year");

        // Appending ":0" makes seconds optional. "9:30" splits to 9, 30, 0 and gives 34200
        // seconds. "9:30:15" splits to 9, 30, 15, 0, the extra part is ignored, and it gives
        // 34215.
        string[] hms = (a[1] + ":0").Split(':');
        int seconds = int.Parse(hms[0]) * 3600 + int.Parse(hms[1]) * 60 + int.Parse(hms[2]);
        SDateTime value;
        Module1.InitializeDateTimeFromDayAndTime(&value, days, seconds);
        // The tick count is the first eight bytes of the SDateTime read as a long.
        Console.WriteLine($"date-time {Text(&value)} = {*(long*)&value} ticks; back: day {Module1.GetDate(&value)}, second {Module1.GetTime(&value)} of the day");
        if (a.Length < 4)
            return;

        // A format block (100 bytes) holds the convertor at +16: source zone, destination zone, table.
        byte* format = stackalloc byte[100];
        DateTimeConvertor* convertor = (DateTimeConvertor*)(format + 16);
        for (int side = 0; side < 2; side++)
        {
            _TIME_ZONE_INFORMATION tzi;
            fixed (char* text = a[2 + side])
                if (!Module1.ParseTimeZoneInformation(text, &tzi))
                    throw new ArgumentException("not a TZI value: " + a[2 + side]);
            // Each zone takes 32 bytes of the convertor: source at offset 0 and destination at 32,
            // which is bytes 16 and 48 of the format block.
            TimeZoneInformation* zone = (TimeZoneInformation*)((byte*)convertor + 32 * side);
            Module1.AssignTimeZoneInformation(zone, &tzi);
            SDateTime winter, summer;
            string name = side == 0 ? "source" : "destination";
            // Transition dates are asked for the year of the given date, not the current year.
            if (Module1.GetTransitionDates(zone, date.Year, &winter, &summer))
                Console.WriteLine($"{name} zone {date.Year}: summer time from {Text(&summer)}, winter time from {Text(&winter)}; bias winter {Module1.GetSeasonBias(zone, ESeason.sWinter)} min, summer {Module1.GetSeasonBias(zone, ESeason.sSummer)} min");
            else
                Console.WriteLine($"{name} zone: no summer time; bias {Module1.GetSeasonBias(zone, ESeason.sWinter)} min");
            Console.WriteLine($"  {Text(&value)} is {Module1.GetSeason(zone, &value)} time there");
        }
        // The offset table is filled only after both zones are assigned in the loop above.
        Module1.FillConvertorOffsetTable(convertor);
        Console.WriteLine("bias table, seconds from source to destination time:");
        foreach (ESeason source in new[] { ESeason.sWinter, ESeason.sSummer })
            Console.WriteLine($"  source {source}: destination sWinter {Module1.GetConvertorOffset(convertor, source, ESeason.sWinter)}, sSummer {Module1.GetConvertorOffset(convertor, source, ESeason.sSummer)}");
        SDateTime converted;
        // The conversion is given the whole format block, not the convertor, so the convertor must
        // sit at +16 as laid out above.
        Module1.ConvertFormatDateTime((ascii_export_helper.CFormat*)format, &converted, &value);
        Console.WriteLine($"{Text(&value)} source time = {Text(&converted)} destination time");
    }

    /// <summary>
    /// Splits the value into its day number and its seconds of the day. For example, 34215 seconds
    /// gives 34215/3600 = 9, 34215/60 % 60 = 30 and 34215 % 60 = 15, printed as 09:30:15.
    /// </summary>
    static string Text(SDateTime* value)
    {
        TDate date;
        int dayOfYear;
        Module1.ConvertDaysToDate(Module1.GetDate(value), &date, &dayOfYear);
        int seconds = Module1.GetTime(value);
        return $"{date.Year:D4}-{date.Month:D2}-{date.Day:D2} {seconds / 3600:D2}:{seconds / 60 % 60:D2}:{seconds % 60:D2}";
    }
}
