/*
 * Declares three empty structs with no members, usable only as type names.
 */
namespace ts {
    internal struct CCriticalSection {}

    internal struct gh {}

    internal struct iz {}
}
