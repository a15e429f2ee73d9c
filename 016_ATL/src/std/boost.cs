/*
 * Declares empty structs in boost and two of its nested namespaces, each named by its full
 * qualification.
 */
namespace boost.detail {
    internal struct CountedScaleHelper {}
}

namespace boost.foreach_detail_ {
    internal struct auto_any_base {}
}

namespace boost {
    internal struct uv {}
}
