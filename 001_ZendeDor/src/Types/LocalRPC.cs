// Opaque native types of the 001_ZendeDor Module1 files: used only as pointer
// targets (fields read at fixed byte offsets) or as empty tags, so they are empty.
namespace LocalRPC {
    internal struct mm {}
    internal struct te {}
    internal struct tg {}
    internal struct th {
        internal struct ti {}
    }
    internal struct tk {}
    internal struct tl {
        internal struct tn {}
    }
    internal struct tp {}
    internal struct tq {
        internal struct tr {}
    }
    internal struct tu {}
    internal struct tv {
        internal struct tw {}
    }
    internal struct ud {}
    internal struct ue {
        internal struct uf {}
    }
    internal struct ug {}
    internal struct uh {
        internal struct ui {}
    }
    internal struct uj {}
    internal struct uk {
        internal struct ul {}
    }
    internal struct um {}
    internal struct un {}
}
