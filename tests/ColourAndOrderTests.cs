/*
 * Checks the colour helpers, which pack hue, luminance and saturation into one uint and convert
 * back to RGB. It also covers the luminance and saturation adjuster built on them, the quantity
 * multiplier, the manual order setup, and one conversion of a day number and seconds into a tick
 * count. Colours are given with red in the low byte, so 0x000080FF is orange.
 */
using System;
using ForexBoard;
using Xunit;

public unsafe class ColourAndOrderTests
{
    /// <summary>
    /// Packed HLS keeps hue in the low byte, luminance in the second byte and saturation in the
    /// third. A third of the hue circle is 85 (0x55).
    /// </summary>
    static uint Hue(uint hls) => hls & 0xFF;
    static uint Luminance(uint hls) => hls >> 8 & 0xFF;
    static uint Saturation(uint hls) => hls >> 16 & 0xFF;

    [Fact]
    public void J15_ColourToHlsAndBackAdjustedAndAManualOrderWithItsTime()
    {
        uint orange = 0x000080FF;
        // Orange (R 255, G 128, B 0) packs to saturation 0xFF, luminance 0x7F and hue 0x15 = 21.
        // Converting back gives R 0xFE and G 0x7D, so the round trip loses a little.
        uint hls = Module1.RgbToHls(orange);
        Assert.Equal(0xFF7F15u, hls);
        Assert.Equal(0x00007DFEu, Module1.HlsToRgb(hls));
        // Raising luminance by 20 and lowering saturation by 50 gives R 0xCB, G 0x97, B 0x64. That
        // colour still has hue 21, so the adjustment keeps the hue.
        uint adjusted = Module1.AdjustLuminanceSaturation(orange, 20, -50);
        Assert.Equal(0x006497CBu, adjusted);
        Assert.Equal(21u, Hue(Module1.RgbToHls(adjusted)));

        COrderPlacer placer;
        // Five lots times Multiplier(2) = 100 gives a quantity of 500.
        Module1.SetManualOrderProps(&placer, 5 * QuantityCalculator.Multiplier(2), eFXOrderType.FXOT_MARKET);
        Assert.Equal(ITS_TradingPluginAPI.MTPA_OrdrActn.MTPA_PLACE_MARKET_ORD, placer.m_action);
        Assert.Equal(500, placer.m_quantity);

        long ticks;
        // Day 45366 plus 52200 seconds (14:30) must come out as the .NET ticks of 15 March 2024,
        // 14:30.
        FXTBackEnd.Module1.SDateTimeFromDateAndTime((tsDateTime.SDateTime*)&ticks, 45366, 14 * 3600 + 30 * 60);
        Assert.Equal(new DateTime(2024, 3, 15, 14, 30, 0).Ticks, ticks);
    }

    [Fact]
    public void GreyHasNoHueOrSaturationAndComesBackExactly()
    {
        foreach (uint grey in new uint[] { 0x000000, 0x808080, 0xFFFFFF })
        {
            uint hls = Module1.RgbToHls(grey);
            Assert.Equal(0u, Hue(hls));
            Assert.Equal(0u, Saturation(hls));
            // All three channels are equal, so the luminance is just the low byte and the
            // conversion back returns the grey unchanged.
            Assert.Equal(grey & 0xFF, Luminance(hls));
            Assert.Equal(grey, Module1.HlsToRgb(hls));
        }
    }

    [Fact]
    public void PureColoursSitAThirdOfTheHueCircleApartAtFullSaturation()
    {
        // Full-saturation primaries have luminance 0x7F and hues 0, 85 and 170. Converting back
        // yields 0xFE per channel, not 0xFF.
        Assert.Equal(0xFF7F00u, Module1.RgbToHls(0x0000FF));
        Assert.Equal(0xFF7F55u, Module1.RgbToHls(0x00FF00));
        Assert.Equal(0xFF7FAAu, Module1.RgbToHls(0xFF0000));
        Assert.Equal(0x0000FEu, Module1.HlsToRgb(0xFF7F00));
        Assert.Equal(0x00FE00u, Module1.HlsToRgb(0xFF7F55));
        Assert.Equal(0xFE0000u, Module1.HlsToRgb(0xFF7FAA));
    }

    [Fact]
    public void HueWrapsAroundThreeHundredSixtyDegrees()
    {
        // Red with a little more green than blue lies just past 0 degrees, with more blue just before 360.
        Assert.Equal(2u, Hue(Module1.RgbToHls(0x0010FF)));
        Assert.Equal(252u, Hue(Module1.RgbToHls(0x1000FF)));
        // HueToRgb takes its hue in degrees and wraps it, so 400 acts as 40 and -20 acts as 340.
        Assert.Equal(Module1.HueToRgb(0.2f, 0.8f, 40f), Module1.HueToRgb(0.2f, 0.8f, 400f));
        Assert.Equal(Module1.HueToRgb(0.2f, 0.8f, 340f), Module1.HueToRgb(0.2f, 0.8f, -20f));
    }

    [Fact]
    public void LuminanceAndSaturationStopAtTheirEnds()
    {
        uint colour = 0x00996633;
        // An adjustment of +100 or -100 drives luminance all the way to white or black, and drives
        // saturation to 0 or 255.
        Assert.Equal(0xFFFFFFu, Module1.AdjustLuminanceSaturation(colour, 100, 0));
        Assert.Equal(0x000000u, Module1.AdjustLuminanceSaturation(colour, -100, 0));
        uint grey = Module1.AdjustLuminanceSaturation(colour, 0, -100);
        Assert.Equal(0u, Saturation(Module1.RgbToHls(grey)));
        Assert.Equal(255u, Saturation(Module1.RgbToHls(Module1.AdjustLuminanceSaturation(colour, 0, 100))));
    }

    [Fact]
    public void QuantityMultiplierIsAHundredOnlyInModeTwo()
    {
        // Only mode 2 scales by 100; every other mode shown gives 1.
        Assert.Equal(100, QuantityCalculator.Multiplier(2));
        Assert.Equal(1, QuantityCalculator.Multiplier(0));
        Assert.Equal(1, QuantityCalculator.Multiplier(1));
        Assert.Equal(1, QuantityCalculator.Multiplier(3));
    }

    [Fact]
    public void ManualOrderResetsEverythingButTheQuantityAndActsOnlyOnPendingOrMarket()
    {
        COrderPlacer placer;
        foreach (var (type, action) in new[] {
            (eFXOrderType.FXOT_PENDING, ITS_TradingPluginAPI.MTPA_OrdrActn.MTPA_PLACE_PEND_ORD),
            ((eFXOrderType)7, (ITS_TradingPluginAPI.MTPA_OrdrActn)0) })
        {
            // The struct is filled with 0xFF bytes first, so any field the call does not write
            // shows up as a wrong value.
            for (int i = 0; i < sizeof(COrderPlacer); i++)
                ((byte*)&placer)[i] = 0xFF;
            // A pending order maps to the pending action and an unknown type (7) leaves the action
            // at 0. The other fields are reset either way.
            Module1.SetManualOrderProps(&placer, 3, type);
            Assert.Equal(action, placer.m_action);
            Assert.Equal((1, 1, 3, 1), (placer.m_orderKind, placer.m_fillMode, placer.m_quantity, placer.m_expirationMode));
            Assert.Equal((0d, 0d, 0d, 0, 0, 0L), (placer.m_price, placer.m_stopPrice, placer.m_limitPrice, placer.m_slippage, placer.m_magic, placer.m_expiration));
        }
    }
}
