/*
 * Declares one empty struct with no members, usable only as a type name.
 */
namespace ITS_qmStorage {
    internal struct IqmStorage {}
}
