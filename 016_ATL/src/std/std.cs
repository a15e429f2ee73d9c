/*
 * Declares std types as structs without fields or methods. Eight of them nest an empty _Node
 * struct, named by qualification, such as std.ColorTypeMap._Node.
 */
namespace std {
    internal struct _Container_base0 {}
    internal struct _Nonscalar_ptr_iterator_tag {}
    internal struct acx {}
    internal struct acy {}
    internal struct acz {}
    internal struct ada {}
    internal struct OrderCategoryMap {}
    internal struct TimeInForceMap {}
    internal struct adf {}
    internal struct adg {}
    internal struct adh {}
    internal struct adi {}
    internal struct adk {}
    internal struct adl {}
    internal struct adm {
        /// <summary>
        /// Each nested _Node is its own type, so adm._Node and ads._Node cannot be used in place of
        /// one another.
        /// </summary>
        internal struct _Node {}
    }
    internal struct adn {}
    internal struct ado {}
    internal struct adq {}
    internal struct adr {}
    internal struct ads {
        internal struct _Node {}
    }
    internal struct adt {}
    internal struct adu {}
    internal struct adv {}
    internal struct adw {}
    internal struct ar {}
    internal struct ColorTypeLess {}
    internal struct dh {}
    internal struct dn {}
    /// <summary>
    /// exception, runtime_error and range_error are separate structs with no inheritance between
    /// them, since C# structs cannot derive from one another. None of them is a System.Exception,
    /// so none can be thrown.
    /// </summary>
    internal struct exception {}
    internal struct ib {}
    internal struct lc {}
    internal struct lm {}
    internal struct SymbolInfoAllocator {}
    internal struct IntAllocator {}
    internal struct lt {
        internal struct _Node {}
    }
    internal struct mx {}
    internal struct my {
        internal struct _Node {}
    }
    internal struct mz {}
    internal struct na {}
    internal struct ne {}
    internal struct nf {}
    internal struct ns {}
    internal struct CallbackList {}
    internal struct CallbackAllocator {}
    internal struct nz {}
    internal struct oa {}
    internal struct ob {
        internal struct _Node {}
    }
    internal struct oy {}
    internal struct NarrowStreambuf {}
    internal struct qb {}
    internal struct ColorTypeTree {}
    internal struct ColorTypeIterator {}
    internal struct ColorTypePair {}
    internal struct ColorTypeMap {
        internal struct _Node {}
    }
    internal struct qr {}
    internal struct ColorTypeNodeAllocator {}
    internal struct range_error {}
    internal struct runtime_error {}
    internal struct ux {}
    internal struct StringBuf {}
    internal struct wd {}
    internal struct wj {
        internal struct _Node {}
    }
    internal struct wo {
        internal struct _Node {}
    }
}
