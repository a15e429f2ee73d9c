namespace WPFControls {
    /// <summary>
    /// None is value 0, the default for an unset field.
    /// </summary>
    public enum CustomMessageBoxCustomViewPosition {
        None,
        Top,
        TopInScroll,
        BottomInScroll,
        Bottom
    }
}
