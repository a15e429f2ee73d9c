/*
 * Checks Module1's decoding of tick and bar status words, its date range test, bar construction
 * from a nano time, and its data feed filter. Dates are SDateTime structures built in place
 * through pointers, which is why the class is unsafe.
 */
using System;
using ZendeDor;
using Xunit;

public unsafe class TickDecodingTests
{
    static bool InRange(DateTime date, DateTime from, DateTime to)
    {
        tsDateTime.SDateTime dt, first, last;
        Module1.ConstructSDateTime(&dt, date);
        Module1.ConstructSDateTime(&first, from);
        Module1.ConstructSDateTime(&last, to);
        return Module1.IsDateTimeInRange(&dt, &first, &last);
    }

    [Fact]
    public void StatusDateBarAndFeedAreDecoded()
    {
        // One status word answers all three decoders: side Bid, extended side AtBid and bar state
        // Close.
        Assert.Equal(ETickTradedSide.Bid, Module1.GetTickTradedSide(0x21001));
        Assert.Equal(ETickTradedSideEx.AtBid, Module1.GetTickTradedSideEx(0x21001));
        Assert.Equal(EBarState.Close, Module1.GetBarState(0x21001));
        Assert.True(InRange(new DateTime(2024, 3, 1, 10, 0, 0), new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)));

        byte* bar = stackalloc byte[96];
        long nano;
        double oleDate = new DateTime(2024, 3, 1, 10, 30, 15).ToOADate();
        Module1.ConstructBar((ITS_DataSeriesBuffer.SBar*)bar);
        Module1.ConstructNanoDT((ts.SNanoDT*)&nano, &oleDate);
        // Writes the converted time into the start of the bar, whose first eight bytes then read
        // back as DateTime ticks equal to the original time.
        Module1.ConvertNanoDTToSDateTime((ts.SNanoDT*)&nano, (tsDateTime.SDateTime*)bar);
        Assert.Equal(new DateTime(2024, 3, 1, 10, 30, 15), new DateTime(*(long*)bar));
        Assert.Equal((0d, 0d, 256), (((double*)bar)[1], ((double*)bar)[4], *(int*)(bar + 80)));

        Assert.True(Module1.PassesDataFeedFilter(new InstrumentDataRequest { DataFeed = "IQFeed" }));
    }

    /// <summary>
    /// With 0x30000 the answer is Ask, though 0x20000 alone gives Bid.
    /// </summary>
    [Theory]
    [InlineData(0x30000u, ETickTradedSide.Ask)]
    [InlineData(0x20000u, ETickTradedSide.Bid)]
    [InlineData(0x0FFFFu, ETickTradedSide.Unknown)]
    public void AskBitWinsOverBidBit(uint status, ETickTradedSide side)
    {
        Assert.Equal(side, Module1.GetTickTradedSide(status));
    }

    /// <summary>
    /// Each row clears the lowest of the top five bits still set in the one before, and the side
    /// changes with it; 0x307FF, with none of them set, gives Unknown.
    /// </summary>
    [Theory]
    [InlineData(0xF800u, ETickTradedSideEx.AtAsk)]
    [InlineData(0xF000u, ETickTradedSideEx.AtBid)]
    [InlineData(0xE000u, ETickTradedSideEx.Between)]
    [InlineData(0xC000u, ETickTradedSideEx.AboveAsk)]
    [InlineData(0x8000u, ETickTradedSideEx.BelowBid)]
    [InlineData(0x307FFu, ETickTradedSideEx.Unknown)]
    public void FirstExtendedSideBitWins(uint status, ETickTradedSideEx side)
    {
        Assert.Equal(side, Module1.GetTickTradedSideEx(status));
    }

    /// <summary>
    /// 9 holds the bit that 1 sets plus one more and gives Open; 0xFFFFFFF6 clears both bits and
    /// gives Inside.
    /// </summary>
    [Theory]
    [InlineData(9u, EBarState.Open)]
    [InlineData(1u, EBarState.Close)]
    [InlineData(0xFFFFFFF6u, EBarState.Inside)]
    public void OpenBitWinsOverCloseBit(uint status, EBarState state)
    {
        Assert.Equal(state, Module1.GetBarState(status));
    }

    [Fact]
    public void RangeHoldsBothEndsAndNothingWhenReversed()
    {
        DateTime from = new DateTime(2024, 1, 1), to = new DateTime(2024, 1, 31);
        Assert.True(InRange(from, from, to));
        Assert.True(InRange(to, from, to));
        Assert.False(InRange(from.AddTicks(-1), from, to));
        Assert.False(InRange(to.AddTicks(1), from, to));
        Assert.False(InRange(new DateTime(2024, 1, 15), to, from));
    }

    /// <summary>
    /// Names are compared with case: Quik is refused but quik passes, and a null feed passes too.
    /// </summary>
    [Theory]
    [InlineData("Free Quotes", false)]
    [InlineData("ASCII Mapping", false)]
    [InlineData("Quik", false)]
    [InlineData("quik", true)]
    [InlineData(null, true)]
    public void FeedFilterRefusesItsThreeFeeds(string feed, bool passes)
    {
        Assert.Equal(passes, Module1.PassesDataFeedFilter(new InstrumentDataRequest { DataFeed = feed }));
    }
}
