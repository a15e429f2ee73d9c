// Named by a using directive of the 001_ZendeDor Module1 files; no type of it is used.
namespace Db {
}
