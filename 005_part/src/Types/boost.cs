/*
 * Declares empty structs across boost and its _bi, detail and noncopyable_ sub-namespaces; the
 * namespaces keep full names distinct, and bad_weak_ptr is a struct, not an Exception, so it
 * cannot be thrown.
 */
namespace boost {
    internal struct bad_weak_ptr {}

    internal struct gl {}

    internal struct io {}

    internal struct ip {}

    internal struct iq {}

    internal struct ir {}

    internal struct it {}

    internal struct iu {}

    internal struct iv {}

    internal struct iw {}

    internal struct ix {}
}

namespace boost._bi {
    internal struct gm {}

    internal struct gn {}

    internal struct go {}

    internal struct gp {}

    internal struct gq {}

    internal struct gr {}

    internal struct list0 {}
}

namespace boost.detail {
    internal struct shared_count {}

    internal struct sp_any_pointer {}
}

namespace boost.noncopyable_ {
    internal struct noncopyable {}
}
