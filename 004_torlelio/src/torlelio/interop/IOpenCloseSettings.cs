/*
 * Restates Active and color first, then adds a marker that has only a getter, plus Highlighted and
 * Overridden flags. ITPOAdvancedSettings returns this type from both Open and Close.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("D6A230CC-BD10-4C15-BD00-DA0FBFB81EF5")]
    public interface IOpenCloseSettings : IPriceTool, IColoredElement, IElement
    {
        bool Active { get; [param: In] set; }

        int color { get; [param: In] set; }

        IMarkerElement Marker
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        bool Highlighted { get; [param: In] set; }

        bool Overridden { get; [param: In] set; }
    }
}
