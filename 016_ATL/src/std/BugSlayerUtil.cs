/*
 * Declares Formatter in BugSlayerUtil as a struct without fields or methods.
 */
namespace BugSlayerUtil {
    internal struct Formatter {}
}
