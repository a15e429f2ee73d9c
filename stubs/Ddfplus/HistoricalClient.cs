// Stand-in for the ddfplus historical client library (ddfplus.Historical.Client), which no
// registry here serves. It holds only what 003_belrato's CBC_History*Request classes use: the
// four request kinds with their Symbol, the minute requests' FormT flag and the end-of-day
// request's EODData kind. Sending requests to the history server is not rebuilt.
namespace ddfplus.Historical.Client
{
    /// <summary>The kind of end-of-day bars an EODRequest asks for.</summary>
    public enum EODData
    {
        Daily,
    }

    /// <summary>What every history request carries: the symbol it is made for.</summary>
    public abstract class Request
    {
        public string Symbol { get; set; }
    }

    public class EODRequest : Request
    {
        public EODRequest(EODData data)
        {
        }
    }

    public class MinuteRequest : Request
    {
        public bool FormT { get; set; }
    }

    public class NearbyMinuteRequest : Request
    {
        public bool FormT { get; set; }
    }

    public class TickRequest : Request
    {
    }
}
