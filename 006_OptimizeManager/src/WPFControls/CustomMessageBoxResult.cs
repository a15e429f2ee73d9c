namespace WPFControls {
    /// <summary>
    /// None is value 0, the value present before any choice is made.
    /// Results do not match the button values one to one. For example, Yes is 3 as a button but 4
    /// as a result, so never cast one enum to the other.
    /// </summary>
    public enum CustomMessageBoxResult {
        None,
        OK,
        OKNotAsk,
        Cancel,
        Yes,
        YesType,
        YesAll,
        /// <summary>
        /// YesNotAsk and NoNotAsk are results with no button of the same name. The YesNoNotAsk
        /// button combination is the likely source of them.
        /// </summary>
        YesNotAsk,
        No,
        NoType,
        NoAll,
        NoNotAsk,
        Retry,
        Abort
    }
}
