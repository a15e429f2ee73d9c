namespace IxteTo.DataFeeds
{
    /// <summary>
    /// Category of a requested symbol, carried by RealTimeRequest.
    /// </summary>
    public enum SymbolCategory
    {
    }

    /// <summary>
    /// What a request asks for. Real-time requests keep the default value; history requests carry
    /// History.
    /// </summary>
    public enum Field
    {
        History = 1,
    }

    /// <summary>
    /// Resolution of a history request: 1, 2 and 4 are tick, minute and day, as in the export's
    /// format blocks.
    /// </summary>
    public enum Resolution
    {
        Tick = 1,
        Minute = 2,
        Day = 4,
    }
}
