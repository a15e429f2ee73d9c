/*
 * Restates Active and color so they take IColoredElement's leading slots, then adds a marker, a
 * Highlighted flag and a colored line extension. The marker and the extension are getters only and
 * return interface pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("F7FB28B5-D4A1-48B5-9A61-83AC3C445D97")]
    public interface IMidpointSettings : IPriceTool, IColoredElement, IElement
    {
        bool Active { get; [param: In] set; }

        int color { get; [param: In] set; }

        IMarkerElement Marker
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        bool Highlighted { get; [param: In] set; }

        IColoredLineElement Extension
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
