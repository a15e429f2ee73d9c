/*
 * Declares the WTL types as empty structs with no fields or methods, so they serve only as names.
 */
namespace WTL {
    internal struct DeviceContext {}
    internal struct CButtonEx {}
    internal struct CRect {}
    internal struct CStaticDataInitCriticalSectionLock {}
    internal struct ox {}
    internal struct PenView {}
    internal struct pi {}
    internal struct MemoryDc {}
    internal struct pn {}
    internal struct vs {}
    internal struct vt {}
    internal struct vy {}
}
