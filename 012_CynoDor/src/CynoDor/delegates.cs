/*
 * Declares callback signatures: parameterless action, and search_symbols taking a pattern string.
 */
namespace CynoDor
{
    public delegate void action();
    public delegate void search_symbols(string pattern);
}
