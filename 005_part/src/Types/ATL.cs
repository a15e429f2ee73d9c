/*
 * Declares nineteen empty structs with no fields or methods, so none carries data; an empty struct
 * still takes one byte, so none is zero-sized in a field or array.
 */
namespace ATL {

    internal struct CEvent {}

    internal struct CMutex {}

    internal struct CSemaphore {}

    internal struct CStringT {}

    internal struct ge {}

    internal struct gf {}

    internal struct gg {}

    internal struct CSimpleStringT {}

    internal struct hk {}

    internal struct hl {}

    internal struct hp {}

    internal struct hq {}

    internal struct hs {}

    internal struct pc {}

    internal struct wr {}

    internal struct ws {}

    internal struct wu {}

    internal struct wv {}

    internal struct ww {}
}
