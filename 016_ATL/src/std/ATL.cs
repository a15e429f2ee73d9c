/*
 * Declares the ATL types as structs with no fields or methods. Other code can name them, for
 * example as pointer targets, but they carry no data of their own. CComTypeInfoHolder and
 * MenuHandleArray each hold one nested struct, which is empty as well.
 */
namespace ATL {
    internal struct _ATL_MSG {}
    internal struct CAtlModule {}
    internal struct CComAutoDeleteCriticalSection {}
    internal struct CComBSTR {}
    internal struct CComDynamicUnkArray {}
    internal struct CComSafeDeleteCriticalSection {}
    internal struct CComTypeInfoHolder {
        internal struct stringdispid {}
    }
    internal struct CComVariant {}
    internal struct cm {}
    internal struct co {}
    internal struct UnknownEnumerator {}
    internal struct cr {}
    internal struct CRegistryVirtualMachine {}
    internal struct CRegKey {}
    internal struct CStringData {}
    internal struct ct {}
    internal struct cu {}
    internal struct cv {}
    internal struct cw {}
    internal struct CWindow {}
    internal struct de {}
    internal struct df {}
    internal struct ConnectionEnumerator {}
    internal struct hx {}
    internal struct CharTempBuffer {}
    internal struct ik {}
    internal struct ByteTempBuffer {}
    internal struct og {}
    internal struct om {}
    internal struct pa {}
    internal struct pb {}
    internal struct pd {}
    internal struct MenuHandleArray {
        /// <summary>
        /// Wrapper is referred to as MenuHandleArray.Wrapper. Because it is a nested type and not a
        /// field, it adds nothing to the outer struct.
        /// </summary>
        internal struct Wrapper {}
    }
    internal struct qk {}
    internal struct RGSBinary {}
    internal struct RGSDWORD {}
    internal struct uw {}
    internal struct uz {}
}
