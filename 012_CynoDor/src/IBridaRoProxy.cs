/*
 * Imports a COM interface under UUID_IBridaRoServerHost, with Advise and Unadvise at dispatch IDs
 * 1 and 2.
 */
using System;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using IxteTo.GuidsDefinitions;

[ComImport, Guid(GUIDS.UUID_IBridaRoServerHost)]
public interface IBridaRoProxy
{
    [DispId(1)]
    long Advise();
    [DispId(2)]
    long Unadvise();
}
