/*
 * Adds an on/off flag and a color, held as an int, on top of IElement.
 */
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("889CB7B3-8166-42B4-9EB3-4B2F5D23FC64")]
    public interface IColoredElement : IElement
    {
        bool Active { get; [param: In] set; }

        int color { get; [param: In] set; }
    }
}
