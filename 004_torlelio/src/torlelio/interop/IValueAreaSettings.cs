using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    /// <summary>
    /// CalculationMethod selects how the value area is computed; size is an integer parameter for
    /// that calculation.
    /// </summary>
    [ComImport]
    [Guid("4BF5156D-A3AD-4270-BE4B-903EFC977461")]
    [TypeIdentifier]
    public interface IValueAreaSettings : IColoredElement, IElement
    {
        bool Active { get; [In] set; }

        int color { get; [In] set; }

        Int32 size { get; [In] set; }

        ECalculationMethod CalculationMethod { get; [In] set; }

        CValueAreaBoxSettings BoxSettings
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

}
