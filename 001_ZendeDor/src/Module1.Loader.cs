using System;
using System.Runtime.InteropServices;
using ZendeDor.PLDataLoader;
using ZendeDor.PLDataLoader.Native;
using ZendeDor.PLDataLoader.Native.details;

/// <summary>
/// The statics and the module's own functions that the 001_ZendeDor code calls and no
/// file holds: the request handler's senders, the symbol storage's caches, the alert generator,
/// the LocalRPC and BugSlayer glue. Where the files show no field of an object, the offset used is
/// marked "assumed" with what it rests on.
/// </summary>
internal partial class Module1
{
    /// <summary>The BugSlayer client that dnw registers.</summary>
    internal static unsafe BugSlayerUtil.BugSlayerClient* auj;

    /// <summary>
    /// Flags of the BugSlayer glue's static objects: true while each lives; their destructors
    /// (dso..dst) clear them, and IsFlagSet, deb and dnx read them.
    /// </summary>
    internal static bool avp = true, avq = true, avr = true;

    /// <summary>count_if over 96-byte bars: those whose date (the SDateTime at 0) is in the filter's range.</summary>
    internal static unsafe int CountBarsInRange(ITS_DataSeriesBuffer.SBar* _First, ITS_DataSeriesBuffer.SBar* _Last, ZendeDor.PLDataLoader.o.data_filter _Pred)
    {
        int count = 0;
        for (byte* bar = (byte*)_First; bar != (byte*)_Last; bar += 96)
        {
            if (IsDateTimeInRange((tsDateTime.SDateTime*)bar, &_Pred.from, &_Pred.to))
            {
                count++;
            }
        }
        return count;
    }

    // CRequestHandlerImpl: the state word is at +56 and the two kind flags at +64 and +65; the
    // root (SendDataDelegateRoot) of its SendDataDelegate, which ConstructSendDataRoot fills, is assumed in the free word at +60.
    const int SendDataRoot = 60;

    static unsafe void SendHandlerData(CRequestHandlerImpl* handler, bool final)
    {
        int root = *(int*)((byte*)handler + SendDataRoot);
        if (root != 0)
        {
            ((SendDataDelegate)GCHandle.FromIntPtr(new IntPtr(root)).Target)?.Invoke(final);
        }
    }

    /// <summary>Sends the loaded bars on to the managed loader.</summary>
    internal static unsafe void dzk(CRequestHandlerImpl* A_0, bool A_1) => SendHandlerData(A_0, A_1);

    /// <summary>Sends the loaded TPO profiles (flag at +64) on to the managed loader.</summary>
    internal static unsafe void dzl(CRequestHandlerImpl* A_0, bool A_1) => SendHandlerData(A_0, A_1);

    /// <summary>Sends the loaded price levels (flag at +65) on to the managed loader.</summary>
    internal static unsafe void dzm(CRequestHandlerImpl* A_0, bool A_1) => SendHandlerData(A_0, A_1);

    /// <summary>The handler's destructor: the delegate's root is freed.</summary>
    internal static unsafe void DestroyRequestHandler(CRequestHandlerImpl* A_0)
    {
        SendDataDelegateRoot* root = (SendDataDelegateRoot*)((byte*)A_0 + SendDataRoot);
        if (*(int*)root != 0)
        {
            FreeGCHandle(root);
        }
    }

    /// <summary>
    /// The data-loader host's destructor: its CComAutoCriticalSection (the one AutoCriticalSectionScalarDeletingDestructor, beside DataLoaderHostScalarDeletingDestructor,
    /// destroys) is deleted; assumed right after the vtable, at +4.
    /// </summary>
    internal static unsafe void DestroyDataLoaderHost(CDataLoaderHost* A_0)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)A_0 + 4));
    }

    // CSymbolStorageImpl: the phase is at +76 and the callback root at +80. The 76 bytes before
    // them are assumed to hold, after the vtable, the six interface pointers its functions handle
    // (+4..+27), then the maps acz (exchange id to name, +28), ada (+40) and adb (+52) and the
    // symbol vector adf (+64). A refresh drops a cache so that it is read again from the storage.
    const int Acz = 28, Ada = 40, Adb = 52, Adf = 64;

    internal static unsafe void fwv(CSymbolStorageImpl* self) => TidySymbolVector((std.adf*)((byte*)self + Adf));
    internal static unsafe void fww(CSymbolStorageImpl* self) => TreeEraseAll((byte*)self + Acz, node => ReleasePairString((std.adm*)(node + 12)));
    internal static unsafe void fwx(CSymbolStorageImpl* self) => ClearTree((std.adi*)((byte*)self + Ada));
    internal static unsafe void fwy(CSymbolStorageImpl* self) => TreeEraseAll((byte*)self + Adb, null);

    /// <summary>The id of the exchange named exchange, or 0 when the storage has none of that name.</summary>
    internal static unsafe int GetExchangeId(CSymbolStorageImpl* self, string exchange)
    {
        int id = 0;
        TreeForEach((byte*)self + Acz, 21, node =>
        {
            char* name = *(int*)(node + 16) != 0 ? (char*)*(int*)*(int*)(node + 16) : null;
            if (id == 0 && name != null && new string(name, 0, (int)SysStringLen(name)) == exchange)
            {
                id = *(int*)(node + 12);
            }
        });
        return id;
    }

    // raw_symbol_info (72 bytes) and its filters: by_data_feed holds the feed's _bstr_t at 0,
    // by_df_and_name the name at 4, the category filter the category at 8 (matched with +60) and
    // the exchange filter the exchange at 12 (matched with +36). The symbol's feed and name are
    // assumed at 0 and 4 as in the filters; its other fields are plain values.
    static readonly int[] SymbolStrings = { 0, 4, 36 };

    internal static unsafe bool MatchesDataFeedAndName(by_df_and_name* self, raw_symbol_info* rsi)
    {
        return CompareBstr((_bstr_t*)self, (_bstr_t*)rsi) == 0 && CompareBstr((_bstr_t*)((byte*)self + 4), (_bstr_t*)((byte*)rsi + 4)) == 0;
    }

    internal static unsafe void DestroyByDataFeedAndName(by_df_and_name* self)
    {
        ReleaseBstr((_bstr_t*)((byte*)self + 4));
        ReleaseBstr((_bstr_t*)self);
    }

    /// <summary>The copy constructor: the values are copied and the strings shared.</summary>
    internal static unsafe void CopyConstructSymbolInfo(raw_symbol_info* self, raw_symbol_info* _Right)
    {
        memmove(self, _Right, 72u);
        foreach (int at in SymbolStrings)
        {
            AddRefBstr((_bstr_t*)((byte*)self + at));
        }
    }

    internal static unsafe void DestroySymbolInfo(raw_symbol_info* self)
    {
        for (int i = SymbolStrings.Length - 1; i >= 0; i--)
        {
            ReleaseBstr((_bstr_t*)((byte*)self + SymbolStrings[i]));
        }
    }

    // CAlertGenerator::Impl: 20 bytes (ConstructAlertGenerator allocates them) of interface pointers, as the ConstructEmptyPointer of each
    // pointer type builds them: assumed the message center (IMessageCenterObjectPtr) at 0, the alert factory (IAlertFactoryPtr) at 4, the
    // alert object (IAlertObjectPtr) at 8 and the alert's IDispatch (IDispatchPtr) at 12; the count of sent alerts at 16.
    internal static unsafe ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl* ConstructAlertGeneratorImpl(ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl* A_0)
    {
        for (int at = 0; at < 20; at += 4)
        {
            *(int*)((byte*)A_0 + at) = 0;
        }
        return A_0;
    }

    internal static unsafe void DestroyAlertGeneratorImpl(ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl* A_0)
    {
        for (int at = 0; at < 16; at += 4)
        {
            void* held = (void*)*(int*)((byte*)A_0 + at);
            if (held != null)
            {
                ComRelease(held);
            }
        }
    }

    /// <summary>Sends an alert given as fields: each is set, by name, on the alert object, then counted.</summary>
    internal static unsafe void AlertGeneratorImplSendAlert(int impl, ITS_MessageCenter.alerts_sender.CAlertObj* alert)
    {
        void* target = (void*)*(int*)(impl + 8);
        if (target != null)
        {
            TreeForEach(alert, 41, node => DispatchPut(target, (char*)*(int*)*(int*)(node + 16), (tagVARIANT*)(node + 24)));
        }
        *(int*)(impl + 16) += 1;
    }

    /// <summary>Sends an alert given as an object: it becomes the alert held at 12, then is counted.</summary>
    internal static unsafe void AlertGeneratorImplSendAlert(int impl, IDispatchPtr* alert)
    {
        AtlComPtrAssign((IUnknown**)(impl + 12), *(IUnknown**)alert);
        *(int*)(impl + 16) += 1;
    }

    /// <summary>IDispatch property put by name (GetIDsOfNames is slot 5, Invoke slot 6).</summary>
    static unsafe void DispatchPut(void* dispatch, char* name, tagVARIANT* value)
    {
        _GUID none = default;
        int id, named = -3;
        if (((delegate* unmanaged[Stdcall]<void*, _GUID*, char**, uint, uint, int*, int>)(*(void***)dispatch)[5])(dispatch, &none, &name, 1u, 0u, &id) < 0)
        {
            return;
        }
        int* parameters = stackalloc int[4];
        parameters[0] = (int)value;
        parameters[1] = (int)&named;
        parameters[2] = 1;
        parameters[3] = 1;
        int hr = ((delegate* unmanaged[Stdcall]<void*, int, _GUID*, uint, ushort, int*, void*, void*, void*, int>)(*(void***)dispatch)[6])(dispatch, id, &none, 0u, 4, parameters, null, null, null);
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
    }

    /// <summary>
    /// The destructor of the output string stream at +80 of the custom error (DestroyIosBase ends its
    /// ios_base): its wide string buffer, assumed after the virtual-base pointer at +4, is tidied.
    /// </summary>
    internal static unsafe void DestroyWideOutputStringStream(std.xs* A_0)
    {
        WideStringBufTidy((std.WideStringBuf*)((byte*)A_0 + 4));
    }

    /// <summary>The user-sink helper's destructor: its sink (held at 0) loses its owner and a reference.</summary>
    internal static unsafe void eok(sink_helper.details.ur* self)
    {
        sink* held = (sink*)*(int*)self;
        if (held != null)
        {
            SinkResetOwner(held);
            SinkRelease(held);
        }
    }

    // LocalRPC: the tasks' handles and sync events hold a Win32 handle in their first word.
    internal static void CloseLocalRpcHandle(int handle)
    {
        if (handle != 0)
        {
            CloseHandle(handle);
        }
    }

    /// <summary>Waits on the sync-task event up to _timeout ms; the flags select nothing for this event.</summary>
    internal static unsafe uint SyncTaskEventWait(LocalRPC.details.CSyncTaskEvent* self, uint _timeout, int _flags)
    {
        return WaitForSingleObject(*(int*)self, _timeout);
    }

    /// <summary>The active object's destructor: its thread's handle, assumed at +4 after the vtable, is closed.</summary>
    internal static unsafe void DestroyActiveObjectBase(LocalRPC.CActiveObject_base* self)
    {
        CloseLocalRpcHandle(*(int*)((byte*)self + 4));
        *(int*)((byte*)self + 4) = 0;
    }

    /// <summary>
    /// Whether the crash client handles the exception code: an error-severity code (both top bits
    /// set), or any code when every exception is asked for.
    /// </summary>
    internal static bool dkl(uint code, bool all)
    {
        return all || (code & 0xC0000000u) == 0xC0000000u;
    }
}
