// Opaque native types of the 001_ZendeDor Module1 files: used only as pointer
// targets (fields read at fixed byte offsets) or as empty tags, so they are empty.
namespace ATL {
    internal struct CAtlException {}
    internal struct CComAutoCriticalSection {}
    internal struct CComCriticalSection {}
    internal struct CComObjectRootBase {}
    internal struct gd {}
    internal struct lg {}
    internal struct sd {}
    internal struct sg {}
    internal struct sn {}
    internal struct so {}
    internal struct up {}
    internal struct yx {}
}
