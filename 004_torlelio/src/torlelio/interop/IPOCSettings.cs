/*
 * Has the same members in the same order as IMidpointSettings but its own GUID. Casting a COM
 * object to either type queries for that type's GUID: Active, color, a marker getter, Highlighted
 * and a line extension getter.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("EBB15C6F-986C-4989-AA92-48327BD476B4")]
    public interface IPOCSettings : IPriceTool, IColoredElement, IElement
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
