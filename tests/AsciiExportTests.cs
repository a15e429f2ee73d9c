/*
 * Exercises the native export helpers on raw stack buffers. The format blocks sit at offsets 108,
 * 208 and 308 of a 528-byte export, and flags, request ids and price-scale codes are checked
 * against those bytes.
 */
using System;
using Xunit;
using ascii_export_helper;

public unsafe class AsciiExportTests
{
    [Fact]
    public void TheExportsFormatBlocksFlagsRequestIdsAndPriceScalesMeet()
    {
        byte* export = stackalloc byte[528];
        CExport* e = (CExport*)export;
        // Codes 1, 2 and 4 map to the three blocks, while code 3 gives a null pointer.
        Assert.Equal(new[] { (IntPtr)(export + 108), (IntPtr)(export + 208), (IntPtr)(export + 308), IntPtr.Zero },
            new[] { (IntPtr)Module1.GetFormat(e, 1), (IntPtr)Module1.GetFormat(e, 2), (IntPtr)Module1.GetFormat(e, 4), (IntPtr)Module1.GetFormat(e, 3) });
        Module1.SetExportTickFormatFlag(e, true);
        Assert.True(Module1.GetTickFormatFlag(Module1.GetFormat(e, 1)));
        Assert.False(Module1.GetTickFormatFlag(Module1.GetFormat(e, 2)));
        Module1.SetAllFormatsSecondFlag(e, true);
        // The second flag is byte 97 of each block, and byte 96 of the first block stays 0.
        Assert.True(export[208 + 97] == 1 && export[308 + 97] == 1 && export[108 + 96] == 0);
        // Request ids count up from 1.
        Assert.Equal((1, 2), (Module1.NextRequestId(e), Module1.NextRequestId(e)));

        byte* symbol = stackalloc byte[40];
        int Scale(char code) { Module1.SetPriceScale((SymbolInfo*)symbol, code); return Module1.GetSymbolPriceScale((SymbolInfo*)symbol); }
        // One buffer is reused, so each code overwrites the last. 'I' and 'i' both give 1, and
        // '\\' and 'A' both give 8.
        Assert.Equal(new[] { 1, 1, 2, 5, 7, 8, 8 }, new[] { Scale('I'), Scale('i'), Scale('m'), Scale('P'), Scale('['), Scale('\\'), Scale('A') });
    }
}
