/*
 * Restates Active and color from IColoredElement, then adds a width and an orientation. It also
 * has getters for sub-elements: a border, a POC element, a text-info element and two value-area
 * elements that also carry a Value.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("E379757C-1391-409E-9A5C-4A09EDD0D849")]
    public interface IVolumeProfileSettings : IColoredElement, IElement
    {
        bool Active { get; [param: In] set; }

        int color { get; [param: In] set; }

        IColoredElement Border
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        Int32 Width { get; [param: In] set; }

        EVolumeProfileOrientation Orientation { get; [param: In] set; }

        IColoredValueElement ValueArea
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        IColoredElement POC
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// ValueArea2 shares ValueArea's type but comes after POC rather than next to ValueArea,
        /// which fixes its slot.
        /// </summary>
        IColoredValueElement ValueArea2
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        IColoredElement TextInfo
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
