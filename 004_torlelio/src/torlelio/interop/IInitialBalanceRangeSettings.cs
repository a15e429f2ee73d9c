/*
 * Extends a stick element with four extension settings objects. COM interop builds the vtable only
 * from this interface's own declarations, so Active, Width, color, size and Extension are restated
 * in IStickElement's order and must stay first, in that order.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("C4600DF0-E785-4519-8BF1-F72583077EC9")]
    public interface IInitialBalanceRangeSettings : IStickElement, 
        IColoredLineElement, ILineElement, IElement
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

        /// <summary>
        /// The four extension getters take consecutive slots after Extension, and each returns an
        /// interface pointer without a setter.
        /// </summary>
        IIBRExtensionSettings IBRExtension1
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        IIBRExtensionSettings IBRExtension2
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        IIBRExtensionSettings IBRExtension3
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        IIBRExtensionSettings IBRExtension4
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
