// Opaque native types of the 001_ZendeDor Module1 files: used only as pointer
// targets (fields read at fixed byte offsets) or as empty tags, so they are empty.
namespace ZendeDor.PLDataLoader.o {
    internal struct cl {}
    internal struct cm {}
    internal struct cn {}
    internal struct co {}

    /// <summary>The bar filter that CountBarsMatching hands to count_if: a date range, both ends inclusive.</summary>
    internal struct data_filter
    {
        internal tsDateTime.SDateTime from;
        internal tsDateTime.SDateTime to;
    }
}
