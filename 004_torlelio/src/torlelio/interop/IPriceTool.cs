using System.Runtime.InteropServices;

namespace torlelio.interop
{
    /// <summary>
    /// What the POC, midpoint, open and close tools share; their own interfaces repeat these
    /// members in the same slots and add theirs after them.
    /// </summary>
    [ComImport]
    [Guid("A42961BF-B09C-4B18-85D3-98957A07A914")]
    public interface IPriceTool : IColoredElement, IElement
    {
        bool Active { get; [param: In] set; }

        int color { get; [param: In] set; }

        IMarkerElement Marker
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        bool Highlighted { get; [param: In] set; }
    }
}
