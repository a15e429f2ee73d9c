/*
 * Adds a width and an int color to a line element. Active is restated first because COM interop
 * lays out only this interface's own declarations.
 */
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("F7838A71-2E6B-449A-9EF3-912C12C30F03")]
    public interface IColoredLineElement : ILineElement, IElement
    {
        bool Active { get; [param: In] set; }

        int Width { get; [param: In] set; }

        int color { get; [param: In] set; }
    }
}
