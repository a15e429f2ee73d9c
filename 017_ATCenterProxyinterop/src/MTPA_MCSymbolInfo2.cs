/// <summary>
/// A symbol's settings as the host hands them to its plug-ins: the paper-trading proxy, the
/// ATCenter interop and the trading plug-ins all see this one definition.
/// </summary>
public struct MTPA_MCSymbolInfo2
{
    public double PriceScale;
    public double BigPointValue;
    public int MinMove;
}
