/*
 * Gathers market profile display options, namely a style, a font name and size, a block size, a
 * start point, colors and flags, together with getters for nested settings objects. Each nested
 * object comes back as a COM interface pointer wrapped in its declared managed type. Because none
 * of them has a setter, they are changed through their own members rather than assigned.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("CA463343-4D28-4019-8F20-50405613EAC9")]
    public interface IMarketProfileSettings
    {
        EMarketProfileStyle style { get; [param: In] set; }

        CLettersSettings LettersSettings
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        IBlocksSettings BlocksSettings
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        IBarsSettings BarsSettings
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// FontName crosses as a BSTR in both directions.
        /// </summary>
        string FontName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        int FontSize { get; [param: In] set; }

        CForcePriceIncrementElement ForcePriceIncrement
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// MinFontSize and MaxFontSize have no setters.
        /// </summary>
        int MinFontSize { get; }

        int MaxFontSize { get; }

        EBlockSize BlockSize { get; [param: In] set; }

        int StartPoint { get; [param: In] set; }

        CCASSettings CAS
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        bool ShowEmptyLevels { get; [param: In] set; }

        int LastPriceMarkerColor { get; [param: In] set; }

        /// <summary>
        /// LastForcePI is the only 64-bit member of this interface.
        /// </summary>
        Int64 LastForcePI { get; [param: In] set; }
    }
}
