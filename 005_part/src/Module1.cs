internal partial class Module1
{
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsValidDayCount(int aDays)
	{
		// Accepts zero or any value from 2 through 65380 inclusive; 1, negative values and
		// anything above 65380 return false.
		return aDays == 0 || (aDays >= 2 && aDays <= 65380);
	}
	internal static unsafe void DestroyStreamMember(global::std.@fx* owner)
	{
		// The embedded stream object starts 96 bytes into the owner; the same address is then
		// treated as its ios base part.
		global::std.@fx* ptr = (global::std.@fx*)((byte*)owner + 96);
		// The stream part is torn down before its ios base, so the base is still intact while the
		// stream's own cleanup runs.
		global::Module1.DestroyWideInputFileStream(ptr);
		global::Module1.DestroyIosBase((global::std.@jo*)ptr);
	}
	internal static global::tsDateTime.EDayOfWeek GetDayOfWeek(int aDays)
	{
		// Thin wrapper; the weekday is computed entirely by DayOfWeekFromDays from the day count.
		return global::Module1.DayOfWeekFromDays(aDays);
	}
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ConvertDaysToDate(int aDays, global::tsDateTime.TDate* aDate, int* aDaysFromJan1)
	{
		// Forwards unchanged, so the success flag and both out values come straight from
		// DaysToDate.
		return global::Module1.DaysToDate(aDays, aDate, aDaysFromJan1);
	}
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ConvertDaysToDateChecked(int aDays, global::tsDateTime.TDate* aDate, int* aDaysFromJan1)
	{
		// Same as ConvertDaysToDate but routed through DaysToDateChecked, so range handling is
		// whatever that helper applies.
		return global::Module1.DaysToDateChecked(aDays, aDate, aDaysFromJan1);
	}
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ConvertDateToDays(global::tsDateTime.TDate* aDate, int* aDays)
	{
		// The bool reports whether DateToDays could produce a day count; aDays is written by that
		// helper.
		return global::Module1.DateToDays(aDate, aDays);
	}
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsLeapYear(int aYear)
	{
		// Divisible by 4, except century years, which must also be divisible by 400: 2000 is a
		// leap year, 1900 is not.
		return aYear % 4 == 0 && (aYear % 100 != 0 || aYear % 400 == 0);
	}
	internal static unsafe long TruncateToSeconds(global::tsDateTime.SDateTime* dateTime)
	{
		// The value is divided and multiplied back by 10,000,000 to drop the sub-second remainder,
		// for example 12,345,678,901 becomes 12,340,000,000.
		return *(long*)dateTime / 10000000L * 10000000L;
	}
	internal static unsafe long GetTimeOfDayTicks(global::tsDateTime.SDateTime* dateTime, long* @from)
	{
		// The dateTime argument is never read; only the value behind from is reduced to its
		// position within a day.
		long ticks = *@from;
		return ticks % TicksPerDay;
	}
	internal static unsafe int GetDate(global::tsDateTime.SDateTime* dateTime)
	{
		// The fixed offset is subtracted before dividing, so the result counts whole days from
		// that offset rather than from tick zero.
		long ticks = *(long*)dateTime - 599264352000000000L;
		return (int)(ticks / TicksPerDay);
	}
	internal static unsafe void SetDate(global::tsDateTime.SDateTime* dateTime, int aValue)
	{
		*(long*)dateTime = (aValue + 693593L) * TicksPerDay + *(long*)dateTime % TicksPerDay;
	}
	internal static unsafe int GetTime(global::tsDateTime.SDateTime* dateTime)
	{
		// The remainder within a day is divided by 10,000,000, so the result is whole seconds and
		// any fraction is dropped.
		long ticks = *(long*)dateTime;
		return (int)(ticks % TicksPerDay / 10000000L);
	}
	internal static unsafe void SetTime(global::tsDateTime.SDateTime* dateTime, int aValue)
	{
		*(long*)dateTime = (*(long*)dateTime / TicksPerDay * 86400L + aValue) * 10000000L;
	}
	/// <summary>
	/// Keeps the whole-second part of the current value and replaces everything below it with
	/// aValue times TicksPer, so callers pick the fraction unit through TicksPer.
	/// </summary>
	internal static unsafe global::tsDateTime.SDateTime* SetFraction(global::tsDateTime.SDateTime* dateTime, int aValue, long TicksPer)
	{
		*(long*)dateTime = aValue * TicksPer + *(long*)dateTime / 10000000L * 10000000L;
		return dateTime;
	}
	internal static unsafe global::tsDateTime.SDateTime* SetMillisecond(global::tsDateTime.SDateTime* dateTime, int aMilisecond)
	{
		*(long*)dateTime = (*(long*)dateTime / 10000000L * 1000L + aMilisecond) * 10000L;
		return dateTime;
	}
	/// <summary>
	/// Like SetTime but reads the seconds through a pointer and returns dateTime for chaining; the
	/// previous time of day and sub-second part are discarded.
	/// </summary>
	internal static unsafe global::tsDateTime.SDateTime* AssignTime(global::tsDateTime.SDateTime* dateTime, int* aTime)
	{
		*(long*)dateTime = (*(long*)dateTime / TicksPerDay * 86400L + *aTime) * 10000000L;
		return dateTime;
	}
	/// <summary>
	/// Pointer form of SetDate: the day count is shifted by 693593 days and the old time-of-day
	/// remainder is kept.
	/// </summary>
	internal static unsafe global::tsDateTime.SDateTime* AssignDate(global::tsDateTime.SDateTime* dateTime, int* aDate)
	{
		*(long*)dateTime = (*aDate + 693593L) * TicksPerDay + *(long*)dateTime % TicksPerDay;
		return dateTime;
	}
	internal static unsafe global::tsDateTime.SDateTime* InitializeDateTime(global::tsDateTime.SDateTime* dateTime)
	{
		*(long*)dateTime = 599266080000000000L;
		return dateTime;
	}
	internal static unsafe int GetDateValue(global::tsDateTime.SDateTime* dateTime)
	{
		// Same computation as GetDate, so the two always agree.
		long ticks = *(long*)dateTime - 599264352000000000L;
		return (int)(ticks / TicksPerDay);
	}
	internal static unsafe int GetTimeValue(global::tsDateTime.SDateTime* dateTime)
	{
		long ticks = *(long*)dateTime;
		// Same computation as GetTime; the result is whole seconds since the start of the day.
		return (int)(ticks % TicksPerDay / 10000000L);
	}
	internal static unsafe int GetSecondsOfDay(global::tsDateTime.SDateTime* dateTime)
	{
		long ticks = *(long*)dateTime;
		// Identical to GetTime and GetTimeValue.
		return (int)(ticks % TicksPerDay / 10000000L);
	}
	internal static unsafe int GetMillisecond(global::tsDateTime.SDateTime* dateTime)
	{
		long ticks = *(long*)dateTime;
		// Taking the remainder modulo 10,000,000 keeps only the part within the second; dividing
		// by 10,000 gives 0 to 999.
		return (int)(ticks % 10000000L / 10000L);
	}
	internal static unsafe int GetMicrosecond(global::tsDateTime.SDateTime* dateTime)
	{
		long ticks = *(long*)dateTime;
		// Same remainder as GetMillisecond, divided by 10 instead, giving 0 to 999,999.
		return (int)(ticks % 10000000L / 10L);
	}
	internal static unsafe global::tsDateTime.SDateTime* GetIntervalStart(global::tsDateTime.SDateTimeInterval* interval)
	{
		// The interval begins with its start value, so the interval address doubles as the start
		// address.
		return (global::tsDateTime.SDateTime*)interval;
	}
	internal static unsafe global::tsDateTime.SDateTime* GetIntervalEnd(global::tsDateTime.SDateTimeInterval* interval)
	{
		// The end value follows the start value, which occupies 8 bytes as a single long.
		return (global::tsDateTime.SDateTime*)((byte*)interval + 8);
	}
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ParseTimeZoneInformation(char* strTZI, global::_TIME_ZONE_INFORMATION* tzi)
	{
		// The text is parsed by ParseTziText, and its success flag is returned unchanged.
		return global::Module1.ParseTziText(strTZI, tzi);
	}
	internal static unsafe global::tsDateTime.TimeZoneInformation* AssignTimeZoneInformation(global::tsDateTime.TimeZoneInformation* timeZone, global::_TIME_ZONE_INFORMATION* aValue)
	{
		// The fields of aValue are packed into timeZone by PackTimeZoneInformation; timeZone is
		// returned so calls can be chained.
		global::Module1.PackTimeZoneInformation(timeZone, aValue);
		return timeZone;
	}
	/// <summary>
	/// The format flags sit at bytes 96, 97 and 98 of a format object; the export embeds its
	/// formats at 108, 208 and 308, which is why SetAllFormatsFirstFlag writes 204, 304 and 404.
	/// </summary>
	internal static unsafe void SetFormatFirstFlag(global::ascii_export_helper.CFormat* format, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bVal)
	{
		*(bool*)((byte*)format + 96) = bVal;
	}
	internal static unsafe void SetFormatSecondFlag(global::ascii_export_helper.CFormat* format, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bVal)
	{
		*(bool*)((byte*)format + 97) = bVal;
	}
	internal static unsafe void SetTickFormatFlag(global::ascii_export_helper.CTickFormat* format, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bVal)
	{
		*(bool*)((byte*)format + 98) = bVal;
	}
	/// <summary>
	/// Only the counter word is cleared; a zero here is what the other helpers read as no shared
	/// count.
	/// </summary>
	internal static unsafe global::boost.detail.shared_count* InitializeSharedCount(global::boost.detail.shared_count* count)
	{
		*(int*)count = 0;
		return count;
	}
	internal static unsafe void SwapSharedCount(global::boost.detail.shared_count* count, global::boost.detail.shared_count* r)
	{
		// Exchanges the single counter word of the two objects, so ownership moves both ways
		// without any reference count changing.
		int counter = *(int*)r;
		*(int*)r = *(int*)count;
		*(int*)count = counter;
	}
	internal static unsafe void DestroyBadWeakPtr(global::boost.bad_weak_ptr* exception)
	{
		// Only the std::exception base part is destroyed; the object holds no other state that
		// this helper touches.
		global::Module1.DestroyException((global::std.exception*)exception);
	}
	internal static void EnableSharedFromThis(global::boost.detail.sp_any_pointer owner, global::boost.detail.sp_any_pointer pointer, global::boost.detail.sp_any_pointer holder)
	{
	}
	internal static unsafe void EnterCriticalSection(global::ts.CCriticalSection* section)
	{
		// The Win32 critical section lives 4 bytes into the wrapper, after its leading word.
		global::Module1.EnterCriticalSection((global::_RTL_CRITICAL_SECTION*)((byte*)section + 4));
	}
	internal static unsafe void LeaveCriticalSection(global::ts.CCriticalSection* section)
	{
		// Must pair with EnterCriticalSection on the same wrapper, since both address the same
		// embedded section at offset 4.
		global::Module1.LeaveCriticalSection((global::_RTL_CRITICAL_SECTION*)((byte*)section + 4));
	}
	internal static unsafe int GetFieldAsLong(global::fz* table, global::tagTSFIELDID fieldId)
	{
		// Forwards to InvokeGetFieldAsLong, which does the actual lookup on the table.
		return global::Module1.InvokeGetFieldAsLong(table, fieldId);
	}
	internal static unsafe void DestroyNoncopyable(global::boost.noncopyable_.noncopyable* instance)
	{
	}
	internal static unsafe void* Allocate(uint _N)
	{
		// Plain malloc with a byte count; memory from here must be released with Deallocate, which
		// uses free.
		return global::Module1.@malloc(_N);
	}
	internal static unsafe void Deallocate(void* _Ptr)
	{
		global::Module1.@free(_Ptr);
	}
	internal static unsafe void DestroyLocalRpcException(global::LocalRPC.local_rpc_exception* exception)
	{
		// As with bad_weak_ptr, only the std::exception base is destroyed.
		global::Module1.DestroyException((global::std.exception*)exception);
	}
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static unsafe global::ATL.CEvent* MoveEvent(global::ATL.CEvent* target, global::ATL.CEvent* h)
	{
		*(int*)target = 0;
		// The target is cleared, the source handle is read, the source is zeroed and the target
		// takes the handle, so only one wrapper holds it afterwards.
		int handle = *(int*)h;
		*(int*)h = 0;
		*(int*)target = handle;
		return target;
	}
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static unsafe global::ATL.CMutex* MoveMutex(global::ATL.CMutex* target, global::ATL.CMutex* h)
	{
		*(int*)target = 0;
		// Same ownership transfer as MoveEvent, applied to the mutex handle word.
		int handle = *(int*)h;
		*(int*)h = 0;
		*(int*)target = handle;
		return target;
	}
	[global::System.Runtime.CompilerServices.SpecialName]
	internal static unsafe global::ATL.CSemaphore* MoveSemaphore(global::ATL.CSemaphore* target, global::ATL.CSemaphore* h)
	{
		*(int*)target = 0;
		// Same ownership transfer as MoveEvent, applied to the semaphore handle word.
		int handle = *(int*)h;
		*(int*)h = 0;
		*(int*)target = handle;
		return target;
	}
	internal static unsafe void SetPriceScale(global::ascii_export_helper.SymbolInfo* symbol, int PriceScale)
	{
		// Masking with -33 clears the bit worth 32 before 73 is subtracted, so inputs that differ
		// only in that bit share a case: 73 and 105 both reach case 0 and store 1. Values with no
		// case leave the field at offset 36 unchanged.
		switch (((ushort)PriceScale & -33) - 73)
		{
		case 0:
			*(int*)((byte*)symbol + 36) = 1;
			break;
		case 18:
			*(int*)((byte*)symbol + 36) = 7;
			break;
		case 19:
			*(int*)((byte*)symbol + 36) = 8;
			break;
		case 7:
			*(int*)((byte*)symbol + 36) = 5;
			break;
		case 4:
			*(int*)((byte*)symbol + 36) = 2;
			break;
		case 6:
			*(int*)((byte*)symbol + 36) = 4;
			break;
		case 5:
			*(int*)((byte*)symbol + 36) = 3;
			break;
		}
	}
	internal static unsafe void SetRequestAppend(global::ascii_export_helper.LoadRequestInfo* request, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool append)
	{
		*(bool*)((byte*)request + 244) = append;
	}
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsRequestSet(global::ascii_export_helper.LoadRequestInfo* request)
	{
		// A non-zero value at offset 160 is what marks the request as set.
		return *(int*)((byte*)request + 160) != 0;
	}
	internal static unsafe void DestroySymbolEntry(global::std.gc* entry)
	{
		// The SymbolInfo payload starts 4 bytes into the entry, after the leading word.
		global::Module1.DestroySymbolInfo((global::ascii_export_helper.SymbolInfo*)((byte*)entry + 4));
	}
	internal static unsafe global::ascii_export_helper.SymbolInfo* AssignSymbolInfo(global::ascii_export_helper.SymbolInfo* target, global::ascii_export_helper.SymbolInfo* source)
	{
		*(int*)target = *(int*)source;
		// The seven string slots at offsets 4, 8 and so on through 28 are copied one by one, each
		// using reference counting instead of a deep copy.
		for (int offset = 4; offset <= 28; offset += 4)
		{
			global::_bstr_t* sourceString = (global::_bstr_t*)((byte*)source + offset);
			global::_bstr_t* targetString = (global::_bstr_t*)((byte*)target + offset);
			// The addresses are equal only when target and source are the same object; skipping
			// that case avoids releasing data that would then be copied back.
			if (targetString != sourceString)
			{
				uint oldData = (uint)(*(int*)targetString);
				if (oldData != 0u)
				{
					// The old data is released and the slot cleared before the new pointer is
					// stored, so a failure later cannot leave a released pointer in the slot.
					global::Module1.ReleaseBstrData(oldData);
					*(int*)targetString = 0;
				}
				int newData = *(int*)sourceString;
				*(int*)targetString = newData;
				if (newData != 0)
				{
					// The shared data keeps its reference count 8 bytes in; incrementing it gives
					// the target its own reference to the same string.
					global::Module1.InterlockedIncrement(newData + 8);
				}
			}
		}
		*(int*)((byte*)target + 32) = *(int*)((byte*)source + 32);
		*(int*)((byte*)target + 36) = *(int*)((byte*)source + 36);
		return target;
	}
	internal static unsafe void DestroySymbolNode(global::std.gd* entry)
	{
		// Same layout as DestroySymbolEntry: the SymbolInfo sits 4 bytes into the node.
		global::Module1.DestroySymbolInfo((global::ascii_export_helper.SymbolInfo*)((byte*)entry + 4));
	}
	internal static unsafe int NextRequestId(global::ascii_export_helper.CExport* export)
	{
		// The counter at offset 104 is incremented before it is returned, so a counter holding 0
		// yields 1 first.
		int next = *(int*)((byte*)export + 104) + 1;
		int result = next;
		*(int*)((byte*)export + 104) = next;
		return result;
	}
	internal static unsafe global::ATL.gf* InitializeAtlHelper(global::ATL.gf* helper)
	{
		return helper;
	}
	internal static unsafe global::boost._bi.list0* InitializeBindList(global::boost._bi.list0* list)
	{
		return list;
	}
	internal static unsafe void DestroyPortfolioCache(global::ascii_export_helper.CPortfolioCache* cache)
	{
		global::Module1.DestroySymbolInfoMap((global::std.hg*)cache);
	}
	internal static unsafe void DestroyTickFormat(global::ascii_export_helper.CTickFormat* format)
	{
		global::Module1.DestroyExportFormat((global::ascii_export_helper.CFormat*)format);
	}
	internal static unsafe void DestroyMinuteFormat(global::ascii_export_helper.CMinuteFormat* format)
	{
		global::Module1.DestroyExportFormat((global::ascii_export_helper.CFormat*)format);
	}
	internal static unsafe void DestroyDayFormat(global::ascii_export_helper.CDayFormat* format)
	{
		global::Module1.DestroyExportFormat((global::ascii_export_helper.CFormat*)format);
	}
	internal static unsafe void DestroyActiveObjectThread(global::LocalRPC.CActiveObject_thread* thread)
	{
		global::Module1.DestroyActiveObjectBase((global::LocalRPC.CActiveObject_base*)thread);
	}
	internal static unsafe void DestroyContainerGi(global::std.gi* container)
	{
		global::Module1.DestroyLoadRequestMap((global::std.ho*)container);
	}
	internal static unsafe void DestroyContainerGj(global::std.gj* container)
	{
		global::Module1.DestroySymbolInfoMap((global::std.hg*)container);
	}
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool InitializeExport(global::ascii_export_helper.CExport* export, global::ITS_tsStorage.ItsStorage* dataStorage, global::ITS_qmStorage.IqmStorage* qmStorage, global::ascii_export_helper.IExportEvents* _export_events)
	{
		// The ids are reset first, so every export set up through here numbers its requests from
		// the reset value.
		global::Module1.ResetRequestIds(export);
		global::ATL.gg* ptr = (global::ATL.gg*)((byte*)export + 4);
		// The COM assignment runs only when the pointer differs, which avoids releasing and
		// re-adding the same interface.
		if (*(int*)ptr != (int)dataStorage)
		{
			global::Module1.AtlComPtrAssign((global::IUnknown**)ptr, (global::IUnknown*)dataStorage);
		}
		*(int*)((byte*)export + 8) = (int)_export_events;
		// The whole result rests on the portfolio cache, embedded at offset 72, accepting the qm
		// storage.
		return global::Module1.SetPortfolioCacheStorage((global::ascii_export_helper.CPortfolioCache*)((byte*)export + 72), qmStorage);
	}
	internal static unsafe global::ascii_export_helper.CFormat* GetFormat(global::ascii_export_helper.CExport* export, int Resolution)
	{
		global::ascii_export_helper.CFormat* ptr = null;
		// Resolution 1, 2 and 4 select the formats at offsets 108, 208 and 308, each 100 bytes
		// apart; any other value returns null, so callers must check.
		switch (Resolution)
		{
		case 1:
			ptr = (global::ascii_export_helper.CFormat*)((byte*)export + 108);
			break;
		case 2:
			ptr = (global::ascii_export_helper.CFormat*)((byte*)export + 208);
			break;
		case 4:
			ptr = (global::ascii_export_helper.CFormat*)((byte*)export + 308);
			break;
		}
		return ptr;
	}
	internal static unsafe void DestroyBindListGm(global::boost._bi.gm* list)
	{
		// The bound string value starts 8 bytes into the list.
		global::boost._bi.gn* ptr = (global::boost._bi.gn*)((byte*)list + 8);
		global::Module1.DestroyBoundBstr((global::boost._bi.go*)ptr);
	}
	internal static unsafe void DestroyBindValueGn(global::boost._bi.gn* value)
	{
		global::Module1.DestroyBoundBstr((global::boost._bi.go*)value);
	}
	internal static unsafe void DestroyBindListGp(global::boost._bi.gp* list)
	{
		// The shared pointer to the load request starts 4 bytes into the list.
		global::boost._bi.gr* ptr = (global::boost._bi.gr*)((byte*)list + 4);
		global::Module1.DestroyLoadRequestSharedPtr((global::boost.gl*)ptr);
	}
	internal static unsafe void DestroyBindVariant(global::boost._bi.gq* value)
	{
		// The bound value is a VARIANT, so VariantClear frees whatever it holds.
		global::Module1.VariantClear((global::tagVARIANT*)value);
	}
	internal static unsafe void DestroyBindValueGr(global::boost._bi.gr* value)
	{
		global::Module1.DestroyLoadRequestSharedPtr((global::boost.gl*)value);
	}
	internal static unsafe void SetExportTickFormatFlag(global::ascii_export_helper.CExport* export, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bVal)
	{
		*(bool*)((byte*)export + 206) = bVal;
	}
	internal static unsafe void SetAllFormatsFirstFlag(global::ascii_export_helper.CExport* export, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bVal)
	{
		*(bool*)((byte*)export + 204) = bVal;
		*(bool*)((byte*)export + 304) = bVal;
		*(bool*)((byte*)export + 404) = bVal;
	}
	internal static unsafe void SetAllFormatsSecondFlag(global::ascii_export_helper.CExport* export, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bVal)
	{
		*(bool*)((byte*)export + 205) = bVal;
		*(bool*)((byte*)export + 305) = bVal;
		*(bool*)((byte*)export + 405) = bVal;
	}
	internal static unsafe void SetExportAppend(global::ascii_export_helper.CExport* export, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool append)
	{
		*(bool*)((byte*)export + 444) = append;
	}
	internal static unsafe void SetListenerEvents(global::ascii_export_helper.CtsStorageListener* listener, global::ascii_export_helper.IListenerEvents* _events)
	{
		*(int*)((byte*)listener + 36) = (int)_events;
	}
	internal static unsafe int ListenerOnIdEvent(global::ascii_export_helper.CtsStorageListener* listener, int Id)
	{
		// Ignores both arguments and reports 0.
		return 0;
	}
	internal static unsafe int ListenerOnStatusChanged(global::ascii_export_helper.CtsStorageListener* listener, int Id, int Mode, int Date, int Time, int Status)
	{
		// Ignores every argument and returns the same fixed code as ListenerOnDataChanged.
		return unchecked((int)2147500033u);
	}
	internal static unsafe int ListenerOnDataChanged(global::ascii_export_helper.CtsStorageListener* listener, int Id, global::tagVARIANT Data, int Mask)
	{
		return unchecked((int)2147500033u);
	}
	internal static unsafe void DestroyExportFieldHelper(global::ascii_export_helper.CExportFieldHelper* helper)
	{
		// The three custom field deques are 24 bytes apart, at offsets 4, 28 and 52.
		global::Module1.DestroyCustomFieldDeque((global::std.hj*)((byte*)helper + 4));
		global::Module1.DestroyCustomFieldDeque((global::std.hj*)((byte*)helper + 28));
		global::Module1.DestroyCustomFieldDeque((global::std.hj*)((byte*)helper + 52));
	}
	internal static unsafe void ApplyFieldHelper(global::ascii_export_helper.CExportFieldHelper* helper, global::ascii_export_helper.CTickFormat* tickFormat, global::ascii_export_helper.CMinuteFormat* minuteFormat, global::ascii_export_helper.CDayFormat* dayFormat)
	{
		// The first byte acts as an enable switch; when it is zero, none of the three formats are
		// touched.
		if (*(byte*)helper != 0)
		{
			global::Module1.ApplyCustomFieldsToFormat(helper, tickFormat);
			global::Module1.ApplyCustomFieldsToFormat(helper, minuteFormat);
			global::Module1.ApplyCustomFieldsToFormat(helper, dayFormat);
		}
	}
	internal static unsafe void DestroyDequeIterator(global::std.gs* iterator)
	{
	}
	internal static unsafe global::ATL.CStringT* AssignString(global::ATL.CStringT* target, global::ATL.CStringT* strSrc)
	{
		global::Module1.CStringAssign((global::ATL.CSimpleStringT*)target, (global::ATL.CSimpleStringT*)strSrc);
		return target;
	}
	internal static unsafe global::ATL.CStringT* AssignString(global::ATL.CStringT* target, char* pszSrc)
	{
		int length = 0;
		// A null source is treated as an empty string of length 0 instead of being scanned.
		if (pszSrc != null)
		{
			char* end = pszSrc;
			while (*end != '\0')
			{
				end++;
			}
			// The length is counted in characters up to the terminating NUL, which is not
			// included.
			length = (int)(end - pszSrc);
		}
		global::Module1.CStringSetString((global::ATL.CSimpleStringT*)target, pszSrc, length);
		return target;
	}
	internal static unsafe int StringBufferPutBack(global::std.gx* buffer, int _Meta)
	{
		global::std.jl* streamBuffer = (global::std.jl*)buffer;
		// Putting back needs a get area that has already moved past its start; otherwise -1 is
		// returned.
		if (global::Module1.NarrowStreambufGptr(streamBuffer) != null && (uint)global::Module1.NarrowStreambufGptr(streamBuffer) > (uint)global::Module1.NarrowStreambufEback(streamBuffer))
		{
			// A value of -1 means only step back; any other value must match the previous
			// character unless the mode word at offset 64 has bit 2 clear.
			if (_Meta != -1)
			{
				sbyte* previous = (sbyte*)((byte*)global::Module1.NarrowStreambufGptr(streamBuffer) - 1);
				if ((sbyte)_Meta != *previous && (*(int*)((byte*)buffer + 64) & 2) != 0)
				{
					return -1;
				}
			}
			global::Module1.NarrowStreambufGbump(streamBuffer, -1);
			if (_Meta != -1)
			{
				*(sbyte*)global::Module1.NarrowStreambufGptr(streamBuffer) = (sbyte)_Meta;
			}
			// Success returns the character, or 0 when only a step back was requested, so -1 is
			// never returned on success.
			return _Meta == -1 ? 0 : _Meta;
		}
		return -1;
	}
	internal static unsafe int StringBufferUnderflow(global::std.gx* buffer)
	{
		global::std.jl* streamBuffer = (global::std.jl*)buffer;
		if (global::Module1.NarrowStreambufGptr(streamBuffer) == null)
		{
			return -1;
		}
		if ((uint)global::Module1.NarrowStreambufGptr(streamBuffer) < (uint)global::Module1.NarrowStreambufEgptr(streamBuffer))
		{
			// Cast through byte so characters at or above 128 come back as 0 to 255 and cannot be
			// confused with -1.
			return (byte)(*(sbyte*)global::Module1.NarrowStreambufGptr(streamBuffer));
		}
		// With bit 4 of the mode clear and a put area present, text written since the last read
		// can be exposed for reading.
		if ((*(int*)((byte*)buffer + 64) & 4) == 0 && global::Module1.NarrowStreambufPptr(streamBuffer) != null)
		{
			// Offset 60 holds the high-water mark of written data; it is raised to pptr when
			// writes have gone past it.
			uint seekHigh = (uint)(*(int*)((byte*)buffer + 60));
			if ((uint)global::Module1.NarrowStreambufPptr(streamBuffer) > (uint)global::Module1.NarrowStreambufGptr(streamBuffer) || seekHigh > (uint)global::Module1.NarrowStreambufGptr(streamBuffer))
			{
				if (seekHigh < (uint)global::Module1.NarrowStreambufPptr(streamBuffer))
				{
					*(int*)((byte*)buffer + 60) = (int)global::Module1.NarrowStreambufPptr(streamBuffer);
				}
				// The get end is moved to the high-water mark. For example, with gptr at 10 and
				// pptr at 15, the readable range grows to 15 and the character at 10 is returned.
				global::Module1.NarrowStreambufSetg(streamBuffer, global::Module1.NarrowStreambufEback(streamBuffer), global::Module1.NarrowStreambufGptr(streamBuffer), (sbyte*)*(int*)((byte*)buffer + 60));
				return (byte)(*(sbyte*)global::Module1.NarrowStreambufGptr(streamBuffer));
			}
		}
		return -1;
	}
	internal static unsafe void TidyWideCharVector(global::std.gz* vector)
	{
		// Storage is freed only when the first pointer is non-zero; all three pointers are cleared
		// either way, so the vector ends up empty.
		if (*(int*)vector != 0)
		{
			global::Module1.ContainerBaseOrphanAll((global::std._Container_base0*)vector);
			global::Module1.delete(*(int*)vector);
		}
		*(int*)vector = 0;
		*(int*)((byte*)vector + 4) = 0;
		*(int*)((byte*)vector + 8) = 0;
	}
	internal static unsafe char* GetWideCharAt(global::std.gz* vector, uint _Pos)
	{
		// Each element is 2 bytes, so position 3 lies 6 bytes past the first element.
		return (char*)(*(int*)vector + (int)(_Pos * 2u));
	}
	internal static unsafe global::std.ha* InitializeIntVector(global::std.ha* vector)
	{
		*(int*)vector = 0;
		*(int*)((byte*)vector + 4) = 0;
		*(int*)((byte*)vector + 8) = 0;
		return vector;
	}
	internal static unsafe void TidyIntVector(global::std.ha* vector)
	{
		if (*(int*)vector != 0)
		{
			global::Module1.ContainerBaseOrphanAll((global::std._Container_base0*)vector);
			global::Module1.delete(*(int*)vector);
		}
		*(int*)vector = 0;
		*(int*)((byte*)vector + 4) = 0;
		*(int*)((byte*)vector + 8) = 0;
	}
	internal static unsafe uint GetIntVectorSize(global::std.ha* vector)
	{
		// Byte span between first and last, shifted right by 2: a span of 12 bytes gives 3
		// elements.
		return (uint)(*(int*)((byte*)vector + 4) - *(int*)vector >> 2);
	}
	internal static unsafe int* GetIntAt(global::std.ha* vector, uint _Pos)
	{
		// Each element is 4 bytes, so position 3 lies 12 bytes past the first element.
		return (int*)(*(int*)vector + (int)(_Pos * 4u));
	}
	/// <summary>
	/// When _Val points into the vector's own storage, its index is saved before growing, because
	/// ReserveIntVector may move the buffer. The value is reread from the new storage. Growth happens only when
	/// last equals end.
	/// </summary>
	internal static unsafe void PushBackInt(global::std.ha* vector, int* _Val)
	{
		uint last = (uint)(*(int*)((byte*)vector + 4));
		// The test uses the half-open range from first up to last, so only a pointer to an
		// existing element counts as inside.
		if ((uint)_Val < last && (uint)(*(int*)vector) <= (uint)_Val)
		{
			int index = (int)_Val - *(int*)vector >> 2;
			if ((int)last == *(int*)((byte*)vector + 8))
			{
				global::Module1.ReserveIntVector(vector, 1u);
			}
			int* source = (int*)(index * 4 + *(int*)vector);
			int* target = (int*)(*(int*)((byte*)vector + 4));
			if (target != null)
			{
				*target = *source;
			}
			*(int*)((byte*)vector + 4) = *(int*)((byte*)vector + 4) + 4;
		}
		else
		{
			if ((int)last == *(int*)((byte*)vector + 8))
			{
				global::Module1.ReserveIntVector(vector, 1u);
			}
			int* target = (int*)(*(int*)((byte*)vector + 4));
			if (target != null)
			{
				*target = *_Val;
			}
			*(int*)((byte*)vector + 4) = *(int*)((byte*)vector + 4) + 4;
		}
	}
	internal static unsafe global::hd* InitializeFieldPtr(global::hd* field)
	{
		*(int*)field = 0;
		return field;
	}
	internal static unsafe global::ITS_tsudfcom.ItsField* GetField(global::hd* field)
	{
		return (global::ITS_tsudfcom.ItsField*)(*(int*)field);
	}
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsFieldNotNull(global::hd* field, int @null)
	{
		// A non-zero @null raises a COM error before the pointer is checked, so the comparison
		// runs only for 0.
		if (@null != 0)
		{
			global::Module1._com_issue_error(unchecked((int)2147500035u));
		}
		return *(int*)field != 0;
	}
	internal static unsafe global::fz* InitializeTablePtr(global::fz* table)
	{
		*(int*)table = 0;
		return table;
	}
	internal static unsafe global::ITS_tsudfcom.ItsTable* GetTable(global::fz* table)
	{
		return (global::ITS_tsudfcom.ItsTable*)(*(int*)table);
	}
	internal static unsafe global::ITS_tsudfcom.ItsTable* GetTableChecked(global::fz* table)
	{
		uint pointer = (uint)(*(int*)table);
		// A null stored pointer raises a COM error instead of being returned.
		if (pointer == 0u)
		{
			global::Module1._com_issue_error(unchecked((int)2147500035u));
		}
		return (global::ITS_tsudfcom.ItsTable*)pointer;
	}
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsFileOpen(global::std.gb* stream)
	{
		// A non-zero file pointer at offset 88 means a file is attached.
		return *(int*)((byte*)stream + 88) != 0;
	}
	internal static unsafe void LockFile(global::std.WideFileBuffer* buffer)
	{
		// The file pointer is at offset 84; locking is skipped when no file is attached.
		uint file = (uint)(*(int*)((byte*)buffer + 84));
		if (file != 0u)
		{
			global::Module1._lock_file(file);
		}
	}
	internal static unsafe void UnlockFile(global::std.WideFileBuffer* buffer)
	{
		// Must mirror LockFile: it reads the same offset and is skipped under the same condition.
		uint file = (uint)(*(int*)((byte*)buffer + 84));
		if (file != 0u)
		{
			global::Module1._unlock_file(file);
		}
	}
	internal static unsafe ushort WideFileBufferPutBack(global::std.WideFileBuffer* buffer, ushort _Meta)
	{
		global::std.hf* streamBuffer = (global::std.hf*)buffer;
		if (global::Module1.WideStreambufGptr(streamBuffer) != null && (uint)global::Module1.WideStreambufEback(streamBuffer) < (uint)global::Module1.WideStreambufGptr(streamBuffer))
		{
			// 65535 means only step back; otherwise the in-buffer path is used only when the
			// previous wide character already equals _Meta.
			if (_Meta == 65535 || *(ushort*)((byte*)global::Module1.WideStreambufGptr(streamBuffer) - 2) == _Meta)
			{
				global::Module1.WideStreambufGndec(streamBuffer);
				return (ushort)(_Meta != 65535 ? _Meta : 0);
			}
		}
		uint file = (uint)(*(int*)((byte*)buffer + 84));
		if (file != 0u && _Meta != 65535)
		{
			// A zero at offset 68 means no conversion facet is set, so the character can go
			// straight back to the file through ungetwc.
			if (*(int*)((byte*)buffer + 68) == 0)
			{
				if (global::Module1.ungetwc(_Meta, (global::_iobuf*)file) != 65535)
				{
					return _Meta;
				}
			}
			global::std.WideFileBuffer* putBackBuffer = (global::std.WideFileBuffer*)((byte*)buffer + 72);
			// A one-character slot at offset 72 holds the value when the buffer cannot; it is
			// refused if the get pointer already sits on that slot, so only one such character can
			// be pending.
			if ((uint)global::Module1.WideStreambufGptr(streamBuffer) != (uint)putBackBuffer)
			{
				*(ushort*)putBackBuffer = _Meta;
				global::Module1.SetWideFileBufferBack(buffer);
				return _Meta;
			}
			return 65535;
		}
		return 65535;
	}
	/// <summary>
	/// A null buffer with zero count selects unbuffered mode 4. Anything else selects full
	/// buffering. The size is doubled because _Count is given in wide chars. The file handle is
	/// saved around WideStreambufInit, which resets buffer state, and then put back.
	/// </summary>
	internal static unsafe global::std.hf* SetFileBuffer(global::std.WideFileBuffer* buffer, char* _Buffer, long _Count)
	{
		uint file = (uint)(*(int*)((byte*)buffer + 84));
		if (file != 0u)
		{
			int mode;
			if (_Buffer == null && _Count == 0L)
			{
				mode = 4;
			}
			else
			{
				mode = 0;
			}
			if (global::Module1.setvbuf((global::_iobuf*)file, (sbyte*)_Buffer, mode, (uint)_Count << 1) == 0)
			{
				int currentFile = *(int*)((byte*)buffer + 84);
				*((byte*)buffer + 80) = 1;
				*((byte*)buffer + 74) = 0;
				global::Module1.WideStreambufInit((global::std.hf*)buffer);
				*(int*)((byte*)buffer + 84) = currentFile;
				*(int*)((byte*)buffer + 76) = global::Module1.bcp;
				*(int*)((byte*)buffer + 68) = 0;
				return (global::std.hf*)buffer;
			}
		}
		// Reached when no file is attached or setvbuf fails; the buffer state is left unchanged.
		return null;
	}
	internal static unsafe void InitializeConversion(global::std.WideFileBuffer* buffer, global::std.locale* _Loc)
	{
		global::std.ju* ptr = global::Module1.UseCodecvtFacet(_Loc);
		// When the facet never converts, offset 68 is set to zero, which is what
		// WideFileBufferPutBack reads to allow ungetwc.
		if (global::Module1.CodecvtAlwaysNoconv((global::std.codecvt_base*)ptr))
		{
			*(int*)((byte*)buffer + 68) = 0;
		}
		else
		{
			*(int*)((byte*)buffer + 68) = (int)ptr;
			global::Module1.WideStreambufInit((global::std.hf*)buffer);
		}
	}
	internal static unsafe global::std.fc* GetContainerHead(global::std.hg* container, global::std.fc* result)
	{
		*(int*)result = *(int*)((byte*)container + 4);
		return result;
	}
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IteratorNotEqual(global::std.fc* iterator, global::std.fc* _Right)
	{
		return *(int*)iterator != *(int*)_Right;
	}
	internal static unsafe global::std.hi* GetNodeValue(global::std.hh* iterator)
	{
		// A node's value starts 12 bytes in, after its link fields.
		return (global::std.hi*)(*(int*)iterator + 12);
	}
	internal static unsafe global::std.gs* GetDequeBegin(global::std.hj* deque, global::std.gs* result)
	{
		// The iterator stores the container word, a zero and a position; begin uses the start
		// offset at 12.
		uint offset = (uint)(*(int*)((byte*)deque + 12));
		*(int*)((byte*)result + 4) = 0;
		*(int*)result = *(int*)deque;
		*(int*)((byte*)result + 8) = (int)offset;
		return result;
	}
	internal static unsafe global::std.gs* GetDequeEnd(global::std.hj* deque, global::std.gs* result)
	{
		// End is start plus size, so with a start of 5 and 3 elements, begin is 5 and end is 8.
		uint offset = (uint)(*(int*)((byte*)deque + 16) + *(int*)((byte*)deque + 12));
		*(int*)((byte*)result + 4) = 0;
		*(int*)result = *(int*)deque;
		*(int*)((byte*)result + 8) = (int)offset;
		return result;
	}
	internal static unsafe uint GetDequeSize(global::std.hj* deque)
	{
		return (uint)(*(int*)((byte*)deque + 16));
	}
	internal static unsafe void DestroyDeque(global::std.hj* deque)
	{
		global::Module1.DestroyCustomFieldDeque(deque);
	}
	internal static unsafe global::ATL.gg* InitializeStoragePtr(global::ATL.gg* storage)
	{
		*(int*)storage = 0;
		return storage;
	}
	internal static unsafe global::ITS_tsStorage.ItsStorage* AssignStoragePtr(global::ATL.gg* storage, global::ITS_tsStorage.ItsStorage* lp)
	{
		int current = *(int*)storage;
		// The COM assignment runs only when the pointer changes; otherwise the current pointer is
		// returned without touching reference counts.
		if (current != (int)lp)
		{
			return (global::ITS_tsStorage.ItsStorage*)global::Module1.AtlComPtrAssign((global::IUnknown**)storage, (global::IUnknown*)lp);
		}
		return (global::ITS_tsStorage.ItsStorage*)current;
	}
	internal static unsafe global::ITS_tsStorage.ItsStorage* GetStorage(global::ATL.hk* storage)
	{
		return (global::ITS_tsStorage.ItsStorage*)(*(int*)storage);
	}
	internal static unsafe global::ATL.hl* GetStorageAccessor(global::ATL.hk* storage)
	{
		// Reads the same stored pointer as GetStorage, typed as an accessor instead of the storage
		// interface.
		return (global::ATL.hl*)(*(int*)storage);
	}
}
