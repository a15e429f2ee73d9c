using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("F33DEBD0-68C8-4AA6-B7B2-B2E11B629109")]
    [TypeIdentifier]
    public interface IMCPrefOnline
    {
        /// <summary>
        /// Mode and ShowDialog are integer codes; HideShowOnStartupCheck is read-only.
        /// </summary>
        int Mode { get; [In] set; }
        int ShowDialog { get; [In] set; }
        int HideShowOnStartupCheck { get; }
    }
}
