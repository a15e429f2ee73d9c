/*
 * Declares an empty utils class with no members.
 */
namespace utils
{
    class Utils
    {
    }
}
