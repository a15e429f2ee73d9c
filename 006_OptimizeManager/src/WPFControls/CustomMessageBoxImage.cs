/*
 * Lists icon choices for a custom message box; None is 0.
 */
namespace WPFControls {
    public enum CustomMessageBoxImage {
        None,
        Information,
        Warning,
        Error,
        Question
    }
}
