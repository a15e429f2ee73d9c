/*
 * Native helpers for a symbol storage object and the containers, COM holders and callback handle
 * it works with, all reading raw memory at fixed byte offsets where pointers are stored as 32-bit
 * ints. Symbol records live in a vector of 72-byte raw_symbol_info slots, with begin, end and
 * capacity at offsets 0, 4 and 8; the push, move, swap and tidy helpers keep those three fields
 * consistent and pass element copying and destruction to CopyConstructSymbolInfo and
 * DestroySymbolInfo. The map types acz, ada and adb wrap trees whose head node sits at offset 4
 * and element count at offset 8. Pair strings are _bstr_t values whose shared data carries a count
 * at data offset 8, which is raised on copy and dropped through ReleaseBstrData. The storage keeps
 * an initialization phase at offset 76 that ReloadForCurrentPhase uses to choose which of fwv,
 * fww, fwx and fwy to run, and it reaches its managed callback through a GCHandle stored as an
 * int.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ATL;
using ITS_qmStorage;
using ITS_tsudfcom;
using ZendeDor;
using ZendeDor.PLDataLoader.Native;
using ZendeDor.PLDataLoader.Native.details;

internal partial class Module1
{
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MatchesDataFeedNameCategoryAndExchange(by_df_and_name_and_cat_and_exchange* self, raw_symbol_info* rsi)
	{
		// All three must match: the base data-feed-and-name test, the int at self+8 against
		// rsi+60, and the string at self+12 against rsi+36 (CompareBstr must return 0). The cheaper checks
		// come first, so CompareBstr runs only when they pass.
		return MatchesDataFeedAndName((by_df_and_name*)self, rsi) && *(int*)((long)self + 8) == *(int*)((long)rsi + 60) && (CompareBstr((_bstr_t*)((long)self + 12), (_bstr_t*)((long)rsi + 36)) == 0);
	}

	/// <summary>
	/// Only the by_df_and_name base part is torn down, and that base starts at the same address as
	/// the object.
	/// </summary>
	internal static unsafe void DestroyByDataFeedNameAndCategory(by_df_and_name_and_category* self)
	{
		DestroyByDataFeedAndName((by_df_and_name*)self);
	}

	internal static unsafe void SinkAddRef(sink* self)
	{
		// The reference count is the int at offset 4, which is the same int IncrementRefCount(lg*)
		// changes through the lg placed there; the new count is discarded here.
		InterlockedIncrement((int*)((long)self + 4));
	}

	internal static unsafe void SinkRelease(sink* self)
	{
		// Nothing in this method frees the sink when the count reaches zero, and SinkDestroy has
		// an empty body.
		InterlockedDecrement((int*)((long)self + 4));
	}

	/// <summary>
	/// Clears the owner field at offset 40, the one SinkSetOwner fills, and always reports 0.
	/// </summary>
	internal static unsafe int SinkResetOwner(sink* self)
	{
		*(int*)((long)self + 40) = 0;
		return 0;
	}

	internal static unsafe void SinkDestroy(sink* self)
	{
	}

	/// <summary>
	/// The owner pointer is stored as a 32-bit int, like every other pointer field in this layout.
	/// </summary>
	internal static unsafe void SinkSetOwner(sink* self, ISinkOwner* pOwner)
	{
		*(int*)((long)self + 40) = (int)pOwner;
	}

	/// <summary>
	/// Each map type has its tree at the same address, so destroying the map means destroying that
	/// tree: acz uses adg, ada uses adi and adb uses adj.
	/// </summary>
	internal static unsafe void DestroyMap(std.acz* self)
	{
		DestroyTree((std.adg*)(void*)self);
	}

	internal static unsafe void DestroyMap(std.ada* self)
	{
		DestroyTree((std.adi*)(void*)self);
	}

	internal static unsafe void DestroyMap(std.adb* self)
	{
		DestroyTree((std.adj*)(void*)self);
	}

	internal static DateTime OleDateToDateTime(int Source)
	{
		// Source is a whole number of OLE Automation days, widened to double, so the result always
		// has a midnight time. Values outside the range DateTime.FromOADate accepts make it throw
		// ArgumentException.
		return DateTime.FromOADate(Source);
	}

	[SpecialName]
	internal static unsafe by_data_feed* AssignByDataFeed(by_data_feed* self, by_data_feed* source)
	{
		// The feed's shared string (a _bstr_t at 0) is assigned as a _bstr_t: the string held
		// before is released, and the new one's count (at offset 8) is raised, because both
		// holders later release it.
		AssignBstr((_bstr_t*)self, (_bstr_t*)source);
		return self;
	}

	internal static unsafe void SetInitializationPhase(CSymbolStorageImpl* self, eInitializationPhase initPhase)
	{
		// The new phase is stored and acted on only when the current value at offset 76 is
		// non-zero. Once that field is 0, every call is ignored and the phase stays 0.
		if (0 != *(int*)((long)self + 76))
		{
			*(int*)((long)self + 76) = (int)initPhase;
			// Full runs fwv, fww, fwx and fwy in that order, Partial runs only fwv, and any other
			// phase is stored without running anything.
			if (initPhase != eInitializationPhase.Full)
			{
				if (initPhase == eInitializationPhase.Partial)
				{
					fwv(self);
				}
			}
			else
			{
				fwv(self);
				fww(self);
				fwx(self);
				fwy(self);
			}
		}
	}

	internal static unsafe void OnStorageDataChanged(CSymbolStorageImpl* self, uint Mask, int ValueID)
	{
		// Unlike ReloadForCurrentPhase, this runs all four steps whatever the stored phase is, and
		// it tells the managed callback only after they finish.
		fwv(self);
		fww(self);
		fwx(self);
		fwy(self);
		// The int at offset 80 is a GCHandle turned back into an IntPtr. A null target makes the
		// call throw NullReferenceException, and a target of another type makes the cast throw
		// InvalidCastException.
		IntPtr intPtr = new IntPtr(*(int*)((long)self + 80));
		GCHandle val = (GCHandle)intPtr;
		((ISymbolsStorageCallback)val.Target).OnDataChanged();
	}

	internal static unsafe void RefreshAll(CSymbolStorageImpl* self)
	{
		// These are the same four steps as a Full phase; the phase is neither checked nor changed,
		// and the callback is not notified.
		fwv(self);
		fww(self);
		fwx(self);
		fwy(self);
	}

	internal static unsafe int GetExchangeIdOrUndefined(CSymbolStorageImpl* self, string exchange)
	{
		int num = GetExchangeId(self, exchange);
		// GetExchangeId reports an unknown exchange as 0, so the id of "UNDEF" is used instead.
		// That id can itself be 0 if "UNDEF" is unknown too.
		if (0 == num)
		{
			num = GetExchangeId(self, "UNDEF");
		}
		return num;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreDoublesEqual(double* _1, double* _2)
	{
		// The tolerance is absolute, so 1.0 and 1.0000000000005 count as equal while 1.0 and
		// 1.000000000002 do not. Near 1e6 the spacing between doubles is larger than 1e-12, so the
		// test becomes exact there, and NaN never equals anything, including itself.
		return Math.Abs(*_1 - *_2) <= 1E-12;
	}

	internal static unsafe void ReloadForCurrentPhase(CSymbolStorageImpl* self)
	{
		// Reads the phase that SetInitializationPhase stored at offset 76 and repeats the same
		// dispatch. A phase of 0, or anything other than Full or Partial, runs nothing.
		eInitializationPhase phase = (eInitializationPhase)(*(int*)((long)self + 76));
		if (phase != eInitializationPhase.Full)
		{
			if (phase == eInitializationPhase.Partial)
			{
				fwv(self);
			}
		}
		else
		{
			fwv(self);
			fww(self);
			fwx(self);
			fwy(self);
		}
	}

	internal static unsafe uint IncrementRefCount(lg* self)
	{
		// Works on the int at offset 0 of lg; inside a sink the lg sits at offset 4, so this is
		// the count that SinkAddRef raises. The value after the change is returned.
		return (uint)InterlockedIncrement((int*)self);
	}

	internal static unsafe uint DecrementRefCount(lg* self)
	{
		return (uint)InterlockedDecrement((int*)self);
	}

	internal static unsafe ItsTablePtr* ConstructTablePtr(ItsTablePtr* self)
	{
		*(int*)self = 0;
		// The holder starts empty, so GetTable on it returns null.
		return self;
	}

	internal static unsafe ItsTablePtr* ConstructTablePtr(ItsTablePtr* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
	{
		*(int*)self = 0;
		// The holder is zeroed before CreateComPtrInstance runs, so it starts out empty.
		int num = CreateComPtrInstance(self, clsid, pOuter, dwClsContext);
		// A non-negative result, or this one negative code, returns normally. Any other negative
		// HRESULT is raised through _com_issue_error.
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return self;
	}

	internal static unsafe ItsTable* GetTable(ItsTablePtr* self)
	{
		// This read is unchecked, so an empty holder yields null, unlike GetStorage and the other
		// getters that raise E_POINTER.
		return (ItsTable*)(*(int*)self);
	}

	internal static unsafe int GetTypeInfoCount(li* self, uint* pctinfo)
	{
		if (pctinfo == null)
		{
			// With a null out pointer nothing is written; otherwise one type info is reported and
			// 0 is returned.
			return HResults.E_POINTER;
		}
		*(int*)pctinfo = 1;
		return 0;
	}

	internal static unsafe IqmStoragePtr* ConstructStoragePtr(IqmStoragePtr* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
	{
		*(int*)self = 0;
		// Uses the same zero-then-create rule and the same tolerated code as the ItsTablePtr
		// constructor.
		int num = CreateComPtrInstance(self, clsid, pOuter, dwClsContext);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return self;
	}

	internal static unsafe IqmStorage* GetStorage(IqmStoragePtr* self)
	{
		uint num = (uint)(*(int*)self);
		// An empty holder raises E_POINTER through _com_issue_error instead of returning null.
		if (num == 0)
		{
			_com_issue_error(HResults.E_POINTER);
		}
		return (IqmStorage*)num;
	}

	internal static unsafe boost.ade* ConstructSinkPtr(boost.ade* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe sink* GetSink(boost.ade* self)
	{
		// GetSink and DereferenceSink both return the stored pointer as it is, null included, and
		// neither changes the sink's count.
		return (sink*)(*(int*)self);
	}

	internal static unsafe sink* DereferenceSink(boost.ade* self)
	{
		return (sink*)(*(int*)self);
	}

	internal static unsafe std.adf* ConstructSymbolVector(std.adf* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4) = 0;
		*(int*)((long)self + 8) = 0;
		// An empty vector has begin, end and capacity all 0, and TidySymbolVector treats a begin
		// of 0 as nothing to free.
		return self;
	}

	internal static unsafe void DestroySymbolVector(std.adf* self)
	{
		TidySymbolVector(self);
	}

	/// <summary>
	/// Each raw_symbol_info slot is 72 bytes. If _Val points into this vector's own storage, its
	/// index is taken before ReserveSymbolVector may reallocate, and the source address is rebuilt from the new
	/// buffer afterwards. For example, with begin 1000 and _Val 1144 the index is 2; if growth
	/// moves begin to 5000, the copy reads from 5144.
	/// </summary>
	internal static unsafe void PushBackSymbol(std.adf* self, raw_symbol_info* _Val)
	{
		// num is the current end pointer; the test is the same half-open range check as
		// IsInsideSymbolVector.
		uint num = (uint)(*(int*)((long)self + 4));
		if ((uint)_Val < num && (uint)(*(int*)self) <= (uint)_Val)
		{
			int num2 = ((int)_Val - *(int*)self) / 72;
			// When end equals capacity there is no free slot, so ReserveSymbolVector is asked to
			// make room for one more element.
			if ((int)num == *(int*)((long)self + 8))
			{
				ReserveSymbolVector(self, 1u);
			}
			raw_symbol_info* source = (raw_symbol_info*)((long)num2 * 72L + (long)(*(int*)self));
			// The new element is built at the end pointer read again after the reserve, because
			// the buffer may have moved.
			raw_symbol_info* ptr = *(raw_symbol_info**)((long)self + 4);
			raw_symbol_info* pInst2 = ptr;
			bool flag = false;
			try
			{
				// A null end skips the copy and is still marked as done.
				if (ptr == null)
				{
					flag = true;
				}
				else
				{
					CopyConstructSymbolInfo(ptr, source);
					flag = true;
				}
			}
			finally
			{
				// flag is still false only if CopyConstructSymbolInfo threw; the slot is then
				// passed to delete, the exception propagates, and end is not advanced.
				if (!flag)
				{
					delete((void*)pInst2, (void*)ptr);
				}
			}
			*(int*)((long)self + 4) = *(int*)((long)self + 4) + 72;
		}
		else
		{
			// _Val lies outside the buffer, so a reallocation cannot leave it dangling and it is
			// copied directly.
			if ((int)num == *(int*)((long)self + 8))
			{
				ReserveSymbolVector(self, 1u);
			}
			raw_symbol_info* ptr = *(raw_symbol_info**)((long)self + 4);
			raw_symbol_info* pInst = ptr;
			bool flag = false;
			try
			{
				if (ptr == null)
				{
					flag = true;
				}
				else
				{
					CopyConstructSymbolInfo(ptr, _Val);
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete((void*)pInst, (void*)ptr);
				}
			}
			*(int*)((long)self + 4) = *(int*)((long)self + 4) + 72;
		}
	}

	/// <summary>
	/// ContainerBaseSwapAll swaps the container bases first, then begin, end and capacity are exchanged pair by
	/// pair.
	/// </summary>
	internal static unsafe void SwapSymbolVectors(std.adf* self, std.adf* _Right)
	{
		if (self != _Right)
		{
			ContainerBaseSwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
			raw_symbol_info* ptr = (raw_symbol_info*)(*(int*)self);
			*(int*)self = *(int*)_Right;
			*(int*)_Right = (int)ptr;
			ptr = *(raw_symbol_info**)((long)self + 4);
			*(int*)((long)self + 4) = *(int*)((long)_Right + 4);
			*(int*)((long)_Right + 4) = (int)ptr;
			ptr = *(raw_symbol_info**)((long)self + 8);
			*(int*)((long)self + 8) = *(int*)((long)_Right + 8);
			*(int*)((long)_Right + 8) = (int)ptr;
		}
	}

	internal static unsafe void SwapMaps(std.acz* self, std.acz* _Right)
	{
		// Swapping a map with itself does nothing. Otherwise the container bases, the head node at
		// offset 4 and the count at offset 8 are exchanged, so no node is copied or freed.
		if (self != _Right)
		{
			ContainerBaseSwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
			std.ady._Node* ptr = *(std.ady._Node**)((long)self + 4);
			*(int*)((long)self + 4) = *(int*)((long)_Right + 4);
			*(int*)((long)_Right + 4) = (int)ptr;
			uint num = (uint)(*(int*)((long)self + 8));
			*(int*)((long)self + 8) = *(int*)((long)_Right + 8);
			*(int*)((long)_Right + 8) = (int)num;
		}
	}

	internal static unsafe std.adh* GetTreeEnd(std.adg* self, std.adh* result)
	{
		*(int*)result = *(int*)((long)self + 4);
		return result;
	}

	internal static unsafe void SwapMaps(std.ada* self, std.ada* _Right)
	{
		// Performs the same exchange as the acz overload, for ada maps.
		if (self != _Right)
		{
			ContainerBaseSwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
			std.aef._Node* ptr = *(std.aef._Node**)((long)self + 4);
			*(int*)((long)self + 4) = *(int*)((long)_Right + 4);
			*(int*)((long)_Right + 4) = (int)ptr;
			uint num = (uint)(*(int*)((long)self + 8));
			*(int*)((long)self + 8) = *(int*)((long)_Right + 8);
			*(int*)((long)_Right + 8) = (int)num;
		}
	}

	internal static unsafe void SwapMaps(std.adb* self, std.adb* _Right)
	{
		if (self != _Right)
		{
			ContainerBaseSwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
			std.ael._Node* ptr = *(std.ael._Node**)((long)self + 4);
			*(int*)((long)self + 4) = *(int*)((long)_Right + 4);
			*(int*)((long)_Right + 4) = (int)ptr;
			uint num = (uint)(*(int*)((long)self + 8));
			*(int*)((long)self + 8) = *(int*)((long)_Right + 8);
			*(int*)((long)_Right + 8) = (int)num;
		}
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static SymbolsStorageCallbackRoot* ConstructCallbackRoot(SymbolsStorageCallbackRoot* self)
	{
		// The handle starts with a null target and is stored as a 32-bit int at offset 0.
		// AssignCallbackRoot sets the target later.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc((object)null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void DestroyCallbackRoot(SymbolsStorageCallbackRoot* self)
	{
		IntPtr intPtr = new IntPtr(*(int*)self);
		GCHandle val = (GCHandle)intPtr;
		// Freeing the handle lets the callback object be collected. The field is then zeroed, and
		// converting a 0 handle in a later Get or Assign makes GCHandle throw
		// InvalidOperationException.
		val.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static SymbolsStorageCallbackRoot* AssignCallbackRoot(SymbolsStorageCallbackRoot* self, ISymbolsStorageCallback t)
	{
		IntPtr intPtr = new IntPtr(*(int*)self);
		GCHandle val = (GCHandle)intPtr;
		// The target is replaced in place and the stored handle value does not change, so every
		// copy of that int reaches the new callback.
		val.Target = (object)t;
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static ISymbolsStorageCallback GetCallbackRootTarget(SymbolsStorageCallbackRoot* self)
	{
		IntPtr intPtr = new IntPtr(*(int*)self);
		GCHandle val = (GCHandle)intPtr;
		// Returns null until a callback has been assigned.
		return (ISymbolsStorageCallback)val.Target;
	}

	internal static unsafe std.acu* ConstructIterator(std.acu* self)
	{
		// Builds the adl part, which sits at the same address.
		ConstructIterator((std.adl*)self);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsDiffer(std.acu* self, std.acu* _Right)
	{
		// Iterators compare by node pointer only.
		return (*(int*)self != *(int*)_Right) ? true : false;
	}

	internal static unsafe std.adm* DereferenceIterator(std.adl* self)
	{
		// The value pair starts 12 bytes into a node, after the left, parent and right links.
		return (std.adm*)(*(int*)self + 12);
	}

	internal static unsafe IqmStorageNotify* GetStorageNotify(IqmStorageNotifyPtr* self)
	{
		uint num = (uint)(*(int*)self);
		if (num == 0)
		{
			// Same E_POINTER rule as GetStorage.
			_com_issue_error(HResults.E_POINTER);
		}
		return (IqmStorageNotify*)num;
	}

	internal static unsafe ItsRequestPtr* ConstructRequestPtr(ItsRequestPtr* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
	{
		*(int*)self = 0;
		int num = CreateComPtrInstance(self, clsid, pOuter, dwClsContext);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return self;
	}

	internal static unsafe ItsRequest* GetRequest(ItsRequestPtr* self)
	{
		// Unchecked; GetRequestChecked is the variant that raises E_POINTER on an empty holder.
		return (ItsRequest*)(*(int*)self);
	}

	internal static unsafe ItsRequest* GetRequestChecked(ItsRequestPtr* self)
	{
		uint num = (uint)(*(int*)self);
		if (num == 0)
		{
			_com_issue_error(HResults.E_POINTER);
		}
		return (ItsRequest*)num;
	}

	internal static unsafe IqmDictionary* GetDictionary(IqmDictionaryPtr* self)
	{
		uint num = (uint)(*(int*)self);
		if (num == 0)
		{
			_com_issue_error(HResults.E_POINTER);
		}
		return (IqmDictionary*)num;
	}

	internal static unsafe IqmExpirationDateCalculatorPtr* ConstructExpirationCalculatorPtr(IqmExpirationDateCalculatorPtr* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
	{
		*(int*)self = 0;
		int num = CreateComPtrInstance(self, clsid, pOuter, dwClsContext);
		if (num < 0 && num != -2147467262)
		{
			_com_issue_error(num);
		}
		return self;
	}

	internal static unsafe IqmExpirationDateCalculator* GetExpirationCalculator(IqmExpirationDateCalculatorPtr* self)
	{
		uint num = (uint)(*(int*)self);
		if (num == 0)
		{
			_com_issue_error(HResults.E_POINTER);
		}
		return (IqmExpirationDateCalculator*)num;
	}

	internal static unsafe void ReleasePairString(std.adr* self)
	{
		// The _bstr_t sits at offset 4, after the int key. ReleaseBstrData drops this pair's share
		// of the data, and zeroing the field stops a second call from releasing it again.
		_bstr_t* bstr = (_bstr_t*)((long)self + 4);
		uint data = (uint)(*(int*)bstr);
		if (data != 0u)
		{
			ReleaseBstrData(data);
			*(int*)bstr = 0;
		}
	}

	internal static unsafe void ReleasePairString(std.adm* self)
	{
		// Performs the same release as the adr overload.
		_bstr_t* bstr = (_bstr_t*)((long)self + 4);
		uint data = (uint)(*(int*)bstr);
		if (data != 0u)
		{
			ReleaseBstrData(data);
			*(int*)bstr = 0;
		}
	}

	internal static unsafe void ReleasePairString(std.ads* self)
	{
		_bstr_t* bstr = (_bstr_t*)((long)self + 4);
		uint data = (uint)(*(int*)bstr);
		if (data != 0u)
		{
			ReleaseBstrData(data);
			*(int*)bstr = 0;
		}
	}

	internal static unsafe void ReleasePairString(std.adt* self)
	{
		_bstr_t* bstr = (_bstr_t*)((long)self + 4);
		uint data = (uint)(*(int*)bstr);
		if (data != 0u)
		{
			ReleaseBstrData(data);
			*(int*)bstr = 0;
		}
	}

	internal static unsafe void SwapSinkPtrs(boost.ade* self, boost.ade* rhs)
	{
		// Only the raw pointers are exchanged; neither sink's count changes, because each still
		// has exactly one holder.
		sink* ptr = (sink*)(*(int*)self);
		*(int*)self = *(int*)rhs;
		*(int*)rhs = (int)ptr;
	}

	internal static unsafe std.adf* ConstructSymbolVector(std.adf* self, std.adf* _Right)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4) = 0;
		*(int*)((long)self + 8) = 0;
		// self is zeroed first, so TidySymbolVector has nothing to free; self then takes _Right's
		// three pointers and _Right is left empty. Constructing from itself leaves the vector
		// zeroed.
		if (self != _Right)
		{
			TidySymbolVector(self);
			ContainerBaseSwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
			*(int*)self = *(int*)_Right;
			*(int*)((long)self + 4) = *(int*)((long)_Right + 4);
			*(int*)((long)self + 8) = *(int*)((long)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((long)_Right + 4) = 0;
			*(int*)((long)_Right + 8) = 0;
		}
		return self;
	}

	internal static unsafe std.adf* MoveAssignSymbolVector(std.adf* self, std.adf* _Right)
	{
		if (self != _Right)
		{
			// self's own elements are destroyed and its buffer freed before it takes _Right's
			// pointers. _Right is left empty but usable, and self-assignment changes nothing.
			TidySymbolVector(self);
			ContainerBaseSwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
			*(int*)self = *(int*)_Right;
			*(int*)((long)self + 4) = *(int*)((long)_Right + 4);
			*(int*)((long)self + 8) = *(int*)((long)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((long)_Right + 4) = 0;
			*(int*)((long)_Right + 8) = 0;
		}
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsInsideSymbolVector(std.adf* self, raw_symbol_info* _Ptr)
	{
		// Half-open test [begin, end): with begin 1000 and end 1216, 1144 is inside and 1216 is
		// not.
		return (uint)_Ptr < (uint)(*(int*)((long)self + 4)) && (uint)(*(int*)self) <= (uint)_Ptr;
	}

	internal static unsafe void TidySymbolVector(std.adf* self)
	{
		// A begin of 0 means there is no buffer, so only the zeroing at the end runs.
		if (*(int*)self != 0)
		{
			ContainerBaseOrphanAll((std._Container_base0*)self);
			int num = *(int*)((long)self + 4);
			int num2 = *(int*)self;
			if (num2 != num)
			{
				// Each 72-byte slot from begin up to end is destroyed; slots between end and
				// capacity are not touched.
				do
				{
					DestroySymbolInfo((raw_symbol_info*)num2);
					num2 += 72;
				}
				while (num2 != num);
			}
			// The whole buffer is freed once, through the begin pointer.
			delete(*(void**)self);
		}
		*(int*)self = 0;
		*(int*)((long)self + 4) = 0;
		*(int*)((long)self + 8) = 0;
	}

	internal static unsafe void OrphanSymbolRange(std.adf* self, raw_symbol_info* first, raw_symbol_info* last)
	{
	}

	/// <summary>
	/// Starts with begin, end and capacity at 0; the allocator argument is not read.
	/// </summary>
	internal static unsafe std.adu* ConstructVectorValue(std.adu* self, std.adp* _Al)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4) = 0;
		*(int*)((long)self + 8) = 0;
		return self;
	}

	internal static unsafe void DestroyVectorValue(std.adu* self)
	{
	}

	internal static unsafe std.adp* ConstructAllocator(std.adp* self)
	{
		// These allocators carry no state, so constructing, assigning and GetAllocator only hand
		// back a pointer.
		return self;
	}

	[SpecialName]
	internal static unsafe std.adp* AssignAllocator(std.adp* self, std.adp* other)
	{
		return self;
	}

	internal static unsafe std.adh* FindInTree(std.adg* self, std.adh* result, int* _Keyval)
	{
		*(int*)result = (int)FindTreeNode(self, _Keyval);
		return result;
	}

	internal static unsafe void SwapTrees(std.adg* self, std.adg* _Right)
	{
		// Exchanges the bases, head and count exactly as SwapMaps does, here on the adg tree.
		if (self != _Right)
		{
			ContainerBaseSwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
			std.ady._Node* ptr = *(std.ady._Node**)((long)self + 4);
			*(int*)((long)self + 4) = *(int*)((long)_Right + 4);
			*(int*)((long)_Right + 4) = (int)ptr;
			uint num = (uint)(*(int*)((long)self + 8));
			*(int*)((long)self + 8) = *(int*)((long)_Right + 8);
			*(int*)((long)_Right + 8) = (int)num;
		}
	}

	internal static unsafe std.ady._Node** GetTreeHead(std.adg* self)
	{
		return (std.ady._Node**)(*(int*)((long)self + 4));
	}

	internal static unsafe void FreeTreeHead(std.adz* self)
	{
		// Frees only the head node stored at offset 4; no other node is walked or freed.
		delete(*(void**)((long)self + 4));
	}

	internal static unsafe int* NodeKey(std.ady._Node* _Pnode)
	{
		// ady and aef nodes hold their key 12 bytes in, at the start of the value pair.
		return (int*)(void*)((long)_Pnode + 12);
	}

	internal static unsafe std.adv* ConstructAllocator(std.adv* self)
	{
		return self;
	}

	internal static unsafe std.aed* GetTreeEnd(std.adi* self, std.aed* result)
	{
		*(int*)result = *(int*)((long)self + 4);
		return result;
	}

	internal static unsafe std.aed* FindInTree(std.adi* self, std.aed* result, int* _Keyval)
	{
		*(int*)result = (int)FindTreeNode(self, _Keyval);
		return result;
	}

	internal static unsafe void SwapTrees(std.adi* self, std.adi* _Right)
	{
		if (self != _Right)
		{
			ContainerBaseSwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
			std.aef._Node* ptr = *(std.aef._Node**)((long)self + 4);
			*(int*)((long)self + 4) = *(int*)((long)_Right + 4);
			*(int*)((long)_Right + 4) = (int)ptr;
			uint num = (uint)(*(int*)((long)self + 8));
			*(int*)((long)self + 8) = *(int*)((long)_Right + 8);
			*(int*)((long)_Right + 8) = (int)num;
		}
	}

	internal static unsafe void FreeTreeHead(std.aee* self)
	{
		delete(*(void**)((long)self + 4));
	}

	internal static unsafe int* NodeKey(std.aef._Node* _Pnode)
	{
		return (int*)(void*)((long)_Pnode + 12);
	}

	internal static unsafe std.aea* ConstructAllocator(std.aea* self)
	{
		return self;
	}

	internal static unsafe std.aej* GetTreeEnd(std.adj* self, std.aej* result)
	{
		*(int*)result = *(int*)((long)self + 4);
		return result;
	}

	internal static unsafe std.aej* FindInTree(std.adj* self, std.aej* result, int* _Keyval)
	{
		*(int*)result = (int)FindTreeNode(self, _Keyval);
		return result;
	}

	internal static unsafe void SwapTrees(std.adj* self, std.adj* _Right)
	{
		if (self != _Right)
		{
			ContainerBaseSwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
			std.ael._Node* ptr = *(std.ael._Node**)((long)self + 4);
			*(int*)((long)self + 4) = *(int*)((long)_Right + 4);
			*(int*)((long)_Right + 4) = (int)ptr;
			uint num = (uint)(*(int*)((long)self + 8));
			*(int*)((long)self + 8) = *(int*)((long)_Right + 8);
			*(int*)((long)_Right + 8) = (int)num;
		}
	}

	internal static unsafe void FreeTreeHead(std.aek* self)
	{
		delete(*(void**)((long)self + 4));
	}

	internal static unsafe int* NodeKey(std.ael._Node* _Pnode)
	{
		// Here the key is at offset 16, four bytes later than in the other two node kinds,
		// matching DereferenceIterator for aej.
		return (int*)(void*)((long)_Pnode + 16);
	}

	internal static unsafe std.aeg* ConstructAllocator(std.aeg* self)
	{
		return self;
	}

	internal static unsafe std.adh* ConstructIterator(std.adh* self, std.ady._Node* _Pnode, std.adz* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe std.adm* DereferenceIterator(std.adh* self)
	{
		return (std.adm*)(*(int*)self + 12);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.acu* self, std.acu* _Right)
	{
		return (*(int*)self == *(int*)_Right) ? true : false;
	}

	internal static unsafe std.adm* IteratorArrow(std.adl* self)
	{
		return (std.adm*)(*(int*)self + 12);
	}

	internal static unsafe std.ady._Node* GetIteratorNode(std.adl* self)
	{
		return *(std.ady._Node**)self;
	}

	internal static unsafe std.adm* ConstructPair(std.adm* self, int* _Val1, _bstr_t* _Val2)
	{
		*(int*)self = *_Val1;
		long num = (long)self + 4;
		int num2 = *(int*)_Val2;
		*(int*)num = num2;
		if (num2 != 0)
		{
			InterlockedIncrement((int*)(num2 + 8));
		}
		return self;
	}

	internal static unsafe uint IncrementRefCount(aem* self)
	{
		// aem keeps its count at offset 4, while lg keeps its count at offset 0.
		return (uint)InterlockedIncrement((int*)((long)self + 4));
	}

	internal static unsafe std.adr* ConstructPair(std.adr* self, int* _Val1, _bstr_t* _Val2)
	{
		*(int*)self = *_Val1;
		long num = (long)self + 4;
		int num2 = *(int*)_Val2;
		*(int*)num = num2;
		if (num2 != 0)
		{
			InterlockedIncrement((int*)(num2 + 8));
		}
		return self;
	}

	internal static unsafe std.aen* DereferenceIterator(std.aed* self)
	{
		return (std.aen*)(*(int*)self + 12);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.acv* self, std.acv* _Right)
	{
		return (*(int*)self == *(int*)_Right) ? true : false;
	}

	internal static unsafe std.aef._Node* GetIteratorNode(std.aeo* self)
	{
		return *(std.aef._Node**)self;
	}

	internal static unsafe std.aen* ConstructPair(std.aen* self, int* _Val1, int* _Val2)
	{
		*(int*)self = *_Val1;
		*(int*)((long)self + 4) = *_Val2;
		return self;
	}

	internal static unsafe std.aep* DereferenceIterator(std.aej* self)
	{
		return (std.aep*)(*(int*)self + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.acw* self, std.acw* _Right)
	{
		return (*(int*)self == *(int*)_Right) ? true : false;
	}

	internal static unsafe std.ael._Node* GetIteratorNode(std.aeq* self)
	{
		return *(std.ael._Node**)self;
	}

	internal static unsafe void DestroySinkCriticalSection(sink* self)
	{
		// The critical section sits 4 bytes into the lg at offset 4, and a flag byte 24 bytes past
		// it records whether the section is live. The flag is cleared before
		// DeleteCriticalSection, so a second call does nothing.
		lg* ptr = (lg*)((long)self + 4);
		CComAutoDeleteCriticalSection* ptr2 = (CComAutoDeleteCriticalSection*)((long)ptr + 4);
		CComAutoDeleteCriticalSection* ptr3 = (CComAutoDeleteCriticalSection*)((long)ptr2 + 24);
		if (*(byte*)ptr3 != 0)
		{
			*(byte*)ptr3 = 0;
			DeleteCriticalSection((_RTL_CRITICAL_SECTION*)ptr2);
		}
	}

	internal static unsafe void MoveSymbolVector(std.adf* self, std.adf* _Right)
	{
		// Performs the same steal-and-empty steps as MoveAssignSymbolVector, without returning
		// self.
		if (self != _Right)
		{
			TidySymbolVector(self);
			ContainerBaseSwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
			*(int*)self = *(int*)_Right;
			*(int*)((long)self + 4) = *(int*)((long)_Right + 4);
			*(int*)((long)self + 8) = *(int*)((long)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((long)_Right + 4) = 0;
			*(int*)((long)_Right + 8) = 0;
		}
	}

	internal static unsafe uint GetSymbolVectorCapacity(std.adf* self)
	{
		// Counts are byte distances divided by the 72-byte slot size: begin 1000 and capacity 1360
		// give 5.
		return (uint)((*(int*)((long)self + 8) - *(int*)self) / 72);
	}

	internal static unsafe uint GetSymbolVectorSize(std.adf* self)
	{
		// begin 1000 and end 1216 give 3.
		return (uint)((*(int*)((long)self + 4) - *(int*)self) / 72);
	}

	internal static unsafe uint GetSymbolVectorMaxSize(std.adf* self)
	{
		// A fixed upper bound; CalculateSymbolVectorGrowth caps growth with the same figure.
		return 59652323u;
	}

	internal static unsafe void DestroySymbolRange(std.adf* self, raw_symbol_info* _First, raw_symbol_info* _Last)
	{
		// Destroys [_First, _Last) in 72-byte steps without freeing memory; equal pointers destroy
		// nothing.
		raw_symbol_info* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				DestroySymbolInfo(ptr);
				ptr = (raw_symbol_info*)((long)ptr + 72);
			}
			while (ptr != _Last);
		}
	}

	internal static unsafe uint CalculateSymbolVectorGrowth(std.adf* self, uint _Count)
	{
		// Capacity grows by half, so capacity 10 gives 15, but a larger _Count, say 20, wins. If
		// adding half would pass 59652323 the growth becomes 0 and _Count alone is returned;
		// capacity 0 or 1 also ends up at _Count or at the unchanged capacity.
		uint num = (uint)((*(int*)((long)self + 8) - *(int*)self) / 72);
		uint num2 = num >> 1;
		uint num3 = (59652323 - num2 >= num) ? (num2 + num) : 0u;
		if (num3 < _Count)
		{
			num3 = _Count;
		}
		return num3;
	}

	internal static unsafe void DeallocateSymbols(std.adp* self, raw_symbol_info* _Ptr, uint count)
	{
		// Frees the whole block through its pointer; delete does not need count.
		delete((void*)_Ptr);
	}

	internal static unsafe std.adg* AssignTree(std.adg* self, std.adg* _Right)
	{
		// Hands the whole assignment to gen and returns self for chaining.
		gen(self, _Right);
		return self;
	}

	internal static unsafe std.adv* GetAllocator(std.adg* self, std.adv* result)
	{
		return result;
	}

	internal static unsafe sbyte* NodeIsNil(std.ady._Node* _Pnode)
	{
		// Returns the address of the byte at offset 21, not its value.
		return (sbyte*)(void*)((long)_Pnode + 21);
	}

	internal static unsafe std.ady._Node** NodeLeft(std.ady._Node* _Pnode)
	{
		// The links are left at 0, parent at 4 and right at 8; each accessor returns the link's
		// address so callers can relink it.
		return (std.ady._Node**)(void*)_Pnode;
	}

	internal static unsafe std.ady._Node** NodeParent(std.ady._Node* _Pnode)
	{
		return (std.ady._Node**)(void*)((long)_Pnode + 4);
	}

	internal static unsafe std.ady._Node** NodeRight(std.ady._Node* _Pnode)
	{
		return (std.ady._Node**)(void*)((long)_Pnode + 8);
	}

	internal static unsafe std.adm* NodeValue(std.ady._Node* _Pnode)
	{
		return (std.adm*)(void*)((long)_Pnode + 12);
	}

	[SpecialName]
	internal unsafe static std.adv* AssignAllocator(std.adv* self, std.adv* other)
	{
		return self;
	}

	internal static unsafe void DeallocateNode(std.aer* self, std.ady._Node* _Ptr, uint count)
	{
		// Each node is freed on its own, so count is not needed.
		delete((void*)_Ptr);
	}

	/// <summary>
	/// ClearTree clears self before the swap, so _Right ends up holding self's emptied head while self
	/// takes _Right's nodes and size.
	/// </summary>
	internal static unsafe std.adi* MoveAssignTree(std.adi* self, std.adi* _Right)
	{
		if (self != _Right)
		{
			ClearTree(self);
			ContainerBaseSwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
			std.aef._Node* ptr = *(std.aef._Node**)((long)self + 4);
			*(int*)((long)self + 4) = *(int*)((long)_Right + 4);
			*(int*)((long)_Right + 4) = (int)ptr;
			uint num = (uint)(*(int*)((long)self + 8));
			*(int*)((long)self + 8) = *(int*)((long)_Right + 8);
			*(int*)((long)_Right + 8) = (int)num;
		}
		return self;
	}

	internal static unsafe std.aea* GetAllocator(std.adi* self, std.aea* result)
	{
		return result;
	}

	internal static unsafe std.aen* NodeValue(std.aef._Node* _Pnode)
	{
		return (std.aen*)(void*)((long)_Pnode + 12);
	}

	[SpecialName]
	internal unsafe static std.aea* AssignAllocator(std.aea* self, std.aea* other)
	{
		return self;
	}

	internal static unsafe void DeallocateNode(std.aes* self, std.aef._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}
}
