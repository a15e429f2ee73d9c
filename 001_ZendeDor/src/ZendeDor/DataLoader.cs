using System;

namespace ZendeDor
{
    /// <summary>
    /// Loads an instrument's data: BeginLoadData starts a request and hands its result to the
    /// callback; EndLoadData ends it.
    /// </summary>
    public interface IDataLoader
    {
        IDataLoaderResult BeginLoadData(InstrumentDataRequest Request, LoadDataCallback Sink, object State);
        void EndLoadData(IDataLoaderResult Result);
    }

    public delegate void LoadDataCallback(IDataLoaderResult Result);

    /// <summary>
    /// One request's result, as CResultObject holds it.
    /// </summary>
    public interface IDataLoaderResult
    {
        bool IsCompleted { get; }
        object State { get; }
        Bar[] Data { get; }
        BarPriceLevels[] Data2 { get; }
        TPOProfile[] TPOData { get; }
        InstrumentDataRequest Request { get; }
        Bar? RTData { get; set; }
        BarPriceLevels? RTData2 { get; set; }
        TPOProfile? RTTPOData { get; set; }
        StatusLineData? SLData { get; set; }
        DataLoadedEvent Event { get; }
    }

    /// <summary>
    /// What to load: one symbol of a data feed, from one date to another.
    /// </summary>
    public class InstrumentDataRequest
    {
        public string DataFeed { get; set; }
        public string Symbol { get; set; }
        public string Exchange { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }

    public struct Bar
    {
        public DateTime Time;
        public double Open;
        public double High;
        public double Low;
        public double Close;
        public double Volume;
    }

    public struct BarPriceLevels
    {
    }

    public struct TPOProfile
    {
    }

    /// <summary>
    /// The status line of a symbol: each value is present only when the feed sent it.
    /// </summary>
    public struct StatusLineData
    {
        public double? Ask;
        public double? Bid;
        public double? High;
        public double? Low;
        public DateTime? Date;
    }

    public enum DataLoadedEvent
    {
        None,
        DataLoaded,
        StatusLine,
    }
}
