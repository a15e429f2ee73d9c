/*
 * Wraps single GDI handles for the Module1 helpers. The bitmap, pen, brush and FontHandle
 * destructors delete their handle with DeleteObject. The DcView and FontView destructors leave
 * theirs untouched.
 */
namespace WTL {
    internal unsafe struct DcView {
        internal HDC__* m_hDC;
    }
    internal unsafe struct BitmapHandle {
        internal HBITMAP__* m_hBitmap;
    }
    internal unsafe struct PenHandle {
        internal HPEN__* m_hPen;
    }
    internal unsafe struct BrushHandle {
        internal HBRUSH__* m_hBrush;
    }
    internal unsafe struct FontView {
        internal HFONT__* m_hFont;
    }
    internal unsafe struct FontHandle {
        internal HFONT__* m_hFont;
    }
    internal struct ButtonExImpl {}
    internal struct ButtonExImplRoot {}
}
