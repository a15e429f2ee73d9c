/*
 * Declares two empty structs, ItsField and ItsTable, neither holding any data.
 */
namespace ITS_tsudfcom {
    internal struct ItsField {}

    internal struct ItsTable {}
}
