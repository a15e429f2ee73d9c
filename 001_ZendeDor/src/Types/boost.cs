// Opaque native types of the 001_ZendeDor Module1 files: used only as pointer
// targets (fields read at fixed byte offsets) or as empty tags, so they are empty.
namespace boost {
    internal struct ade {}
    internal struct bz {}
    internal struct cq {}
    internal struct cx {}
    internal struct escaped_list_error {}
    internal struct exception {}
    internal struct ml {}
    internal struct qk {}
    internal struct ql {}
    internal struct rk {}
    internal struct rl {}
    internal struct td {}
    internal struct tf {}
    internal struct tj {}
    internal struct to {}
    internal struct tt {}
}
