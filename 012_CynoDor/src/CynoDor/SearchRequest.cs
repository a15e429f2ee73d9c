/*
 * Wraps one symbol-search pattern, stored unchanged in a public field.
 */
namespace CynoDor
{
    public class SearchRequest
    {
        public string m_pattern;

        public SearchRequest(string pattern)
        {
            m_pattern = pattern;
        }
    }
}
