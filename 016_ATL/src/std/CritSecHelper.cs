/*
 * Declares a single empty struct, dk, in the CritSecHelper namespace.
 */
namespace CritSecHelper {
    internal struct dk {}
}
