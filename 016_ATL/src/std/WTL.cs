namespace WTL {
    internal struct DeviceContext {}
    internal struct CButtonEx {}
    internal struct CRect {}
    internal struct CStaticDataInitCriticalSectionLock {}
    internal struct ox {}
    internal struct ph {}
    internal struct pi {}
    internal struct MemoryDc {}
    internal struct pk {}
    internal struct pn {}
    internal struct vs {}
    internal struct vt {}
    internal struct vy {}
}
