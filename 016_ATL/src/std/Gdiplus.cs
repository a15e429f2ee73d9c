/*
 * Declares empty GDI+ structs and the Status enum that the flat GDI+ imports return.
 */
namespace Gdiplus {
    internal struct Color {}
    internal struct GpImage {}
    internal struct Graphics {}
    internal struct GraphicsPath {}
    internal struct Image {}
    internal struct Pen {}

    /// <summary>
    /// Only success is named, so a result equal to Status.Ok means success and any other value
    /// means failure.
    /// </summary>
    internal enum Status {
        Ok = 0,
    }
}
