// Opaque native types of the 001_ZendeDor Module1 files: used only as pointer
// targets (fields read at fixed byte offsets) or as empty tags, so they are empty.
namespace boost._mfi {
    internal struct ph {}
    internal struct pn {}
    internal struct pq {}
    internal struct ps {}
    internal struct pu {}
    internal struct qm {}
    internal struct qt {}
    internal struct qy {}
}
