using System.Runtime.InteropServices;

internal struct fz {}

internal struct hd {}

internal struct resolution_field {}

internal struct _iobuf {}

internal struct IUnknown {}

internal struct HINSTANCE__ {}

internal enum tagTSFIELDID {}

/// <summary>
/// Win32 SYSTEMTIME; in a time-zone record a zero year with day 1..5 means "the n-th week day of
/// the month, 5 = the last one".
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _SYSTEMTIME {
    internal ushort wYear;
    internal ushort wMonth;
    internal ushort wDayOfWeek;
    internal ushort wDay;
    internal ushort wHour;
    internal ushort wMinute;
    internal ushort wSecond;
    internal ushort wMilliseconds;
}

/// <summary>
/// Win32 TIME_ZONE_INFORMATION; biases in minutes, UTC = local time + bias.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal unsafe struct _TIME_ZONE_INFORMATION {
    internal int Bias;
    internal fixed char StandardName[32];
    internal _SYSTEMTIME StandardDate;
    internal int StandardBias;
    internal fixed char DaylightName[32];
    internal _SYSTEMTIME DaylightDate;
    internal int DaylightBias;
}
