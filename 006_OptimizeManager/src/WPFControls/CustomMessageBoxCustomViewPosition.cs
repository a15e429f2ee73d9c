namespace WPFControls {
    /// <summary>
    /// None is value 0, the default for an unset field.
    /// None means no custom view is shown. The two InScroll values place the view inside the
    /// scrolled message area instead of outside it.
    /// </summary>
    public enum CustomMessageBoxCustomViewPosition {
        None,
        Top,
        TopInScroll,
        BottomInScroll,
        Bottom
    }
}
