// Opaque native types of the 001_ZendeDor Module1 files: used only as pointer
// targets (fields read at fixed byte offsets) or as empty tags, so they are empty.
namespace boost._bi {
    internal struct qs {}
    internal struct qu {}
    internal struct qv {}
    internal struct qw {}
    internal struct qx {}
    internal struct rg {}
    internal struct rh {}
    internal struct ri {}
    internal struct rj {}
    internal struct rp {}
    internal struct rq {}
    internal struct rr {}
    internal struct rs {}
    internal struct rt {}
    internal struct ru {}
    internal struct rv {}
    internal struct rw {}
    internal struct rx {}
    internal struct ry {}
    internal struct rz {}
    internal struct vb {}
    internal struct ve {}
    internal struct vf {}
}
