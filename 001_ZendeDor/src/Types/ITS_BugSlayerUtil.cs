// Opaque native types of the 001_ZendeDor Module1 files: used only as pointer
// targets (fields read at fixed byte offsets) or as empty tags, so they are empty.
namespace ITS_BugSlayerUtil {
    internal struct IBugSlayer {}
}
