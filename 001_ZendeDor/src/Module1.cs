/*
 * Native-interop helpers for a market-data loader. They decode tick and bar status bits, manage
 * page-allocated buffers of bar, TPO-bar, price-volume and TPO-block records, and handle COM smart
 * pointers, SAFEARRAYs and VARIANTs. They also cover a reference-counted BSTR wrapper, boost
 * shared/weak pointer plumbing, and accessors for a red-black tree of eight-byte pairs keyed by
 * uint. Each routine works on raw memory at fixed byte offsets, so callers must pass structures
 * laid out exactly as those offsets assume, with pointers four bytes wide. Typed buffers follow an
 * allocate, get, free cycle on the same wrapper, and BSTR data blocks are shared by count and
 * carry a lazily built ANSI copy. Most failures are raised through _com_issue_error with an
 * HRESULT; the SAFEARRAY and arithmetic helpers that return an int report theirs as a return value
 * instead.
 */
#pragma warning disable 1591

using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Runs the shared-pointer teardown, then frees the object's own memory only when bit 0 of
    /// flags is set; with flags 0 the storage stays with the caller. The same pointer is returned
    /// either way.
    /// </summary>
    internal static unsafe void* SharedPtrScalarDeletingDestructor(boost.bz* sharedPtr, uint flags)
    {
        SharedPtrDestroy(sharedPtr);
        if ((flags & 1u) != 0u)
        {
            delete((void*)sharedPtr);
        }
        return (void*)sharedPtr;
    }

    /// <summary>
    /// Treats the first eight bytes of each SDateTime as one signed 64-bit value and checks _from
    /// &lt;= _dt &lt;= _to, inclusive at both ends; if _from is greater than _to, nothing matches.
    /// </summary>
    internal static unsafe bool IsDateTimeInRange(tsDateTime.SDateTime* _dt, tsDateTime.SDateTime* _from, tsDateTime.SDateTime* _to)
    {
        long value = *(long*)_dt;
        return value >= *(long*)_from && value <= *(long*)_to;
    }

    internal static unsafe void DestroyVariantFieldArray(ts.SVariantFieldArray* fields)
    {
        tagSAFEARRAY* array = *(tagSAFEARRAY**)fields;
        // A locked SAFEARRAY cannot be destroyed, so the unlock comes first; the field is cleared
        // only when both calls succeed, so on failure the pointer stays in place.
        if (array != null && SafeArrayUnlock(array) >= 0 && SafeArrayDestroy(*(tagSAFEARRAY**)fields) >= 0)
        {
            *(tagSAFEARRAY**)fields = null;
        }
    }

    /// <summary>
    /// Bit 0x10000 is tested before 0x20000, so a status with both set yields Ask; neither set
    /// yields Unknown.
    /// </summary>
    internal static ZendeDor.ETickTradedSide GetTickTradedSide(uint _status)
    {
        if ((_status & 0x10000u) != 0u)
        {
            return ZendeDor.ETickTradedSide.Ask;
        }
        return (_status & 0x20000u) != 0u ? ZendeDor.ETickTradedSide.Bid : ZendeDor.ETickTradedSide.Unknown;
    }

    /// <summary>
    /// The five flags are checked in a fixed order (0x0800, 0x1000, 0x2000, 0x4000, 0x8000) and the
    /// first set one wins; e.g. 0x1800 yields AtAsk, and a status with none of them yields Unknown.
    /// </summary>
    internal static ZendeDor.ETickTradedSideEx GetTickTradedSideEx(uint _status)
    {
        if ((_status & 0x0800u) != 0u)
        {
            return ZendeDor.ETickTradedSideEx.AtAsk;
        }
        if ((_status & 0x1000u) != 0u)
        {
            return ZendeDor.ETickTradedSideEx.AtBid;
        }
        if ((_status & 0x2000u) != 0u)
        {
            return ZendeDor.ETickTradedSideEx.Between;
        }
        if ((_status & 0x4000u) != 0u)
        {
            return ZendeDor.ETickTradedSideEx.AboveAsk;
        }
        return (_status & 0x8000u) == 0u ? ZendeDor.ETickTradedSideEx.Unknown : ZendeDor.ETickTradedSideEx.BelowBid;
    }

    /// <summary>
    /// Bit 8 takes precedence over bit 1: status 9 yields Open, 1 yields Close, and 0 or any value
    /// without either bit yields Inside.
    /// </summary>
    internal static ZendeDor.EBarState GetBarState(uint _status)
    {
        if ((_status & 8u) != 0u)
        {
            return ZendeDor.EBarState.Open;
        }
        return (_status & 1u) == 0u ? ZendeDor.EBarState.Inside : ZendeDor.EBarState.Close;
    }

    /// <summary>
    /// Reads the raw object pointer from the shared pointer's first field without touching its
    /// reference count; the result may be null.
    /// </summary>
    internal static unsafe ZendeDor.PLDataLoader.Native.CRequestHandlerImpl* GetRequestHandler(boost.bz* sharedPtr)
    {
        return *(ZendeDor.PLDataLoader.Native.CRequestHandlerImpl**)sharedPtr;
    }

    internal static unsafe bool IsComPtrAssigned(IUnknownPtr* comPtr)
    {
        return *(void**)comPtr != null;
    }

    /// <summary>
    /// Like the other COM getters here, dereferences the interface held in the smart pointer's
    /// first field and raises E_POINTER through _com_issue_error rather than returning null.
    /// </summary>
    internal static unsafe ITS_mcdam.ImcSeriaDataAccess* GetSeriaDataAccess(cj* comPtr)
    {
        ITS_mcdam.ImcSeriaDataAccess* pointer = *(ITS_mcdam.ImcSeriaDataAccess**)comPtr;
        if (pointer == null)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return pointer;
    }

    internal static unsafe ITS_mcdam.IBufferGetData* GetBufferGetData(ck* comPtr)
    {
        ITS_mcdam.IBufferGetData* pointer = *(ITS_mcdam.IBufferGetData**)comPtr;
        if (pointer == null)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return pointer;
    }

    /// <summary>
    /// Reserves and commits (0x3000) read-write (4) pages for _count records of 96 bytes, the size
    /// ConstructBar fills; e.g. 10 bars ask for 960 bytes, which VirtualAlloc rounds up to whole
    /// pages. The address, or null if VirtualAlloc fails, is stored in the wrapper's first field,
    /// where GetBarBuffer and FreeBarBuffer read it.
    /// </summary>
    internal static unsafe ZendeDor.PLDataLoader.o.cl* AllocateBarBuffer(ZendeDor.PLDataLoader.o.cl* buffer, uint _count)
    {
        *(void**)buffer = VirtualAlloc(null, _count * 96u, 0x3000u, 4u);
        return buffer;
    }

    internal static unsafe void FreeBarBuffer(ZendeDor.PLDataLoader.o.cl* buffer)
    {
        // Size 0 with 0x8000 (MEM_RELEASE) frees the whole region VirtualAlloc returned; the
        // stored pointer is not cleared, so the wrapper must not be read or freed again
        // afterwards.
        VirtualFree(*(void**)buffer, 0u, 0x8000u);
    }

    internal static unsafe ITS_DataSeriesBuffer.SBar* GetBarBuffer(ZendeDor.PLDataLoader.o.cl* buffer)
    {
        return *(ITS_DataSeriesBuffer.SBar**)buffer;
    }

    internal static unsafe ITS_mcdam.IBufferGetPriceVolumes* GetBufferGetPriceVolumes(IBufferGetPriceVolumesPtr* comPtr)
    {
        ITS_mcdam.IBufferGetPriceVolumes* pointer = *(ITS_mcdam.IBufferGetPriceVolumes**)comPtr;
        if (pointer == null)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return pointer;
    }

    internal static unsafe ITS_mcdam.ImcSeriaDataAccessTPO* GetSeriaDataAccessTPO(ImcSeriaDataAccessTPOPtr* comPtr)
    {
        ITS_mcdam.ImcSeriaDataAccessTPO* pointer = *(ITS_mcdam.ImcSeriaDataAccessTPO**)comPtr;
        if (pointer == null)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return pointer;
    }

    /// <summary>
    /// Same scheme as AllocateBarBuffer with 124-byte records, the size ConstructTPOBar
    /// initialises; e.g. 3 bars request 372 bytes.
    /// </summary>
    internal static unsafe ZendeDor.PLDataLoader.o.cm* AllocateTPOBarBuffer(ZendeDor.PLDataLoader.o.cm* buffer, uint _count)
    {
        *(void**)buffer = VirtualAlloc(null, _count * 124u, 0x3000u, 4u);
        return buffer;
    }

    internal static unsafe void FreeTPOBarBuffer(ZendeDor.PLDataLoader.o.cm* buffer)
    {
        VirtualFree(*(void**)buffer, 0u, 0x8000u);
    }

    internal static unsafe ITS_DataSeriesBuffer.STPOBar* GetTPOBarBuffer(ZendeDor.PLDataLoader.o.cm* buffer)
    {
        return *(ITS_DataSeriesBuffer.STPOBar**)buffer;
    }

    /// <summary>
    /// Uses 24 bytes per price-volume record, committed read-write as above; e.g. 100 records
    /// request 2400 bytes.
    /// </summary>
    internal static unsafe ZendeDor.PLDataLoader.o.cn* AllocatePriceVolumeBuffer(ZendeDor.PLDataLoader.o.cn* buffer, uint _count)
    {
        *(void**)buffer = VirtualAlloc(null, _count * 24u, 0x3000u, 4u);
        return buffer;
    }

    internal static unsafe void FreePriceVolumeBuffer(ZendeDor.PLDataLoader.o.cn* buffer)
    {
        VirtualFree(*(void**)buffer, 0u, 0x8000u);
    }

    internal static unsafe ITS_DataSeriesBuffer.SPriceVolume* GetPriceVolumeBuffer(ZendeDor.PLDataLoader.o.cn* buffer)
    {
        return *(ITS_DataSeriesBuffer.SPriceVolume**)buffer;
    }

    /// <summary>
    /// Uses 36 bytes per TPO-block record; e.g. 4 blocks request 144 bytes.
    /// </summary>
    internal static unsafe ZendeDor.PLDataLoader.o.co* AllocateTPOBlockBuffer(ZendeDor.PLDataLoader.o.co* buffer, uint _count)
    {
        *(void**)buffer = VirtualAlloc(null, _count * 36u, 0x3000u, 4u);
        return buffer;
    }

    internal static unsafe void FreeTPOBlockBuffer(ZendeDor.PLDataLoader.o.co* buffer)
    {
        VirtualFree(*(void**)buffer, 0u, 0x8000u);
    }

    internal static unsafe ITS_DataSeriesBuffer.STPOBlock* GetTPOBlockBuffer(ZendeDor.PLDataLoader.o.co* buffer)
    {
        return *(ITS_DataSeriesBuffer.STPOBlock**)buffer;
    }

    /// <summary>
    /// Unlike the typed buffers, the chunk helpers take a byte count directly and return the region
    /// itself instead of storing it in a wrapper; each region must go back through the matching
    /// Free...Chunk.
    /// </summary>
    internal static unsafe void* AllocateBarChunk(uint _chunk_size)
    {
        return VirtualAlloc(null, _chunk_size, 0x3000u, 4u);
    }

    internal static unsafe void FreeBarChunk(void* ptr)
    {
        VirtualFree(ptr, 0u, 0x8000u);
    }

    internal static unsafe void* AllocateTPOBarChunk(uint _chunk_size)
    {
        return VirtualAlloc(null, _chunk_size, 0x3000u, 4u);
    }

    internal static unsafe void FreeTPOBarChunk(void* ptr)
    {
        VirtualFree(ptr, 0u, 0x8000u);
    }

    internal static unsafe void* AllocatePriceVolumeChunk(uint _chunk_size)
    {
        return VirtualAlloc(null, _chunk_size, 0x3000u, 4u);
    }

    internal static unsafe void FreePriceVolumeChunk(void* ptr)
    {
        VirtualFree(ptr, 0u, 0x8000u);
    }

    internal static unsafe void* AllocateTPOBlockChunk(uint _chunk_size)
    {
        return VirtualAlloc(null, _chunk_size, 0x3000u, 4u);
    }

    internal static unsafe void FreeTPOBlockChunk(void* ptr)
    {
        VirtualFree(ptr, 0u, 0x8000u);
    }

    /// <summary>
    /// Thin forwarder; the counting and the meaning of the predicate live in CountBarsInRange.
    /// </summary>
    internal static unsafe int CountBarsMatching(ITS_DataSeriesBuffer.SBar* _First, ITS_DataSeriesBuffer.SBar* _Last, ZendeDor.PLDataLoader.o.data_filter _Pred)
    {
        return CountBarsInRange(_First, _Last, _Pred);
    }

    /// <summary>
    /// Calls EnableSharedFromThisAcceptOwner only when pe is non-null; a null pe makes this a
    /// no-op.
    /// </summary>
    internal static unsafe void EnableSharedFromThis(boost.bz* ppx, ZendeDor.PLDataLoader.Native.CRequestHandlerImpl* py, boost.cq* pe)
    {
        if (pe != null)
        {
            EnableSharedFromThisAcceptOwner(pe, ppx, py);
        }
    }

    internal static unsafe ITS_DataSeriesBuffer.SBar* UncheckedBarPointer(ITS_DataSeriesBuffer.SBar* _Src)
    {
        return _Src;
    }

    internal static unsafe IUnknown* GetUnknown(IUnknownPtr* comPtr)
    {
        IUnknown* pointer = *(IUnknown**)comPtr;
        if (pointer == null)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return pointer;
    }

    /// <summary>
    /// The int parameter is the literal being compared against: any nonzero value raises E_POINTER,
    /// so only a comparison with 0 reaches the actual null test.
    /// </summary>
    internal static unsafe bool ComPtrNotEqualsNull(IUnknownPtr* comPtr, int nullValue)
    {
        if (nullValue != 0)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return *(void**)comPtr != null;
    }

    internal static unsafe bool BufferGetDataPtrNotEqualsNull(ck* comPtr, int nullValue)
    {
        if (nullValue != 0)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return *(void**)comPtr != null;
    }

    /// <summary>
    /// The handler pointer sits 12 bytes into the counted block; it is destroyed and freed only
    /// when non-null, so disposing an empty block does nothing.
    /// </summary>
    internal static unsafe void DisposeCountedRequestHandler(boost.detail.cr* counted)
    {
        ZendeDor.PLDataLoader.Native.CRequestHandlerImpl* handler = *(ZendeDor.PLDataLoader.Native.CRequestHandlerImpl**)((byte*)counted + 12);
        if (handler != null)
        {
            DestroyRequestHandler(handler);
            delete((void*)handler);
        }
    }

    /// <summary>
    /// Always reports no deleter, whatever type is asked for.
    /// </summary>
    internal static unsafe void* GetCountedDeleter(boost.detail.cr* counted, type_info* type)
    {
        return null;
    }

    internal static unsafe bool ComPtrEqualsNull(IUnknownPtr* comPtr, int nullValue)
    {
        if (nullValue != 0)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return *(void**)comPtr == null;
    }

    internal static unsafe bool BufferGetDataPtrEqualsNull(ck* comPtr, int nullValue)
    {
        if (nullValue != 0)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return *(void**)comPtr == null;
    }

    /// <summary>
    /// Same sequence as DisposeCountedRequestHandler: run DestroyRequestHandler, then release the
    /// memory, skipping both for null.
    /// </summary>
    internal static unsafe void CheckedDeleteRequestHandler(ZendeDor.PLDataLoader.Native.CRequestHandlerImpl* x)
    {
        if (x != null)
        {
            DestroyRequestHandler(x);
            delete((void*)x);
        }
    }

    /// <summary>
    /// Unlike CheckedDeleteRequestHandler there is no null check, so handler must be non-null; the
    /// memory is freed only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* RequestHandlerScalarDeletingDestructor(ZendeDor.PLDataLoader.Native.CRequestHandlerImpl* handler, uint flags)
    {
        DestroyRequestHandler(handler);
        if ((flags & 1u) != 0u)
        {
            delete((void*)handler);
        }
        return (void*)handler;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGCHandle(SendDataDelegateRoot* root)
    {
        // The root's first four bytes hold the handle as an int, rebuilt into an IntPtr for
        // GCHandle.FromIntPtr. After Free the slot is zeroed so the released handle value is not
        // left behind.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)root));
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Copies the raw pointer, then builds the weak count at offset 4 from the shared count at the
    /// same offset in r; both halves must be set so the weak pointer tracks the same control block
    /// as r.
    /// </summary>
    internal static unsafe boost.cx* ConstructWeakPtr(boost.cx* weakPtr, boost.bz* r)
    {
        *(void**)weakPtr = *(void**)r;
        WeakCount_Construct((boost.detail.weak_count*)((byte*)weakPtr + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return weakPtr;
    }

    internal static unsafe void ConstructCriticalSection(ATL.CComCriticalSection* section)
    {
    }

    /// <summary>
    /// Deletes the Win32 critical section stored at the start of the object and always reports
    /// success (0).
    /// </summary>
    internal static unsafe int TermCriticalSection(ATL.CComCriticalSection* section)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
        return 0;
    }

    internal static unsafe void DestroyAutoCriticalSection(ATL.CComAutoCriticalSection* section)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)section);
    }

    /// <summary>
    /// Hands ownership of the array to the caller: the lock is released with its result ignored and
    /// the holder is emptied, so destroying the holder later leaves the array alone.
    /// </summary>
    internal static unsafe tagSAFEARRAY* DetachSafeArray(ATL.gd* holder)
    {
        SafeArrayUnlock(*(tagSAFEARRAY**)holder);
        tagSAFEARRAY* array = *(tagSAFEARRAY**)holder;
        *(tagSAFEARRAY**)holder = null;
        return array;
    }

    internal static unsafe tagVARIANT* DetachToVariant(ts.SVariantFieldArray* fields, tagVARIANT* variant)
    {
        // VT_ARRAY | VT_VARIANT
        *(short*)variant = 8204;
        // Unlocks, then moves the array pointer into the VARIANT's data field at offset 8 and
        // empties fields, so the VARIANT becomes the only owner.
        SafeArrayUnlock(*(tagSAFEARRAY**)fields);
        tagSAFEARRAY* array = *(tagSAFEARRAY**)fields;
        *(tagSAFEARRAY**)fields = null;
        *(tagSAFEARRAY**)((byte*)variant + 8) = array;
        return variant;
    }

    internal static void CheckHResult(int hr)
    {
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
    }

    /// <summary>
    /// A null pSrc means convert in place. The call is skipped only when source and destination are
    /// the same VARIANT and it already has vartype; otherwise VariantChangeType runs and any
    /// failing HRESULT is raised.
    /// </summary>
    internal static unsafe void ChangeVariantType(_variant_t* variant, ushort vartype, _variant_t* pSrc)
    {
        if (pSrc == null)
        {
            pSrc = variant;
        }
        if (variant != pSrc || vartype != *(ushort*)variant)
        {
            int hr = VariantChangeType((tagVARIANT*)variant, (tagVARIANT*)pSrc, 0, vartype);
            if (hr < 0)
            {
                _com_issue_error(hr);
            }
        }
    }

    /// <summary>
    /// Reads the 32-bit count stored four bytes after the array pointer, not a value queried from
    /// the SAFEARRAY itself.
    /// </summary>
    internal static unsafe int GetVariantFieldArrayLength(ts.SVariantFieldArray* fields)
    {
        return *(int*)((byte*)fields + 4);
    }

    internal static unsafe ATL.gd* ConstructSafeArrayHolder(ATL.gd* holder)
    {
        *(tagSAFEARRAY**)holder = null;
        return holder;
    }

    internal static unsafe void DestroySafeArrayHolder(ATL.gd* holder)
    {
        tagSAFEARRAY* array = *(tagSAFEARRAY**)holder;
        if (array != null && SafeArrayUnlock(array) >= 0 && SafeArrayDestroy(*(tagSAFEARRAY**)holder) >= 0)
        {
            *(tagSAFEARRAY**)holder = null;
        }
    }

    internal static unsafe int GetActualSafeArrayVartype(tagSAFEARRAY* psaArray, ushort* pvtType)
    {
        // A failing HRESULT from SafeArrayGetVartype is returned before pvtType is examined.
        int hr = SafeArrayGetVartype(psaArray, pvtType);
        if (hr < 0)
        {
            return hr;
        }
        // VT_UNKNOWN arrays that carry an IID and the dispatch flag hold VT_DISPATCH
        if (pvtType != null && *pvtType == 13 && psaArray != null)
        {
            // fFeatures sits at byte offset 2 of the SAFEARRAY header, after the two-byte
            // dimension count. For example, features 0x0440 turn type 13 into 9, while 0x0040
            // alone leaves it at 13.
            ushort features = *(ushort*)((byte*)psaArray + 2);
            if ((features & 64) != 0 && (features & 1024) != 0)
            {
                *pvtType = 9;
            }
        }
        return hr;
    }

    /// <summary>
    /// Ignores the holder and always reports 12, the VARIANT element type.
    /// </summary>
    internal static unsafe ushort GetSafeArrayElementVartype(ATL.gd* holder)
    {
        return 12;
    }

    internal static unsafe int UnlockSafeArray(ATL.gd* holder)
    {
        return SafeArrayUnlock(*(tagSAFEARRAY**)holder);
    }

    /// <summary>
    /// Follows the same unlock-then-destroy order as DestroySafeArrayHolder but returns the first
    /// failing HRESULT, or 0 when the holder is empty; the pointer is cleared only after both calls
    /// succeed.
    /// </summary>
    internal static unsafe int DestroySafeArray(ATL.gd* holder)
    {
        int hr = 0;
        tagSAFEARRAY* array = *(tagSAFEARRAY**)holder;
        if (array != null)
        {
            hr = SafeArrayUnlock(array);
            if (hr >= 0)
            {
                hr = SafeArrayDestroy(*(tagSAFEARRAY**)holder);
                if (hr >= 0)
                {
                    *(tagSAFEARRAY**)holder = null;
                }
            }
        }
        return hr;
    }

    /// <summary>
    /// DestroySafeArray and the holder destructors unlock once before destroying, and a failed
    /// unlock skips the destroy, so the array is expected to carry a lock taken here.
    /// </summary>
    internal static unsafe int LockSafeArray(ATL.gd* holder)
    {
        return SafeArrayLock(*(tagSAFEARRAY**)holder);
    }

    /// <summary>
    /// Only stores the HRESULT in the first field.
    /// </summary>
    internal static unsafe ATL.CAtlException* ConstructAtlException(ATL.CAtlException* exception, int hr)
    {
        *(int*)exception = hr;
        return exception;
    }

    /// <summary>
    /// Reads the element at the index list alIndex into t; for VARIANT arrays SafeArrayGetElement
    /// gives t its own copy of the element.
    /// </summary>
    internal static unsafe int GetSafeArrayElement(ATL.gd* holder, int* alIndex, tagVARIANT* t)
    {
        return SafeArrayGetElement(*(tagSAFEARRAY**)holder, alIndex, (void*)t);
    }

    /// <summary>
    /// Zeroes the 124-byte record piece by piece: doubles 0-4 (bytes 0-39), ints at 40 and 44,
    /// doubles 6-14 (bytes 48-119) and the int at 120. Together these cover every byte of
    /// AllocateTPOBarBuffer's stride.
    /// </summary>
    internal static unsafe ITS_DataSeriesBuffer.STPOBar* ConstructTPOBar(ITS_DataSeriesBuffer.STPOBar* bar)
    {
        double* values = (double*)bar;
        for (int i = 0; i < 5; i++)
        {
            values[i] = 0d;
        }
        *(int*)((byte*)bar + 40) = 0;
        *(int*)((byte*)bar + 44) = 0;
        for (int i = 6; i < 15; i++)
        {
            values[i] = 0d;
        }
        *(int*)((byte*)bar + 120) = 0;
        return bar;
    }

    /// <summary>
    /// Scales the day value by 8.64e9, adds 0.5 before truncating, adds a fixed offset, then
    /// multiplies by 100. E.g. 1.0 gives (8640000000 + 5992643520000000) * 100 =
    /// 599265216000000000, and 0.0 gives 599264352000000000.
    /// </summary>
    internal static unsafe ts.SNanoDT* ConstructNanoDT(ts.SNanoDT* nanoDT, double* _Date)
    {
        *(long*)nanoDT = ((long)(*_Date * 8.64e+09 + 0.5) + 5992643520000000L) * 100L;
        return nanoDT;
    }

    internal static unsafe ITS_DataSeriesBuffer.SBar* ConstructBar(ITS_DataSeriesBuffer.SBar* bar)
    {
        // The time stamp is built from day 0 with the same formula as ConstructNanoDT, so a fresh
        // bar holds 599264352000000000 in its first field, not 0.
        double date = 0d;
        *(long*)bar = ((long)(date * 8.64e+09 + 0.5) + 5992643520000000L) * 100L;
        // Bytes 8-39 are four zeroed doubles and bytes 40-79 five zeroed 64-bit integers; with the
        // four ints at 80-95, this covers all 96 bytes AllocateBarBuffer reserves per bar.
        double* prices = (double*)bar;
        for (int i = 1; i < 5; i++)
        {
            prices[i] = 0d;
        }
        long* volumes = (long*)bar;
        for (int i = 5; i < 10; i++)
        {
            volumes[i] = 0L;
        }
        *(int*)((byte*)bar + 80) = 256;
        *(int*)((byte*)bar + 84) = 0;
        *(int*)((byte*)bar + 88) = 0;
        *(int*)((byte*)bar + 92) = 0;
        return bar;
    }

    internal static bool ToBool(bool x)
    {
        return x;
    }

    /// <summary>
    /// Builds the ANSI copy at offset 4 on the first request and caches it, so later calls return
    /// the same pointer without converting again.
    /// </summary>
    internal static unsafe sbyte* GetAnsiString(_bstr_t.Data_t* data)
    {
        sbyte** ansi = (sbyte**)((byte*)data + 4);
        if (*ansi == null)
        {
            *ansi = ConvertBstrToString(*(char**)data);
        }
        return *ansi;
    }

    /// <summary>
    /// Uses the same lazy cache as GetAnsiString, but a _bstr_t with no data block yields null
    /// instead of being dereferenced.
    /// </summary>
    internal static unsafe sbyte* GetBstrAnsiString(_bstr_t* bstr)
    {
        _bstr_t.Data_t* data = *(_bstr_t.Data_t**)bstr;
        if (data == null)
        {
            return null;
        }
        sbyte** ansi = (sbyte**)((byte*)data + 4);
        if (*ansi == null)
        {
            *ansi = ConvertBstrToString(*(char**)data);
        }
        return *ansi;
    }

    internal static unsafe _bstr_t* AssignAnsiString(_bstr_t* bstr, sbyte* s)
    {
        // When s is the cached ANSI text of this same _bstr_t, assignment is a no-op, which avoids
        // releasing the buffer s points into; otherwise the old block is released before a new
        // 12-byte block is built from s.
        if (s != null && GetBstrAnsiString(bstr) == s)
        {
            return bstr;
        }
        _bstr_t.Data_t* old = *(_bstr_t.Data_t**)bstr;
        if (old != null)
        {
            ReleaseBstrData(old);
            *(_bstr_t.Data_t**)bstr = null;
        }
        // If ConstructBstrData throws, the fresh block is freed and the exception rethrown,
        // leaving bstr null. If allocation returns null, bstr is set to null and E_OUTOFMEMORY is
        // raised.
        _bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(12u);
        if (data != null)
        {
            try
            {
                ConstructBstrData(data, s);
            }
            catch
            {
                delete((void*)data);
                throw;
            }
        }
        *(_bstr_t.Data_t**)bstr = data;
        if (data == null)
        {
            _com_issue_error(HResults.E_OUTOFMEMORY);
        }
        return bstr;
    }

    /// <summary>
    /// Only 3 (VT_I4), 10 (VT_ERROR) and 11 (VT_BOOL) are accepted; any other type raises
    /// E_INVALIDARG. For VT_BOOL any nonzero lSrc is stored as -1 (VARIANT_TRUE), e.g. 5 becomes
    /// -1, and 0 stays 0.
    /// </summary>
    internal static unsafe _variant_t* ConstructVariant(_variant_t* variant, int lSrc, ushort vtSrc)
    {
        if (vtSrc != 3 && vtSrc != 10 && vtSrc != 11)
        {
            _com_issue_error(-2147024809);
        }
        if (vtSrc == 10)
        {
            *(short*)variant = 10;
            *(int*)((byte*)variant + 8) = lSrc;
        }
        else if (vtSrc == 11)
        {
            *(short*)variant = 11;
            *(short*)((byte*)variant + 8) = (short)(lSrc != 0 ? -1 : 0);
        }
        else
        {
            *(short*)variant = 3;
            *(int*)((byte*)variant + 8) = lSrc;
        }
        return variant;
    }

    /// <summary>
    /// The saved error code lies at offset 4 of this holder, whereas GetSavedLastError reads offset
    /// 0 of a SaveLastError.
    /// </summary>
    internal static unsafe void RestoreLastError(BugSlayerUtil.BuilderHelp.gh* saved)
    {
        SetLastError(*(uint*)((byte*)saved + 4));
    }

    internal static unsafe uint GetSavedLastError(BugSlayerUtil.SaveLastError* saved)
    {
        return *(uint*)saved;
    }

    /// <summary>
    /// Accepts only 5 (VT_R8) and 7 (VT_DATE); in either case the double is stored unchanged at
    /// offset 8.
    /// </summary>
    internal static unsafe _variant_t* ConstructVariant(_variant_t* variant, double dblSrc, ushort vtSrc)
    {
        if (vtSrc != 5 && vtSrc != 7)
        {
            _com_issue_error(-2147024809);
        }
        *(short*)variant = (short)(vtSrc == 5 ? 5 : 7);
        *(double*)((byte*)variant + 8) = dblSrc;
        return variant;
    }

    internal static unsafe void RestoreLastError(BugSlayerUtil.BuilderHelp.gm* saved)
    {
        SetLastError(*(uint*)((byte*)saved + 4));
    }

    internal static unsafe _bstr_t* ConstructBstr(_bstr_t* bstr)
    {
        *(_bstr_t.Data_t**)bstr = null;
        return bstr;
    }

    /// <summary>
    /// Returns the character count from SysStringLen, or 0 when the block holds no BSTR.
    /// </summary>
    internal static unsafe uint GetBstrLength(_bstr_t.Data_t* data)
    {
        char* text = *(char**)data;
        return text != null ? SysStringLen(text) : 0u;
    }

    /// <summary>
    /// Detects wrap-around, because an unsigned sum smaller than an operand means overflow; e.g.
    /// 0xFFFFFFFF + 2 wraps to 1 &lt; 2. On overflow a failing HRESULT is returned and *puResult is
    /// left untouched.
    /// </summary>
    internal static unsafe int AddUInt(uint uAugend, uint uAddend, uint* puResult)
    {
        uint sum = uAddend + uAugend;
        if (sum < uAddend)
        {
            return -2147024362;
        }
        *puResult = sum;
        return 0;
    }

    /// <summary>
    /// Multiplies in 64 bits so the full product is visible. E.g. 65536 * 65536 = 4294967296
    /// exceeds 4294967295 and fails with *puResult unchanged, while 65535 * 65537 = 4294967295 just
    /// fits.
    /// </summary>
    internal static unsafe int MultiplyUInt(uint uMultiplicand, uint uMultiplier, uint* puResult)
    {
        ulong product = (ulong)uMultiplicand * (ulong)uMultiplier;
        if (product <= 4294967295ul)
        {
            *puResult = (uint)product;
            return 0;
        }
        return -2147024362;
    }

    internal static unsafe _bstr_t* AppendBstr(_bstr_t* bstr, _bstr_t* s)
    {
        // If allocation returns null, result stays null and E_OUTOFMEMORY is raised with bstr
        // untouched; if construction throws, the block is freed and bstr is likewise untouched.
        _bstr_t.Data_t* result = null;
        _bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(12u);
        if (data != null)
        {
            try
            {
                result = ConstructBstrData(data, bstr, s);
            }
            catch
            {
                delete((void*)data);
                throw;
            }
        }
        if (result == null)
        {
            _com_issue_error(HResults.E_OUTOFMEMORY);
        }
        // The old data is released only after the new data is built, because ConstructBstrData reads the current
        // contents of bstr. If it were released first, the append would read freed memory.
        _bstr_t.Data_t* old = *(_bstr_t.Data_t**)bstr;
        if (old != null)
        {
            ReleaseBstrData(old);
            *(_bstr_t.Data_t**)bstr = null;
        }
        *(_bstr_t.Data_t**)bstr = result;
        return bstr;
    }

    /// <summary>
    /// The count at offset 8 is raised atomically, but the value returned comes from a separate
    /// read after the increment.
    /// </summary>
    internal static unsafe uint AddRefBstrData(_bstr_t.Data_t* data)
    {
        int* refCount = (int*)((byte*)data + 8);
        InterlockedIncrement(refCount);
        return (uint)*refCount;
    }

    /// <summary>
    /// A null data block is skipped, so an empty _bstr_t needs no count.
    /// </summary>
    internal static unsafe void AddRefBstr(_bstr_t* bstr)
    {
        _bstr_t.Data_t* data = *(_bstr_t.Data_t**)bstr;
        if (data != null)
        {
            InterlockedIncrement((int*)((byte*)data + 8));
        }
    }

    /// <summary>
    /// Shares s's data block instead of copying the string: the count at offset 8 goes up by one,
    /// and a null block is shared as null.
    /// </summary>
    internal static unsafe _bstr_t* ConstructBstr(_bstr_t* bstr, _bstr_t* s)
    {
        _bstr_t.Data_t* data = *(_bstr_t.Data_t**)s;
        *(_bstr_t.Data_t**)bstr = data;
        if (data != null)
        {
            InterlockedIncrement((int*)((byte*)data + 8));
        }
        return bstr;
    }

    /// <summary>
    /// A new block starts with no ANSI cache and a count of 1 held by its creator; the BSTR at
    /// offset 0 is converted from s.
    /// </summary>
    internal static unsafe _bstr_t.Data_t* ConstructBstrData(_bstr_t.Data_t* data, sbyte* s)
    {
        *(sbyte**)((byte*)data + 4) = null;
        *(int*)((byte*)data + 8) = 1;
        *(char**)data = ConvertStringToBstr(s);
        return data;
    }

    /// <summary>
    /// Uses the same allocate, construct and free-on-throw sequence as AssignAnsiString, but bstr's
    /// previous contents are overwritten, not released.
    /// </summary>
    internal static unsafe _bstr_t* ConstructBstr(_bstr_t* bstr, sbyte* s)
    {
        _bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(12u);
        if (data != null)
        {
            try
            {
                ConstructBstrData(data, s);
            }
            catch
            {
                delete((void*)data);
                throw;
            }
        }
        *(_bstr_t.Data_t**)bstr = data;
        if (data == null)
        {
            _com_issue_error(HResults.E_OUTOFMEMORY);
        }
        return bstr;
    }

    internal static unsafe IBugSlayerPtr* ConstructEmptyPointer(IBugSlayerPtr* pointer)
    {
        *(int*)pointer = 0;
        return pointer;
    }

    internal static bool IsFlagSet()
    {
        return avp;
    }

    /// <summary>
    /// A node's value sits 12 bytes in, after its left, parent and right links; both const-iterator
    /// accessors return that address.
    /// </summary>
    internal static unsafe std.gu* GetConstIteratorValue(std.gt* iterator)
    {
        return (std.gu*)(*(byte**)iterator + 12);
    }

    internal static unsafe std.gu* GetConstIteratorPointer(std.gt* iterator)
    {
        return (std.gu*)(*(byte**)iterator + 12);
    }

    /// <summary>
    /// Delegates the search to FindTreeNode and stores whatever node it returns in result.
    /// </summary>
    internal static unsafe std.gr* FindInTree(std.gs* tree, std.gr* result, uint* _Keyval)
    {
        *(std.gw._Node**)result = FindTreeNode(tree, _Keyval);
        return result;
    }

    internal static unsafe std.gt* ConstructTreeConstIterator(std.gt* iterator)
    {
        *(std.gw._Node**)iterator = null;
        return iterator;
    }

    internal static unsafe std.br* ConstructTreeIterator(std.br* iterator)
    {
        *(std.gw._Node**)iterator = null;
        return iterator;
    }

    /// <summary>
    /// The element count is the 32-bit field at offset 8, after the head-node pointer at offset 4.
    /// </summary>
    internal static unsafe uint GetTreeSize(std.gs* tree)
    {
        return *(uint*)((byte*)tree + 8);
    }

    internal static unsafe std.br* IncrementTreeIterator(std.br* iterator)
    {
        IncrementTreeIterator((std.gt*)iterator);
        return iterator;
    }

    internal static unsafe std.gr* IncrementTreeIterator(std.gr* iterator)
    {
        IncrementTreeIterator((std.gt*)iterator);
        return iterator;
    }

    /// <summary>
    /// The key is the first uint of the stored pair; pairs are eight bytes, copied as two ints by
    /// CopyPair and the ConstructPair helpers.
    /// </summary>
    internal static unsafe uint* GetKeyOfValue(std.gu* _Val)
    {
        return (uint*)_Val;
    }

    internal static unsafe uint* GetNodeKey(std.gw._Node* _Pnode)
    {
        return (uint*)((byte*)_Pnode + 12);
    }

    internal static unsafe std.gr* MoveIterator(std.gr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Fixed limit, independent of the allocator's state.
    /// </summary>
    internal static unsafe uint GetAllocatorMaxSize(std.hb* allocator)
    {
        return 536870911u;
    }

    internal static unsafe uint GetTreeMaxSize(std.gs* tree)
    {
        return 536870911u;
    }

    internal static unsafe std.gr* ForwardIterator(std.gr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.gu* CopyPair(std.gu* pair, std.gu* _Right)
    {
        *(int*)pair = *(int*)_Right;
        *(int*)((byte*)pair + 4) = *(int*)((byte*)_Right + 4);
        return pair;
    }

    internal static unsafe void ConstructPair(std.hb* allocator, std.gu* _Ptr, std.gu* _Val)
    {
        // A null _Ptr makes construction a no-op.
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
            *(int*)((byte*)_Ptr + 4) = *(int*)((byte*)_Val + 4);
        }
    }

    internal static unsafe void ConstructPairAt(std.hb* _Alval, std.gu* _Pdest, std.gu* _Src)
    {
        if (_Pdest != null)
        {
            *(int*)_Pdest = *(int*)_Src;
            *(int*)((byte*)_Pdest + 4) = *(int*)((byte*)_Src + 4);
        }
    }

    internal static unsafe std.gu* MovePair(std.gu* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.gr* InsertWithHint(std.gs* tree, std.gr* result, std.br _Where, std.gu* _Val)
    {
        // BuyTreeNode copies _Val into a new node first, then InsertTreeNode places it using
        // _Where and writes the resulting iterator to result.
        InsertTreeNode(tree, result, _Where, BuyTreeNode((std.gy*)tree, _Val));
        return result;
    }

    internal static unsafe std.gu* GetIteratorValue(std.br* iterator)
    {
        return (std.gu*)(*(byte**)iterator + 12);
    }

    internal static unsafe std.gu* GetPairIteratorValue(std.gr* iterator)
    {
        return (std.gu*)(*(byte**)iterator + 12);
    }

    internal static unsafe std.gx* ConstructTreeValue(std.gx* value, std.bn _Parg)
    {
        return value;
    }

    internal static unsafe std.hg* ConstructNodeAllocator(std.hg* nodeAllocator, std.hb* allocator)
    {
        return nodeAllocator;
    }

    internal static unsafe std.gw* ConstructTreeNodes(std.gw* nodes, std.bn* _Parg, std.hb* _Al)
    {
        return nodes;
    }

    internal static unsafe std.gw._Node* AllocateNodes(std.hg* nodeAllocator, uint _Count)
    {
        return dcj(_Count, null);
    }

    internal static unsafe std.hb* ConstructAllocator(std.hb* allocator, std.hb* other)
    {
        return allocator;
    }

    internal static unsafe std.hb* ConstructAllocator(std.hb* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Deletes only the head node at offset 4; the nodes below it must be freed separately, e.g. by
    /// EraseSubtree.
    /// </summary>
    internal static unsafe void FreeHeadNode(std.gy* tree)
    {
        delete((void*)*(std.gw._Node**)((byte*)tree + 4));
    }

    /// <summary>
    /// Frees every node reachable from _Rootnode down to the nil sentinels, marked by a nonzero
    /// byte at offset 21. Right subtrees are erased recursively, while the left spine is walked in
    /// the loop. E.g. for a root with only a left child A, the root's nil right yields nothing, the
    /// root is deleted, and A is handled next. Size and head links are not updated here.
    /// </summary>
    internal static unsafe void EraseSubtree(std.gs* tree, std.gw._Node* _Rootnode)
    {
        std.gw._Node* node = _Rootnode;
        while (*((sbyte*)node + 21) == 0)
        {
            EraseSubtree(tree, *(std.gw._Node**)((byte*)node + 8));
            node = *(std.gw._Node**)node;
            delete((void*)_Rootnode);
            _Rootnode = node;
        }
    }

    /// <summary>
    /// Iterators compare equal only when they hold the same node.
    /// </summary>
    internal static unsafe bool IteratorsEqual(std.br* iterator, std.br* _Right)
    {
        return *(std.gw._Node**)iterator == *(std.gw._Node**)_Right;
    }

    internal static unsafe bool IteratorsNotEqual(std.br* iterator, std.br* _Right)
    {
        return *(std.gw._Node**)iterator != *(std.gw._Node**)_Right;
    }

    internal static unsafe std.gw._Node* GetIteratorNode(std.gt* iterator)
    {
        return *(std.gw._Node**)iterator;
    }

    /// <summary>
    /// The head node's left, parent and right links hold the leftmost node, the root and the
    /// rightmost node; these accessors return the addresses of those links.
    /// </summary>
    internal static unsafe std.gw._Node** GetRightmostNode(std.gs* tree)
    {
        return (std.gw._Node**)(*(byte**)((byte*)tree + 4) + 8);
    }

    internal static unsafe std.gw._Node** GetRootNode(std.gs* tree)
    {
        return (std.gw._Node**)(*(byte**)((byte*)tree + 4) + 4);
    }

    /// <summary>
    /// The colour is the byte at offset 20, and the nil flag is the byte after it at 21.
    /// </summary>
    internal static unsafe sbyte* GetNodeColor(std.gw._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 20);
    }

    internal static unsafe void DestroyPair(std.gu* _Ptr)
    {
    }

    internal static unsafe void DestroyPairWithAllocator(std.hb* allocator, std.gu* _Ptr)
    {
    }

    internal static unsafe void DestroyPairAt(std.hb* _Alval, std.gu* _Pdest)
    {
    }

    internal static unsafe std.gu* ForwardPair(std.gu* _Val)
    {
        return _Val;
    }

    internal static unsafe std.gu* GetNodeValue(std.gw._Node* _Pnode)
    {
        return (std.gu*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// count is ignored; each call frees one node.
    /// </summary>
    internal static unsafe void DeallocateNode(std.hg* nodeAllocator, std.gw._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe sbyte* GetNodeIsNil(std.gw._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 21);
    }

    internal static unsafe std.gw._Node** GetNodeParent(std.gw._Node* _Pnode)
    {
        return (std.gw._Node**)((byte*)_Pnode + 4);
    }

    internal static unsafe std.gw._Node** GetNodeRight(std.gw._Node* _Pnode)
    {
        return (std.gw._Node**)((byte*)_Pnode + 8);
    }

    internal static unsafe std.br* DecrementTreeIterator(std.br* iterator)
    {
        DecrementTreeIterator((std.gt*)iterator);
        return iterator;
    }

    /// <summary>
    /// end() is the head node itself, so an iterator equal to it points past the last element.
    /// </summary>
    internal static unsafe std.gr* GetTreeEnd(std.gs* tree, std.gr* result)
    {
        *(std.gw._Node**)result = *(std.gw._Node**)((byte*)tree + 4);
        return result;
    }

    /// <summary>
    /// The container argument is not recorded; the iterator holds only the node pointer.
    /// </summary>
    internal static unsafe std.gt* ConstructTreeConstIterator(std.gt* iterator, std.gw._Node* _Pnode, std.gy* _Plist)
    {
        *(std.gw._Node**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe std.br* ConstructTreeIterator(std.br* iterator, std.gw._Node* _Pnode, std.gy* _Plist)
    {
        *(std.gw._Node**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe std.gr* ConstructPairIterator(std.gr* iterator, std.gw._Node* _Pnode, std.gy* _Plist)
    {
        *(std.gw._Node**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe std.gw._Node** GetNodeLeft(std.gw._Node* _Pnode)
    {
        return (std.gw._Node**)_Pnode;
    }

    internal static unsafe std.gw._Node** GetLeftmostNode(std.gs* tree)
    {
        return (std.gw._Node**)*(std.gw._Node**)((byte*)tree + 4);
    }
}
