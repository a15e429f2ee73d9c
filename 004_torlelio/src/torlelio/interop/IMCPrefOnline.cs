/*
 * Holds two read-write integers and one read-only integer, HideShowOnStartupCheck, which has only
 * a getter slot.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("F33DEBD0-68C8-4AA6-B7B2-B2E11B629109")]
    public interface IMCPrefOnline
    {
        int Mode { get; [param: In] set; }
        int ShowDialog { get; [param: In] set; }
        int HideShowOnStartupCheck { get; }
    }
}
