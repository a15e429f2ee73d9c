using System.Runtime.InteropServices;

namespace tsDateTime
{
    /// <summary>
    /// The native date-time value: .NET ticks in its first 8 bytes, read and written through
    /// pointers by the native modules and by CResultObject's date getters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SDateTime
    {
    }
}
