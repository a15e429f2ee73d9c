/*
 * Declares empty structs in the std namespace; none has a field, so none carries data, and only
 * WideFileBuffer, jz and km have anything inside them, each a nested type. Names that suggest
 * containers, allocators or locales hold nothing here, so code using them gets only a distinct
 * type, never storage or behaviour.
 */
namespace std {

    internal struct _Container_base12 {}

    internal struct _Container_proxy {}

    internal struct _Scalar_ptr_iterator_tag {}

    internal struct bh {}

    internal struct codecvt_base {}

    internal struct ex {}


    internal struct fc {}

    internal struct fd {}

    internal struct ff {}

    internal struct fx {}

    internal struct ga {}

    internal struct gb {}

    internal struct gc {}

    internal struct gd {}

    internal struct gi {}

    internal struct gj {}

    internal struct gk {}

    internal struct gs {}

    internal struct gx {}

    internal struct gz {}

    internal struct ha {}

    /// <summary>
    /// The nested enum names a single value, _Openfl = 1; any other integer cast to _Initfl,
    /// including the default 0, has no name, so a switch over it needs a default branch.
    /// </summary>
    internal struct WideFileBuffer {
        // Why a file buffer holds its FILE: only _Openfl (opened by the buffer itself) is used.
        internal enum _Initfl { _Openfl = 1 }
    }

    internal struct hf {}

    internal struct hg {}

    internal struct hh {}

    internal struct hi {}

    internal struct hj {}

    internal struct SymbolInfoVector {}


    internal struct ho {}

    internal struct iy {}

    internal struct ja {}

    internal struct jb {}

    internal struct jd {}

    internal struct jh {}

    internal struct jj {}

    internal struct jk {}

    internal struct jl {}

    internal struct jo {}

    internal struct jr {}

    internal struct js {}

    internal struct jt {}

    internal struct ju {}

    internal struct jv {}

    internal struct jy {}

    /// <summary>
    /// The nested _Node is referenced as std.jz._Node and is a different type from std.km._Node, so
    /// the two cannot be assigned to each other.
    /// </summary>
    internal struct jz {
        internal struct _Node {}
    }

    internal struct kb {}

    internal struct kc {}

    internal struct kf {}

    internal struct ki {}

    internal struct kj {}

    internal struct kk {}

    internal struct kl {}

    /// <summary>
    /// Same shape as jz: an empty outer struct whose only content is its own empty _Node.
    /// </summary>
    internal struct km {
        internal struct _Node {}
    }

    internal struct kn {}

    internal struct ko {}

    internal struct locale {}

    internal struct vx {}

    internal struct ExportFieldVector {}

    internal struct ExportFieldAllocator {}

    internal struct wb {}

    internal struct wc {}
}
