namespace ZendeDor {
    /// <summary>The side a tick traded on, from status bits 0x10000 (Ask) and 0x20000 (Bid).</summary>
    public enum ETickTradedSide { Ask, Bid, Unknown }

    /// <summary>The tick's price against the quote, from status bits 0x0800 to 0x8000.</summary>
    public enum ETickTradedSideEx { AtAsk, AtBid, Between, AboveAsk, BelowBid, Unknown }

    /// <summary>Whether a bar is open (status bit 8), closed (bit 1) or neither.</summary>
    public enum EBarState { Open, Close, Inside }

    /// <summary>A bar resolution; cast value for value to the native tagTSRESOLUTIONS.</summary>
    public enum EResolution { }

    /// <summary>How much of the symbol storage is loaded; the native object keeps it at +76, where 0 means none yet.</summary>
    public enum eInitializationPhase { Partial = 1, Full = 2 }

    /// <summary>Told by the native symbol storage when its data changed.</summary>
    public interface ISymbolsStorageCallback
    {
        void OnDataChanged();
    }
}
