// Opaque native types of the 001_ZendeDor Module1 files: used only as pointer
// targets (fields read at fixed byte offsets) or as empty tags, so they are empty.
namespace boost.detail {
    internal struct cr {}
    internal struct sp_counted_base {}
    internal struct sp_nothrow_tag {}
    internal struct va {}
    internal struct weak_count {}
}
