// Opaque native types of the 001_ZendeDor Module1 files: used only as pointer
// targets (fields read at fixed byte offsets) or as empty tags, so they are empty.
namespace BugSlayerUtil {
    internal struct BugSlayerClient {}
    internal struct Builder {}
    internal struct CComAutoCriticalSection {}
    internal struct CComCriticalSection {}
    internal struct FakeBuilderManager {}
    internal struct NoLock {
        internal struct Guard {}
    }
    internal struct ProcessResult {}
    internal struct SaveLastError {}
    internal struct gq {}
    internal struct gv {}
    internal struct hh {}
    internal struct ip {}
    internal struct jg {}
    internal struct jh {}
    internal struct jn {}
}
