namespace WTL {
    internal struct aj {}
    internal struct CButtonEx {}
    internal struct CRect {}
    internal struct CStaticDataInitCriticalSectionLock {}
    internal struct ox {}
    internal struct ph {}
    internal struct pi {}
    internal struct pj {}
    internal struct pk {}
    internal struct pn {}
    internal struct vs {}
    internal struct vt {}
    internal struct vy {}
}
