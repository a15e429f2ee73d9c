using System;
using System.Globalization;
using ForexBoard;

static partial class Program
{
    /// <summary>
    /// J15: j15 RRGGBB PERCENT_L PERCENT_S QUANTITY pending|market QUANTITY_MODE DATE TIME. Converts
    /// the colour (RGB hex as written on screen) to HLS and back, adjusts its luminance and
    /// saturation by the percents (-100..100), sets a manual order's properties with the quantity
    /// times the multiplier of the quantity mode, and turns the date and time into ticks.
    /// </summary>
    static unsafe void Cmd_j15(string[] a)
    {
        uint rgb = uint.Parse(a[0].TrimStart('#'), NumberStyles.HexNumber);
        int percentL = int.Parse(a[1]), percentS = int.Parse(a[2]);
        if (Math.Abs(percentL) > 100 || Math.Abs(percentS) > 100)
            throw new ArgumentOutOfRangeException("PERCENT", "the percents run from -100 to 100");
        uint colorRef = (rgb >> 16 & 0xFF) | (rgb & 0xFF00) | (rgb & 0xFF) << 16;
        Console.WriteLine($"colour    RGB {rgb:X6} = COLORREF 0x{colorRef:X8}");
        uint hls = Module1.RgbToHls(colorRef);
        Console.WriteLine($"HLS       {Hls(hls)}");
        Console.WriteLine($"back      {Rgb(Module1.HlsToRgb(hls))}");
        uint adjusted = Module1.AdjustLuminanceSaturation(colorRef, percentL, percentS);
        Console.WriteLine($"adjusted  L {percentL:+0;-0} % S {percentS:+0;-0} %: {Rgb(adjusted)}, {Hls(Module1.RgbToHls(adjusted))}");

        int quantity = int.Parse(a[3]);
        var type = a[4] == "market" ? eFXOrderType.FXOT_MARKET : a[4] == "pending" ? eFXOrderType.FXOT_PENDING : (eFXOrderType)int.Parse(a[4]);
        int multiplier = QuantityCalculator.Multiplier(int.Parse(a[5]));
        COrderPlacer placer;
        Module1.SetManualOrderProps(&placer, quantity * multiplier, type);
        Console.WriteLine($"order     {placer.m_action} kind {placer.m_orderKind} fill {placer.m_fillMode} quantity {placer.m_quantity} ({quantity} x {multiplier})" +
            $" expiry mode {placer.m_expirationMode} expiration {placer.m_expiration} price {placer.m_price} stop {placer.m_stopPrice} limit {placer.m_limitPrice} slippage {placer.m_slippage} magic {placer.m_magic}");

        DateTime date = DateTime.ParseExact(a[6], "yyyy-MM-dd", CultureInfo.InvariantCulture);
        TimeSpan time = TimeSpan.ParseExact(a[7], @"hh\:mm\:ss", CultureInfo.InvariantCulture);
        int oleDay = (int)date.ToOADate(), seconds = (int)time.TotalSeconds;
        long ticks;
        FXTBackEnd.Module1.SDateTimeFromDateAndTime((tsDateTime.SDateTime*)&ticks, oleDay, seconds);
        Console.WriteLine($"date/time {a[6]} {a[7]} = OLE day {oleDay} + {seconds} s = {ticks} ticks ({new DateTime(ticks):yyyy-MM-dd HH:mm:ss})");
    }

    static string Rgb(uint colorRef) => $"RGB {colorRef & 0xFF:X2}{colorRef >> 8 & 0xFF:X2}{colorRef >> 16 & 0xFF:X2}";

    static string Hls(uint hls) =>
        $"hue {hls & 0xFF} ({(hls & 0xFF) * 360 / 255} deg) luminance {hls >> 8 & 0xFF} saturation {hls >> 16 & 0xFF} (0x{hls:X6})";
}
