using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    /// <summary>
    /// Shared by both Open and Close settings; Overridden takes the place of the Extension member
    /// found in related tools.
    /// </summary>
    [ComImport]
    [Guid("D6A230CC-BD10-4C15-BD00-DA0FBFB81EF5")]
    [TypeIdentifier]
    public interface IOpenCloseSettings : IPriceTool, IColoredElement, IElement
    {
        bool Active { get; [In] set; }

        int color { get; [In] set; }

        IMarkerElement Marker
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        bool Highlighted { get; [In] set; }

        bool Overridden { get; [In] set; }
    }
}
