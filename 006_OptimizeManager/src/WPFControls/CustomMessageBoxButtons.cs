/*
 * Lists the button sets a custom message box can show; numbering differs from
 * CustomMessageBoxResult.
 */
namespace WPFControls {
    public enum CustomMessageBoxButtons {
        OK,
        OKNotAsk,
        Cancel,
        Yes,
        YesType,
        YesAll,
        No,
        NoType,
        NoAll,
        OKCancel,
        OKCancelNotAsk,
        YesNo,
        YesNoCancel,
        All,
        AllNoTypes,
        YesNoNotAsk,
        RetryAbort
    }
}
