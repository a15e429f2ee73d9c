/*
 * Restates IColoredLineElement's Active, Width and color in that order, then adds a size and a
 * colored line extension that has only a getter. IInitialBalanceRangeSettings repeats these five
 * members as its own leading slots.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{

    [ComImport]
    [Guid("DA825B1D-5F30-4157-A3B0-050F60A3F2EE")]
    public interface IStickElement : IColoredLineElement, ILineElement, IElement
    {
        bool Active { get; [param: In] set; }

        Int32 Width { get; [param: In] set; }

        int color { get; [param: In] set; }

        Int32 size { get; [param: In] set; }

        IColoredLineElement Extension
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
