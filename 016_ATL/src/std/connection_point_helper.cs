/*
 * Declares a single struct with no members in connection_point_helper.
 */
namespace connection_point_helper {
    internal struct cn {}
}
