// Opaque native types of the decompiled 001_ZendeDor Module1 files: used only as pointer
// targets (fields read at fixed byte offsets) or as empty tags, so they are empty.
internal struct IDispatch {}
internal struct IGlobalInterfaceTable {}
internal struct IManagePriceSeries {}
internal struct ISinkOwner {}
internal struct IUserSink {}
internal struct _com_error {}
internal struct adk {}
internal struct adn {}
internal struct ado {}
internal struct aem {}
internal struct bv {}
internal struct bw {}
internal struct bx {}
internal struct cy {}
internal struct cz {}
internal struct da {}
internal struct db {}
internal struct go {}
internal struct gp {
    internal struct Guard {}
}
internal struct lg {}
internal struct lh {}
internal struct li {}
internal struct ll {}
internal struct lo {}
internal struct lr {}
internal struct ls {}
internal struct rn {}
internal struct ro {}
internal struct sb {}
internal struct sc {}
internal struct se {}
internal struct sink {}
internal struct yy {}


/// <summary>The COM side's resolution; EResolution is cast to it value for value.</summary>
internal enum tagTSRESOLUTIONS { }
