namespace ZendeDor
{
    /// <summary>
    /// The platform's symbol storage: its data feeds, and the symbols of a feed that match a name,
    /// a category and an exchange.
    /// </summary>
    public interface ISymbolsStorage
    {
        string[] GetDataFeeds();
        MTPA_MCSymbolInfo2[] GetSymbols(string DataFeed, string Name, ESymbolCategory Category, string Exchange);
    }

    /// <summary>
    /// The platform's symbol category, an int in its storage. No file names a member.
    /// </summary>
    public enum ESymbolCategory
    {
    }
}
