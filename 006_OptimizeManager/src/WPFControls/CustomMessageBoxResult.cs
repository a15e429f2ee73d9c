namespace WPFControls {
    /// <summary>
    /// None is value 0, the value present before any choice is made.
    /// </summary>
    public enum CustomMessageBoxResult {
        None,
        OK,
        OKNotAsk,
        Cancel,
        Yes,
        YesType,
        YesAll,
        YesNotAsk,
        No,
        NoType,
        NoAll,
        NoNotAsk,
        Retry,
        Abort
    }
}
