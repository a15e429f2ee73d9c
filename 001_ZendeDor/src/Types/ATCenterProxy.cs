// Named by a using directive of the decompiled 001_ZendeDor Module1 files; no type of it is used.
namespace ATCenterProxy {
}
