using System;
using System.Runtime.InteropServices;

// The interop types here are plain types rather than embedded (TypeIdentifier) copies, so that
// managed callers such as the example and the tests can implement them.
namespace torlelio.interop
{
    public enum EMarketPosSyncDlgShowMode
    {
        /// <summary>
        /// Values are fixed to the native enumeration. Zero is the default, so an uninitialized
        /// value means the dialog is shown.
        /// </summary>
        eMPSDSM_ShowDlg = 0,
        eMPSDSM_DontShowDlg_UseFlat = 1,
        eMPSDSM_DontShowDlg_UseChartMP = 2,
        eMPSDSM_ShowDlgAlways = 3,
        eMPSDSM_DontShowDlg_GetBrokerMP = 4
    }
    /// <summary>
    /// Declared as IUnknown-based, so the methods are called through the vtable in declaration
    /// order. Reordering or adding members before the existing ones breaks calls.
    /// </summary>
    [ComImport, Guid("8DAC16C4-B54A-4CC2-923A-218CDEC52A9C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAutoTradingProperty
    {
        void IsPluginHaveSettings();
    }
    public enum EMarkerAlignment
    {
        /// <summary>
        /// Numbering starts at 1, so a default zero value is not a valid member. The same holds for
        /// the other one-based enums below.
        /// </summary>
        byPrice = 1,
        byBlock
    }
    public enum EMarkerType
    {
        Arrow = 1,
        Chevron
    }
    /// <summary>
    /// No InterfaceType is given, so COM interop treats this as dual. Member order must match the
    /// native vtable.
    /// </summary>
    [ComImport, Guid("8D281195-1DC0-40A9-A820-0E80270F37ED")]
    public interface IBarsSettings
    {
        int Width { get; [param: In] set; }
        /// <summary>
        /// This is an int rather than a bool or a color type, to match the native property. Its
        /// meaning comes from the native side.
        /// </summary>
        int Background { get; [param: In] set; }

        /// <summary>
        /// This property is read-only. Border settings are changed through the returned
        /// IColoredElement object rather than by replacing the object.
        /// </summary>
        IColoredElement Border
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    /// <summary>
    /// Member order matters for the vtable. UseCAS and CASId must stay ahead of Background.
    /// </summary>
    [ComImport, Guid("1FF7C49D-A40D-492A-AB33-83F88570BD5F")]
    public interface IBlocksSettings
    {

        bool UseCAS { get; [param: In] set; }
        /// <summary>
        /// This string is marshaled as a BSTR in both directions.
        /// </summary>
        string CASId
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        int Background { get; [param: In] set; }

        IColoredElement Border
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    public enum ECalculationMethod
    {
        ByBlocks = 1,
        ByVolumes
    }
    public enum EMarketProfileStyle
    {
        Letters = 1,
        Blocks,
        Bars
    }
    public enum EVolumeProfileOrientation
    {
        Left = 1,
        Right
    }
    public enum EBlockSize
    {
        Month = 1,
        Week,
        Day,
        Intraday
    }
}
