// Opaque native types of the 001_ZendeDor Module1 files: used only as pointer
// targets (fields read at fixed byte offsets) or as empty tags, so they are empty.
internal struct IDispatch {}
internal struct IGlobalInterfaceTable {}
internal struct IManagePriceSeries {}
internal struct ISinkOwner {}
internal struct IUserSink {}
internal struct _com_error {}
internal struct SymbolsStorageCallbackRoot {}
internal struct IqmDictionaryPtr {}
internal struct IqmExpirationDateCalculatorPtr {}
internal struct aem {}
internal struct IUnknownPtr {}
internal struct ImcSeriaDataAccessTPOPtr {}
internal struct IBufferGetPriceVolumesPtr {}
internal struct IManagePriceSeriesPtr {}
internal struct ImcSeriesManagePtr {}
internal struct IUserSinkPtr {}
internal struct SendDataDelegateRoot {}
internal struct IBugSlayerPtr {}
internal struct gp {
    internal struct Guard {}
}
internal struct lg {}
internal struct ItsTablePtr {}
internal struct li {}
internal struct IqmStoragePtr {}
internal struct ItsRequestPtr {}
internal struct IqmStorageNotifyPtr {}
internal struct IDispatchPtr {}
internal struct IRequestInfoPtr {}
internal struct ImcSeriaPtr {}
internal struct IMessageCenterObjectPtr {}
internal struct IAlertFactoryPtr {}
internal struct IAlertObjectPtr {}
internal struct sink {}
internal struct IRequestRTInfoPtr {}


/// <summary>The COM side's resolution; EResolution is cast to it value for value.</summary>
internal enum tagTSRESOLUTIONS { }
