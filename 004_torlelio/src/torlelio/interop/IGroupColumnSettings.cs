/*
 * Reads and writes three column-grouping options: two flags and a marker color held as a 32-bit
 * integer. Member order fixes the slot numbers.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("32A1A069-1B5A-4E17-9D17-81D89D503393")]
    public interface IGroupColumnSettings
    {
        bool GroupBlocksByColumns { get; [param: In] set; }

        bool ShowColumnOpenMarker { get; [param: In] set; }

        Int32 ColumnOpenMarkerColor { get; [param: In] set; }
    }
}
