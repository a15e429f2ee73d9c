/*
 * Checks four history request kinds through the IBC_HistoryRequest interface: each starts with
 * trans id -1 and then reports the id it is given. Each also reports its symbol, where the nearby
 * minute request puts an @ before the stored one, and both minute kinds set FormT.
 */
using belrato;
using ddfplus.Historical.Client;
using Xunit;

public class HistoryRequestTests
{
    [Fact]
    public void EachRequestKindReportsItsTransIdAndSymbol()
    {
        var minute = new CBC_HistoryMinuteRequest { Symbol = "ES" };
        var nearby = new CBC_HistoryNearbyMinuteRequest { Symbol = "ES" };
        var requests = new (IBC_HistoryRequest Request, string Reported)[]
        {
            (new CBC_HistoryEODRequest(EODData.Daily) { Symbol = "ZC" }, "ZC"),
            (minute, "ES"),
            (nearby, "@ES"),
            (new CBC_HistoryTickRequest { Symbol = "CL" }, "CL"),
        };
        long id = 40;
        foreach (var (request, reported) in requests)
        {
            Assert.Equal(-1, request.GetTransID());
            request.SetTransID(++id);
            Assert.Equal(id, request.GetTransID());
            Assert.Equal(reported, request.GetReqSymb());
        }
        Assert.True(minute.FormT);
        Assert.True(nearby.FormT);
    }
}
