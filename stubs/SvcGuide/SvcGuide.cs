// Stand-in for the vendor library SvcGuide (not served by any registry): 018_MCTP imports its
// namespace but uses nothing of it, so it holds only a marker for the namespace to exist.
namespace SvcGuide
{
    internal static class NamespaceMarker
    {
    }
}
