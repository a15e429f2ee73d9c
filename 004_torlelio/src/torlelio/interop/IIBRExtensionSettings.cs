/*
 * Holds an activity flag and a size, and exposes an up and a down colored line element as
 * interface pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("CF875186-7484-4F57-A83C-A959F26349E8")]
    public interface IIBRExtensionSettings : IElement
    {
        bool Active { get; [param: In] set; }

        Int32 size { get; [param: In] set; }

        /// <summary>
        /// There is no setter, so callers change the returned object's own properties rather than
        /// replacing the object.
        /// </summary>
        IColoredLineElement UpExtension
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        IColoredLineElement DownExtension
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
