namespace ZendeDor.PLDataLoader {
    /// <summary>The state word of a native request handler (+56), swapped atomically.</summary>
    public enum eLoadDataState { }

    /// <summary>
    /// Kept alive by the native request handler through a GCHandle (ConstructSendDataRoot); the handler's senders
    /// call it when data is loaded, Final telling whether the request is complete.
    /// </summary>
    public delegate void SendDataDelegate(bool Final);
}
