/*
 * Restates Active and color first, then adds a size, a calculation method enum, and a getter for
 * nested box settings returned as an interface pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("4BF5156D-A3AD-4270-BE4B-903EFC977461")]
    public interface IValueAreaSettings : IColoredElement, IElement
    {
        bool Active { get; [param: In] set; }

        int color { get; [param: In] set; }

        Int32 size { get; [param: In] set; }

        ECalculationMethod CalculationMethod { get; [param: In] set; }

        CValueAreaBoxSettings BoxSettings
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

}
