/*
 * Declares WTLControls structs and the eColorType enum, which has no named values, and below them
 * the NumberEditors types.
 */
namespace WTLControls {
    internal struct CActualCalendar {}
    internal struct CButtonSTForBuyAction {}
    internal struct CButtonSTForSellAction {}
    internal struct CButtonSTRendererEx {}
    internal struct CGTDCalendar {}
    internal enum eColorType {}
}

namespace WTLControls.NumberEditors {
    internal struct CNaturalNumbersEditorCtrl {}
    internal struct CNumberEditCtrl {}
    internal struct CQuantityCalc {}
    /// <summary>
    /// eFormats is nested in INumberEditorHost, written as INumberEditorHost.eFormats, and has no
    /// named values.
    /// </summary>
    internal struct INumberEditorHost {
        internal enum eFormats {}
    }
}
