/*
 * Static helpers that work on raw native memory: wide and narrow strings stored inline or on the
 * heap, BSTR and VARIANT copying, shared-count words, HRESULT and unsigned-overflow helpers,
 * critical-section wrappers, and accessor pairs that read and write CRequestInfoWrapper fields at
 * fixed byte offsets. All string helpers use one layout: a size word at offset 16 and a capacity
 * word at offset 20. The characters sit inline from offset 0, or behind a pointer stored there,
 * depending on whether the capacity reaches a threshold (8 for wide, 16 for narrow). The Construct
 * helpers set the empty inline state before assigning, and the Tidy helpers free any heap block
 * and restore that state. The request accessors return HRESULTs: string getters hand out freshly
 * allocated BSTR copies, and setters store through AssignBstrFromWideString.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using ZendeDor;
using ZendeDor.PLDataLoader.Native;

internal partial class Module1
{
	/// <summary>
	/// Reports true for any pointer, including null, and never reads it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool FakeEvent_Check(LocalRPC.m.CFakeEvent* A_0)
	{
		return true;
	}

	internal static unsafe void Noncopyable_Destroy(boost.noncopyable_.noncopyable* A_0)
	{
	}

	internal static unsafe boost.noncopyable_.noncopyable* Noncopyable_Construct(boost.noncopyable_.noncopyable* A_0)
	{
		return A_0;
	}

	/// <summary>
	/// Exchanges only the first 32-bit word of each count, which holds the counted-base pointer, so
	/// no reference number is raised or lowered by the swap.
	/// </summary>
	internal static unsafe void SharedCount_Swap(boost.detail.shared_count* A_0, boost.detail.shared_count* A_1)
	{
		boost.detail.sp_counted_base* pSpCountedBase = (boost.detail.sp_counted_base*)*(int*)A_1;
		*(int*)A_1 = *(int*)A_0;
		*(int*)A_0 = (int)pSpCountedBase;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SharedCount_Empty(boost.detail.shared_count* A_0)
	{
		// A zero pointer word means the count owns nothing.
		return *(int*)A_0 == 0;
	}

	internal static unsafe boost.detail.shared_count* SharedCount_FromWeakNoThrow(boost.detail.shared_count* A_0, boost.detail.weak_count* A_1, boost.detail.sp_nothrow_tag A_2)
	{
		int num = *(int*)A_1;
		*(int*)A_0 = num;
		// Copies the count pointer out of the weak count. If SharedCount_AddRefLock rejects a nonzero count, the
		// result is reset to empty instead of throwing, so callers test it with SharedCount_Empty.
		if (num != 0 && !SharedCount_AddRefLock(num))
		{
			*(int*)A_0 = 0;
		}
		return A_0;
	}

	internal static unsafe void StdException_Destroy(std.exception* A_0)
	{
	}

	internal static unsafe void BoostException_Copy(boost.exception* A_0, boost.exception* A_1)
	{
		Module1.BoostException_CopyThrowLocation(A_0, A_1);
	}

	/// <summary>
	/// Zeroes the single pointer word so the object starts empty.
	/// </summary>
	internal static unsafe boost.exception_detail.wk* ErrorInfoWk_Construct(boost.exception_detail.wk* A_0)
	{
		*(int*)A_0 = 0;
		return A_0;
	}

	internal static unsafe void BadWeakPtr_Destroy(boost.bad_weak_ptr* A_0)
	{
		// Tears down the object through its std.exception base at the same address, with
		// DestroyException.
		DestroyException((std.exception*)A_0);
	}

	internal static unsafe BugSlayerUtil.Formatter* Formatter_Construct(BugSlayerUtil.Formatter* A_0, sbyte* A_1)
	{
		Module1.ConstructBstr((_bstr_t*)A_0, A_1);
		return A_0;
	}

	/// <summary>
	/// Picks the character pointer the same way the wide-string helpers below do and hands it to
	/// ConstructBstr, which builds the _bstr_t in place at A_0.
	/// </summary>
	internal static unsafe BugSlayerUtil.Formatter* Formatter_Construct(BugSlayerUtil.Formatter* A_0, std.oe* A_1)
	{
		char* pwszMsg;
		// A capacity of 8 or more means the characters live in a heap block whose address is the
		// first word. Below that they sit inline at the start of the string object.
		if (8U <= (uint)(*(int*)((byte*)A_1 + 20)))
		{
			pwszMsg = (char*)*(int*)A_1;
		}
		else
		{
			pwszMsg = (char*)A_1;
		}
		Module1.ConstructBstr((_bstr_t*)A_0, pwszMsg);
		return A_0;
	}

	internal static unsafe std.oh* WideStringVal_Construct(std.oh* A_0, std.of* _Al)
	{
		return A_0;
	}

	internal static unsafe std.of* WideAllocator_Construct(std.of* A_0)
	{
		return A_0;
	}

	/// <summary>
	/// True only when A_1 is non-null and points into the used part of A_0, from data to data plus
	/// size. For example, with data at 0x1000 and size 4, pointers 0x1000 to 0x1006 are accepted
	/// and 0x1008, the terminator slot, is rejected.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool WideString_Inside(std.oe* A_0, char* A_1)
	{
		if (A_1 != null)
		{
			char* ptr;
			uint num = (uint)(*(int*)((byte*)A_0 + 20));
			char* ptr2;
			if (8U <= num)
			{
				ptr = (char*)*(int*)A_0;
			}
			else
			{
				ptr = (char*)A_0;
			}
			if (A_1 >= ptr)
			{
				if (8U <= num)
				{
					ptr2 = (char*)*(int*)A_0;
				}
				else
				{
					ptr2 = (char*)A_0;
				}
				// The end bound comes from the size word, not the capacity, so spare capacity past
				// the text counts as outside.
				if (ptr2 + *(int*)((byte*)A_0 + 16) > A_1)
				{
					return true;
				}
			}
		}
		return false;
	}

	internal static unsafe uint WideString_Size(std.oe* A_0)
	{
		// Size in characters, not counting the terminator.
		return (uint)(*(int*)((byte*)A_0 + 16));
	}

	/// <summary>
	/// _N counts characters and is doubled into bytes, so _N = 3 moves 6 bytes. memmove handles
	/// overlapping ranges.
	/// </summary>
	internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
	{
		return (char*)(void*)Module1.memmove((void*)_S1, (void*)_S2, _N * 2U);
	}

	internal static unsafe char* WideCharTraits_Move(char* _First1, char* _First2, uint _Count)
	{
		return (char*)(void*)Module1.memmove((void*)_First1, (void*)_First2, _Count * 2U);
	}

	/// <summary>
	/// The per-string limit in WideString_MaxSize is one below this allocator limit: 2147483646
	/// against 2147483647 characters.
	/// </summary>
	internal static unsafe uint WideAllocator_MaxSize(std.of* A_0)
	{
		return 2147483647U;
	}

	internal static unsafe uint WideString_MaxSize(std.oe* A_0)
	{
		return 2147483646U;
	}

	/// <summary>
	/// _Count counts characters. It is passed to AllocateWideChars together with a zero second
	/// argument.
	/// </summary>
	internal static unsafe char* WideAllocator_Allocate(std.of* A_0, uint _Count)
	{
		return Module1.AllocateWideChars(_Count, 0U);
	}

	/// <summary>
	/// Counts 16-bit units up to the first zero. An empty string skips the loop and returns 0, and
	/// "ab" returns 2. _First is not checked for null and must point at terminated text.
	/// </summary>
	internal static unsafe uint WideCharTraits_Length(char* _First)
	{
		char* ptr = _First;
		if (*(short*)_First != 0)
		{
			do
			{
				ptr += 1;
			}
			while (*(short*)ptr != 0);
		}
		return (uint)(int)(ptr - _First);
	}

	/// <summary>
	/// The length is measured here and passed to the counted WideString_Assign, so _Ptr must be null-terminated.
	/// </summary>
	internal static unsafe std.oe* WideString_Assign(std.oe* A_0, char* _Ptr)
	{
		char* ptr = _Ptr;
		if (*(short*)_Ptr != 0)
		{
			do
			{
				ptr += 1;
			}
			while (*(short*)ptr != 0);
		}
		uint num = (uint)(int)(ptr - _Ptr);
		return Module1.WideString_Assign(A_0, _Ptr, num);
	}

	/// <summary>
	/// Starts in the empty inline state (capacity 7, size 0, terminator in place), so WideString_Assign sees a
	/// valid string before it copies into it.
	/// </summary>
	internal static unsafe std.oe* WideString_Construct(std.oe* A_0, char* _Ptr)
	{
		*(int*)((byte*)A_0 + 20) = 7;
		*(int*)((byte*)A_0 + 16) = 0;
		*(short*)A_0 = 0;
		char* ptr = _Ptr;
		if (*(short*)_Ptr != 0)
		{
			do
			{
				ptr += 1;
			}
			while (*(short*)ptr != 0);
		}
		uint num = (uint)(int)(ptr - _Ptr);
		Module1.WideString_Assign(A_0, _Ptr, num);
		return A_0;
	}

	internal static unsafe void WideStringVal_Destroy(std.oh* A_0)
	{
	}

	internal static unsafe void WideAllocator_Deallocate(std.of* A_0, char* _Ptr, uint A_2)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe void WideCharTraits_Assign(char* _Left, char* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Stores the new size, then writes a zero at character index _Newsize of the current buffer.
	/// For example, 3 writes at byte offset 6. Nothing here checks _Newsize against the capacity.
	/// </summary>
	internal static unsafe void WideString_Eos(std.oe* A_0, uint _Newsize)
	{
		*(int*)((byte*)A_0 + 16) = (int)_Newsize;
		char* ptr;
		if (8U <= (uint)(*(int*)((byte*)A_0 + 20)))
		{
			ptr = (char*)*(int*)A_0;
		}
		else
		{
			ptr = (char*)A_0;
		}
		*(short*)((byte*)ptr + (int)(_Newsize * 2U)) = 0;
	}

	/// <summary>
	/// Frees the heap block only when the capacity shows one is in use. It then restores capacity
	/// 7, size 0 and an inline terminator, so the string can be reused or torn down again.
	/// </summary>
	internal static unsafe void WideString_Tidy(std.oe* A_0)
	{
		if (8U <= (uint)(*(int*)((byte*)A_0 + 20)))
		{
			Module1.delete((void*)*(int*)A_0);
		}
		*(int*)((byte*)A_0 + 20) = 7;
		*(int*)((byte*)A_0 + 16) = 0;
		*(short*)A_0 = 0;
	}

	internal static unsafe BugSlayerUtil.Formatter* Formatter_Construct(BugSlayerUtil.Formatter* A_0)
	{
		*(int*)A_0 = 0;
		return A_0;
	}

	internal static unsafe void RpcMap_Destroy(LocalRPC.mm* A_0)
	{
	}

	/// <summary>
	/// Narrow counterpart of WideString_Tidy: the heap threshold is 16, the empty capacity is 15,
	/// and the terminator is a single byte.
	/// </summary>
	internal static unsafe void String_Tidy(std.ny* A_0)
	{
		if (16U <= (uint)(*(int*)((byte*)A_0 + 20)))
		{
			Module1.delete((void*)*(int*)A_0);
		}
		*(int*)((byte*)A_0 + 20) = 15;
		*(int*)((byte*)A_0 + 16) = 0;
		*(sbyte*)A_0 = 0;
	}

	internal static unsafe std.ob* StringVal_Construct(std.ob* A_0, std.nz* _Al)
	{
		return A_0;
	}

	internal static unsafe std.nz* CharAllocator_Construct(std.nz* A_0)
	{
		return A_0;
	}

	internal static unsafe void StringVal_Destroy(std.ob* A_0)
	{
	}

	/// <summary>
	/// Same containment test as WideString_Inside, but with the narrow threshold of 16 and one-byte
	/// steps.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool String_Inside(std.ny* A_0, sbyte* _Ptr)
	{
		if (_Ptr != null)
		{
			sbyte* ptr;
			uint num = (uint)(*(int*)((byte*)A_0 + 20));
			sbyte* ptr2;
			if (16U <= num)
			{
				ptr = (sbyte*)*(int*)A_0;
			}
			else
			{
				ptr = (sbyte*)A_0;
			}
			if (_Ptr >= ptr)
			{
				if (16U <= num)
				{
					ptr2 = (sbyte*)*(int*)A_0;
				}
				else
				{
					ptr2 = (sbyte*)A_0;
				}
				if (ptr2 + *(int*)((byte*)A_0 + 16) > _Ptr)
				{
					return true;
				}
			}
		}
		return false;
	}

	internal static unsafe uint String_Size(std.ny* A_0)
	{
		return (uint)(*(int*)((byte*)A_0 + 16));
	}

	/// <summary>
	/// The count is already in bytes, since each character is one byte.
	/// </summary>
	internal static unsafe sbyte* CharTraits_Move(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return (sbyte*)(void*)Module1.memmove((void*)_First1, (void*)_First2, _Count);
	}

	internal static unsafe uint CharAllocator_MaxSize(std.nz* A_0)
	{
		return uint.MaxValue;
	}

	/// <summary>
	/// One below the CharAllocator_MaxSize limit of uint.MaxValue.
	/// </summary>
	internal static unsafe uint String_MaxSize(std.ny* A_0)
	{
		return 4294967294U;
	}

	internal static unsafe void CharAllocator_Deallocate(std.nz* A_0, sbyte* _Ptr, uint A_2)
	{
		Module1.delete((void*)_Ptr);
	}

	internal static unsafe void CharTraits_Assign(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Counts bytes up to the first zero; an empty string yields 0.
	/// </summary>
	internal static unsafe uint CharTraits_Length(sbyte* _First)
	{
		sbyte* ptr = _First;
		if (*_First != 0)
		{
			do
			{
				ptr += 1;
			}
			while (*ptr != 0);
		}
		return (uint)(int)(ptr - _First);
	}

	/// <summary>
	/// Measures the terminated input, then calls the counted String_Assign overload.
	/// </summary>
	internal static unsafe std.ny* String_Assign(std.ny* A_0, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				ptr += 1;
			}
			while (*ptr != 0);
		}
		int num = (int)(unchecked(ptr - _Ptr));
		return Module1.String_Assign(A_0, _Ptr, (uint)num);
	}

	/// <summary>
	/// Sets the empty inline state (capacity 15, size 0, zero byte) before assigning, so the
	/// counted String_Assign starts from a valid string.
	/// </summary>
	internal static unsafe std.ny* String_Construct(std.ny* A_0, sbyte* _Ptr)
	{
		*(int*)((byte*)A_0 + 20) = 15;
		*(int*)((byte*)A_0 + 16) = 0;
		*(sbyte*)A_0 = 0;
		sbyte* ptr = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				ptr += 1;
			}
			while (*ptr != 0);
		}
		int length = (int)(unchecked(ptr - _Ptr));
		Module1.String_Assign(A_0, _Ptr, (uint)length);
		return A_0;
	}

	/// <summary>
	/// Orders two BSTRs by their stored lengths from SysStringLen, so embedded zeros are compared
	/// as ordinary characters. Both Data_t objects hold the character pointer in their first word.
	/// </summary>
	internal static unsafe int BstrData_Compare(_bstr_t.Data_t* A_0, _bstr_t.Data_t* str)
	{
		uint cchLeft = (uint)Module1.SysStringLen((char*)*(int*)A_0);
		uint num = (uint)Module1.SysStringLen((char*)*(int*)str);
		uint num2 = cchLeft;
		if (cchLeft > num)
		{
			num2 = num;
		}
		char* ptr = (char*)*(int*)A_0;
		char* ptr2 = (char*)*(int*)str;
		// Compares only up to the shorter length. For example, "abc" against "abd" stops at the
		// third character.
		while (num2 > 0U)
		{
			num2 -= 1U;
			char c = *ptr;
			char c2 = *ptr2;
			ptr2 += 1;
			ptr += 1;
			if (c != c2)
			{
				// Returns the difference of the mismatched code units, so "abc" against "abd"
				// gives 'c' - 'd' = -1. The magnitude can exceed 1.
				return *(ptr - 1) - *(ptr2 - 1);
			}
		}
		int result;
		// With equal prefixes, the shorter string orders first: "ab" against "abc" gives -1, and
		// equal lengths give 0.
		if (cchLeft < num)
		{
			result = -1;
		}
		else
		{
			result = ((cchLeft == num) ? 0 : 1);
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Bstr_Less(_bstr_t* A_0, _bstr_t* str)
	{
		// True when CompareBstr reports A_0 below str.
		return Module1.CompareBstr(A_0, str) < 0;
	}

	/// <summary>
	/// Zeroes the weak count's pointer word, leaving it empty.
	/// </summary>
	internal static unsafe boost.detail.weak_count* WeakCount_Construct(boost.detail.weak_count* A_0)
	{
		*(int*)A_0 = 0;
		return A_0;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe _variant_t* Variant_CopyConstruct(_variant_t* A_0, _variant_t* varSrc)
	{
		// VariantInit gives the destination a valid empty state before VariantCopy, which expects
		// an initialized target. A negative HRESULT is raised through _com_issue_error, not
		// returned.
		Module1.VariantInit((tagVARIANT*)A_0);
		int num = Module1.VariantCopy((tagVARIANT*)A_0, (tagVARIANT*)varSrc);
		if (num < 0)
		{
			Module1._com_issue_error(num);
		}
		return A_0;
	}

	internal static unsafe boost.ql* Ql_Construct(boost.ql* A_0)
	{
		return A_0;
	}

	internal static unsafe boost.qk* Qk_Construct(boost.qk* A_0)
	{
		return A_0;
	}

	/// <summary>
	/// Values that are zero or have the top bit set pass through unchanged. Others keep their low
	/// 16 bits under 0x80070000, so 5 becomes 0x80070005, which is negative as an int.
	/// </summary>
	internal static int HRESULT_FROM_WIN32(uint x)
	{
		uint num;
		if ((int)x <= 0)
		{
			num = x;
		}
		else
		{
			num = ((x & 65535U) | 2147942400U);
		}
		return (int)num;
	}

	/// <summary>
	/// Returns 0 on success. On failure it converts GetLastError with the same mapping as
	/// HRESULT_FROM_WIN32. The spin count is 0.
	/// </summary>
	internal static unsafe int CriticalSection_Init(ATL.CComCriticalSection* A_0)
	{
		int num = 0;
		if (Module1.InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)A_0, 0U) == 0)
		{
			uint num2 = Module1.GetLastError();
			uint num3;
			if ((int)num2 <= 0)
			{
				num3 = num2;
			}
			else
			{
				num3 = ((num2 & 65535U) | 2147942400U);
			}
			num = (int)num3;
		}
		return num;
	}

	internal static unsafe void Formatter_Destroy(BugSlayerUtil.Formatter* A_0)
	{
		// The handle is zeroed after ReleaseBstrData, so a second destroy does nothing. A zero handle is never
		// passed to ReleaseBstrData.
		uint num = (uint)(*(int*)A_0);
		if (num != 0U)
		{
			Module1.ReleaseBstrData(num);
			*(int*)A_0 = 0;
		}
	}

	internal static unsafe int ComError_Error(_com_error* A_0)
	{
		// Returns the HRESULT word stored at byte offset 4 of the _com_error.
		return *(int*)((byte*)A_0 + 4);
	}

	internal static unsafe _variant_t* Variant_Assign(_variant_t* A_0, _variant_t* varSrc)
	{
		// Unlike Variant_CopyConstruct, this skips VariantInit because the destination already
		// holds a valid VARIANT.
		int num = Module1.VariantCopy((tagVARIANT*)A_0, (tagVARIANT*)varSrc);
		if (num < 0)
		{
			Module1._com_issue_error(num);
		}
		return A_0;
	}

	/// <summary>
	/// Compares the GUID's four 32-bit words with fixed values and returns 1 or 0 as an int.
	/// </summary>
	internal static unsafe int InlineIsEqualUnknown(_GUID* rguid1)
	{
		int num;
		if (*(int*)rguid1 == 0 && *(int*)((byte*)rguid1 + 4) == 0 && *(int*)((byte*)rguid1 + 8) == 192 && *(int*)((byte*)rguid1 + 12) == 1174405120)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num;
	}

	internal static unsafe int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		// Treats each 16-byte GUID as four 32-bit words and returns 1 only when all four match.
		return (*(int*)rguid1 == *(int*)rguid2 && *(int*)((byte*)rguid1 + 4) == *(int*)((byte*)rguid2 + 4) && *(int*)((byte*)rguid1 + 8) == *(int*)((byte*)rguid2 + 8) && *(int*)((byte*)rguid1 + 12) == *(int*)((byte*)rguid2 + 12)) ? 1 : 0;
	}

	internal static unsafe int UIntAdd(uint uAugend, uint uAddend, uint* puResult)
	{
		// An unsigned sum wraps below its addend exactly when it overflows. For example,
		// 0xFFFFFFFF + 2 gives 1, which is below 2, so a negative HRESULT is returned and
		// *puResult is left unwritten.
		uint num = uAddend + uAugend;
		if (num < uAddend)
		{
			return -2147024362;
		}
		*puResult = num;
		return 0;
	}

	internal static unsafe int UIntMult(uint uMultiplicand, uint uMultiplier, uint* puResult)
	{
		// Multiplies in 64 bits and accepts only results that fit in 32. For example, 65536 *
		// 65536 = 2^32 fails, leaving *puResult unwritten.
		ulong num = unchecked((ulong)uMultiplicand * (ulong)uMultiplier);
		if (num <= 4294967295UL)
		{
			*puResult = (uint)num;
			return 0;
		}
		return -2147024362;
	}

	/// <summary>
	/// Always returns 0. Each call must follow a matching CriticalSection_Lock on the same thread.
	/// </summary>
	internal static unsafe int CriticalSection_Unlock(ATL.CComCriticalSection* A_0)
	{
		Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)A_0);
		return 0;
	}

	/// <summary>
	/// Blocks until the section is owned and always returns 0.
	/// </summary>
	internal static unsafe int CriticalSection_Lock(ATL.CComCriticalSection* A_0)
	{
		Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)A_0);
		return 0;
	}

	internal static unsafe void EscapedListError_Destroy(boost.escaped_list_error* A_0)
	{
		DestroyException((std.exception*)A_0);
	}

	/// <summary>
	/// Same measurement as WideCharTraits_Length: 16-bit units up to the first zero.
	/// </summary>
	internal static unsafe uint WideStringLength(char* s)
	{
		char* ptr = s;
		if (*(short*)s != 0)
		{
			do
			{
				ptr += 1;
			}
			while (*(short*)ptr != 0);
		}
		return (uint)(int)(ptr - s);
	}

	/// <summary>
	/// Accepts every pointer, including null, without reading it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsValidString(char* A_0)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ContainsAnyOf(std.oe* src_str, std.oe* symbols)
	{
		// Passes the symbols' data pointer with their stored size, so the search covers every
		// stored character instead of stopping at a terminator.
		char* ptr;
		uint num = (uint)(*(int*)((byte*)symbols + 16));
		if (8U <= (uint)(*(int*)((byte*)symbols + 20)))
		{
			ptr = (char*)*(int*)symbols;
		}
		else
		{
			ptr = (char*)symbols;
		}
		// A result of uint.MaxValue from WideString_FindFirstOf is taken as no match. Any other position means
		// src_str contains at least one character of symbols.
		return Module1.WideString_FindFirstOf(src_str, ptr, 0U, num) != uint.MaxValue;
	}

	internal static unsafe void Tokens_Parse(token_parser.CTokens* A_0, std.oe* str)
	{
		// Appends the whole string as one entry in the vector at A_0; no splitting happens here.
		Module1.PushBackWideString((std.WideStringVector*)A_0, str);
	}

	internal static unsafe void CustomEoeError_Destroy(std.xs* A_0)
	{
		// The stream object begins 80 bytes in. It is destroyed first and its ios base second,
		// both at the same address.
		std.xs* ptr = (std.xs*)((byte*)A_0 + 80);
		Module1.DestroyWideOutputStringStream(ptr);
		DestroyIosBase((std.jo*)ptr);
	}

	internal static unsafe void BadParametersError_Destroy(std.xv* A_0)
	{
		// Hands the whole object to DestroyTree, the same teardown CustomParams_Destroy uses.
		DestroyTree((std.xw*)A_0);
	}

	internal static tagTSRESOLUTIONS ToTsResolution(EResolution Source)
	{
		// A plain numeric cast, so both enumerations must assign the same numbers to matching
		// values.
		return (tagTSRESOLUTIONS)Source;
	}

	internal static unsafe void CustomParams_Destroy(custom_params.CCustomParams* A_0)
	{
		DestroyTree((std.xw*)A_0);
	}

	/// <summary>
	/// Reads the _bstr_t data pointer at offset 44. When that pointer or its character word is
	/// zero, *Name becomes null. Otherwise a new BSTR copy is allocated, so the caller owns it and
	/// the stored string stays with the wrapper. The method returns 0 even when the result is null.
	/// </summary>
	internal static unsafe int RequestInfo_GetName44(CRequestInfoWrapper* A_0, char** Name)
	{
		_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)*(int*)((byte*)A_0 + 44);
		char* ptr2;
		if (ptr != null)
		{
			uint num = (uint)(*(int*)ptr);
			char* ptr3;
			if (num != 0U)
			{
				// Copies by byte length, so the copy has exactly the source length, including
				// embedded zeros. If allocation fails, _com_issue_error raises an error instead of
				// returning null.
				ptr3 = Module1.SysAllocStringByteLen((sbyte*)*(int*)ptr, Module1.SysStringByteLen((char*)num));
				if (ptr3 == null)
				{
					Module1._com_issue_error(HResults.E_OUTOFMEMORY);
				}
			}
			else
			{
				ptr3 = null;
			}
			ptr2 = ptr3;
		}
		else
		{
			ptr2 = null;
		}
		*Name = ptr2;
		return 0;
	}

	/// <summary>
	/// Stores Name into the _bstr_t at offset 44 through AssignBstrFromWideString.
	/// </summary>
	internal static unsafe int RequestInfo_SetName44(CRequestInfoWrapper* A_0, char* Name)
	{
		AssignBstrFromWideString((_bstr_t*)((byte*)A_0 + 44), Name);
		return 0;
	}

	/// <summary>
	/// Same copy-out pattern as RequestInfo_GetName44, for the _bstr_t at offset 172.
	/// </summary>
	internal static unsafe int RequestInfo_GetString172(CRequestInfoWrapper* A_0, char** Value)
	{
		_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)*(int*)((byte*)A_0 + 172);
		char* ptr2;
		if (ptr != null)
		{
			uint num = (uint)(*(int*)ptr);
			char* ptr3;
			if (num != 0U)
			{
				ptr3 = Module1.SysAllocStringByteLen((sbyte*)*(int*)ptr, Module1.SysStringByteLen((char*)num));
				if (ptr3 == null)
				{
					Module1._com_issue_error(HResults.E_OUTOFMEMORY);
				}
			}
			else
			{
				ptr3 = null;
			}
			ptr2 = ptr3;
		}
		else
		{
			ptr2 = null;
		}
		*Value = ptr2;
		return 0;
	}

	internal static unsafe int RequestInfo_SetString172(CRequestInfoWrapper* A_0, char* Value)
	{
		AssignBstrFromWideString((_bstr_t*)((byte*)A_0 + 172), Value);
		return 0;
	}

	/// <summary>
	/// Same copy-out pattern, for offset 40. RequestInfo_SetName40 writes that same field.
	/// </summary>
	internal static unsafe int RequestInfo_GetName40(CRequestInfoWrapper* A_0, char** Name)
	{
		_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)*(int*)((byte*)A_0 + 40);
		char* ptr2;
		if (ptr != null)
		{
			uint num = (uint)(*(int*)ptr);
			char* ptr3;
			if (num != 0U)
			{
				ptr3 = Module1.SysAllocStringByteLen((sbyte*)*(int*)ptr, Module1.SysStringByteLen((char*)num));
				if (ptr3 == null)
				{
					Module1._com_issue_error(HResults.E_OUTOFMEMORY);
				}
			}
			else
			{
				ptr3 = null;
			}
			ptr2 = ptr3;
		}
		else
		{
			ptr2 = null;
		}
		*Name = ptr2;
		return 0;
	}

	internal static unsafe int RequestInfo_SetName40(CRequestInfoWrapper* A_0, char* Name)
	{
		AssignBstrFromWideString((_bstr_t*)((byte*)A_0 + 40), Name);
		return 0;
	}

	/// <summary>
	/// Copy-out for the _bstr_t at offset 168.
	/// </summary>
	internal static unsafe int RequestInfo_GetString168(CRequestInfoWrapper* A_0, char** Value)
	{
		_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)*(int*)((byte*)A_0 + 168);
		char* ptr2;
		if (ptr != null)
		{
			uint num = (uint)(*(int*)ptr);
			char* ptr3;
			if (num != 0U)
			{
				ptr3 = Module1.SysAllocStringByteLen((sbyte*)*(int*)ptr, Module1.SysStringByteLen((char*)num));
				if (ptr3 == null)
				{
					Module1._com_issue_error(HResults.E_OUTOFMEMORY);
				}
			}
			else
			{
				ptr3 = null;
			}
			ptr2 = ptr3;
		}
		else
		{
			ptr2 = null;
		}
		*Value = ptr2;
		return 0;
	}

	internal static unsafe int RequestInfo_SetString168(CRequestInfoWrapper* A_0, char* Value)
	{
		AssignBstrFromWideString((_bstr_t*)((byte*)A_0 + 168), Value);
		return 0;
	}

	/// <summary>
	/// The id is a plain int at offset 116, shared with RequestInfo_SetId. *id is written without a
	/// null check.
	/// </summary>
	internal static unsafe int RequestInfo_GetId(CRequestInfoWrapper* A_0, int* id)
	{
		*id = *(int*)((byte*)A_0 + 116);
		return 0;
	}

	internal static unsafe int RequestInfo_SetId(CRequestInfoWrapper* A_0, int id)
	{
		*(int*)((byte*)A_0 + 116) = id;
		return 0;
	}

	internal static unsafe int RequestInfo_GetInt176(CRequestInfoWrapper* A_0, int* Value)
	{
		*Value = *(int*)((byte*)A_0 + 176);
		return 0;
	}

	internal static unsafe int RequestInfo_SetInt176(CRequestInfoWrapper* A_0, int Value)
	{
		*(int*)((byte*)A_0 + 176) = Value;
		return 0;
	}

	/// <summary>
	/// Returns a fixed failure HRESULT and leaves *Description unwritten. The other unsupported
	/// accessors below behave the same way.
	/// </summary>
	internal static unsafe int RequestInfo_GetDescription(CRequestInfoWrapper* A_0, char** Description)
	{
		return -2147467263;
	}

	internal static unsafe int RequestInfo_SetDescription(CRequestInfoWrapper* A_0, char* Description)
	{
		return -2147467263;
	}

	internal static unsafe int RequestInfo_GetUnsupportedValue(CRequestInfoWrapper* A_0, char** Value)
	{
		return -2147467263;
	}

	internal static unsafe int RequestInfo_SetUnsupportedValue(CRequestInfoWrapper* A_0, char* Value)
	{
		return -2147467263;
	}

	/// <summary>
	/// Resolution lives at offset 48 and its size at 52. Both are stored as raw ints with no range
	/// check.
	/// </summary>
	internal static unsafe int RequestInfo_GetResolution(CRequestInfoWrapper* A_0, int* Resolution)
	{
		*Resolution = *(int*)((byte*)A_0 + 48);
		return 0;
	}

	internal static unsafe int RequestInfo_SetResolution(CRequestInfoWrapper* A_0, int Resolution)
	{
		*(int*)((byte*)A_0 + 48) = Resolution;
		return 0;
	}

	internal static unsafe int RequestInfo_GetResolutionSize(CRequestInfoWrapper* A_0, int* ResolutionSize)
	{
		*ResolutionSize = *(int*)((byte*)A_0 + 52);
		return 0;
	}

	internal static unsafe int RequestInfo_SetResolutionSize(CRequestInfoWrapper* A_0, int ResolutionSize)
	{
		*(int*)((byte*)A_0 + 52) = ResolutionSize;
		return 0;
	}

	internal static unsafe int RequestInfo_GetField(CRequestInfoWrapper* A_0, int* Field)
	{
		*Field = *(int*)((byte*)A_0 + 60);
		return 0;
	}

	internal static unsafe int RequestInfo_SetField(CRequestInfoWrapper* A_0, int Field)
	{
		*(int*)((byte*)A_0 + 60) = Field;
		return 0;
	}

	/// <summary>
	/// Writes *SessionType from offset 72 before copying the name at offset 76. If the copy raises,
	/// the type output has already been set.
	/// </summary>
	internal static unsafe int RequestInfo_GetSession(CRequestInfoWrapper* A_0, int* SessionType, char** SessionName)
	{
		*SessionType = *(int*)((byte*)A_0 + 72);
		_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)*(int*)((byte*)A_0 + 76);
		char* ptr2;
		if (ptr != null)
		{
			uint num = (uint)(*(int*)ptr);
			char* ptr3;
			if (num != 0U)
			{
				ptr3 = Module1.SysAllocStringByteLen((sbyte*)*(int*)ptr, Module1.SysStringByteLen((char*)num));
				if (ptr3 == null)
				{
					Module1._com_issue_error(HResults.E_OUTOFMEMORY);
				}
			}
			else
			{
				ptr3 = null;
			}
			ptr2 = ptr3;
		}
		else
		{
			ptr2 = null;
		}
		*SessionName = ptr2;
		return 0;
	}

	/// <summary>
	/// Stores the type and name independently; a null name is handed to AssignBstrFromWideString
	/// unchanged.
	/// </summary>
	internal static unsafe int RequestInfo_SetSession(CRequestInfoWrapper* A_0, int SessionType, char* SessionName)
	{
		*(int*)((byte*)A_0 + 72) = SessionType;
		AssignBstrFromWideString((_bstr_t*)((byte*)A_0 + 76), SessionName);
		return 0;
	}

	/// <summary>
	/// Raw int at offset 56, with no range check.
	/// </summary>
	internal static unsafe int RequestInfo_GetTimeZone(CRequestInfoWrapper* A_0, int* TimeZone)
	{
		*TimeZone = *(int*)((byte*)A_0 + 56);
		return 0;
	}

	internal static unsafe int RequestInfo_SetTimeZone(CRequestInfoWrapper* A_0, int TimeZone)
	{
		*(int*)((byte*)A_0 + 56) = TimeZone;
		return 0;
	}

	/// <summary>
	/// Offsets 64 and 68 hold separate ints. RequestInfo_GetVolumeType and
	/// RequestInfo_GetVolumeType68 read different fields.
	/// </summary>
	internal static unsafe int RequestInfo_GetVolumeType(CRequestInfoWrapper* A_0, int* VolumeType)
	{
		*VolumeType = *(int*)((byte*)A_0 + 64);
		return 0;
	}

	internal static unsafe int RequestInfo_SetVolumeType(CRequestInfoWrapper* A_0, int VolumeType)
	{
		*(int*)((byte*)A_0 + 64) = VolumeType;
		return 0;
	}

	internal static unsafe int RequestInfo_GetVolumeType68(CRequestInfoWrapper* A_0, int* VolumeType)
	{
		*VolumeType = *(int*)((byte*)A_0 + 68);
		return 0;
	}

	internal static unsafe int RequestInfo_SetVolumeType68(CRequestInfoWrapper* A_0, int VolumeType)
	{
		*(int*)((byte*)A_0 + 68) = VolumeType;
		return 0;
	}

	internal static unsafe int RequestInfo_GetInt88(CRequestInfoWrapper* A_0, int* Value)
	{
		*Value = *(int*)((byte*)A_0 + 88);
		return 0;
	}

	internal static unsafe int RequestInfo_SetInt88(CRequestInfoWrapper* A_0, int Value)
	{
		*(int*)((byte*)A_0 + 88) = Value;
		return 0;
	}

	/// <summary>
	/// Only some getters, such as this one and those for offsets 96, 120 and 124, return E_POINTER
	/// on a null output. The others write through it directly.
	/// </summary>
	internal static unsafe int RequestInfo_GetInt92(CRequestInfoWrapper* A_0, int* Value)
	{
		if (Value == null)
		{
			return HResults.E_POINTER;
		}
		*Value = *(int*)((byte*)A_0 + 92);
		return 0;
	}

	internal static unsafe int RequestInfo_SetInt92(CRequestInfoWrapper* A_0, int Value)
	{
		*(int*)((byte*)A_0 + 92) = Value;
		return 0;
	}

	internal static unsafe int RequestInfo_GetInt96(CRequestInfoWrapper* A_0, int* Value)
	{
		if (Value == null)
		{
			return HResults.E_POINTER;
		}
		*Value = *(int*)((byte*)A_0 + 96);
		return 0;
	}

	internal static unsafe int RequestInfo_SetInt96(CRequestInfoWrapper* A_0, int Value)
	{
		*(int*)((byte*)A_0 + 96) = Value;
		return 0;
	}

	internal static unsafe int RequestInfo_GetInt100(CRequestInfoWrapper* A_0, int* Value)
	{
		*Value = *(int*)((byte*)A_0 + 100);
		return 0;
	}

	internal static unsafe int RequestInfo_SetInt100(CRequestInfoWrapper* A_0, int Value)
	{
		*(int*)((byte*)A_0 + 100) = Value;
		return 0;
	}

	/// <summary>
	/// Copy-out for the _bstr_t at offset 104.
	/// </summary>
	internal static unsafe int RequestInfo_GetString104(CRequestInfoWrapper* A_0, char** Value)
	{
		_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)*(int*)((byte*)A_0 + 104);
		char* ptr2;
		if (ptr != null)
		{
			uint num = (uint)(*(int*)ptr);
			char* ptr3;
			if (num != 0U)
			{
				ptr3 = Module1.SysAllocStringByteLen((sbyte*)*(int*)ptr, Module1.SysStringByteLen((char*)num));
				if (ptr3 == null)
				{
					Module1._com_issue_error(HResults.E_OUTOFMEMORY);
				}
			}
			else
			{
				ptr3 = null;
			}
			ptr2 = ptr3;
		}
		else
		{
			ptr2 = null;
		}
		*Value = ptr2;
		return 0;
	}

	internal static unsafe int RequestInfo_SetString104(CRequestInfoWrapper* A_0, char* Value)
	{
		AssignBstrFromWideString((_bstr_t*)((byte*)A_0 + 104), Value);
		return 0;
	}

	/// <summary>
	/// Copy-out for the _bstr_t at offset 180.
	/// </summary>
	internal static unsafe int RequestInfo_GetString180(CRequestInfoWrapper* A_0, char** Value)
	{
		_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)*(int*)((byte*)A_0 + 180);
		char* ptr2;
		if (ptr != null)
		{
			uint num = (uint)(*(int*)ptr);
			char* ptr3;
			if (num != 0U)
			{
				ptr3 = Module1.SysAllocStringByteLen((sbyte*)*(int*)ptr, Module1.SysStringByteLen((char*)num));
				if (ptr3 == null)
				{
					Module1._com_issue_error(HResults.E_OUTOFMEMORY);
				}
			}
			else
			{
				ptr3 = null;
			}
			ptr2 = ptr3;
		}
		else
		{
			ptr2 = null;
		}
		*Value = ptr2;
		return 0;
	}

	internal static unsafe int RequestInfo_SetString180(CRequestInfoWrapper* A_0, char* Value)
	{
		AssignBstrFromWideString((_bstr_t*)((byte*)A_0 + 180), Value);
		return 0;
	}

	internal static unsafe int RequestInfo_GetInt108(CRequestInfoWrapper* A_0, int* Value)
	{
		*Value = *(int*)((byte*)A_0 + 108);
		return 0;
	}

	internal static unsafe int RequestInfo_SetInt108(CRequestInfoWrapper* A_0, int Value)
	{
		*(int*)((byte*)A_0 + 108) = Value;
		return 0;
	}

	/// <summary>
	/// Copies two strings, at offsets 80 and 84. If the second allocation raises, *Sessions already
	/// holds the first copy, and the caller owns it.
	/// </summary>
	internal static unsafe int RequestInfo_GetSessions(CRequestInfoWrapper* A_0, char** Sessions, char** SessionsTZI)
	{
		_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)*(int*)((byte*)A_0 + 80);
		char* ptr2;
		if (ptr != null)
		{
			uint num = (uint)(*(int*)ptr);
			char* ptr3;
			if (num != 0U)
			{
				ptr3 = Module1.SysAllocStringByteLen((sbyte*)*(int*)ptr, Module1.SysStringByteLen((char*)num));
				if (ptr3 == null)
				{
					Module1._com_issue_error(HResults.E_OUTOFMEMORY);
				}
			}
			else
			{
				ptr3 = null;
			}
			ptr2 = ptr3;
		}
		else
		{
			ptr2 = null;
		}
		*Sessions = ptr2;
		_bstr_t.Data_t* ptr4 = (_bstr_t.Data_t*)*(int*)((byte*)A_0 + 84);
		char* ptr5;
		if (ptr4 != null)
		{
			uint num2 = (uint)(*(int*)ptr4);
			char* ptr6;
			if (num2 != 0U)
			{
				ptr6 = Module1.SysAllocStringByteLen((sbyte*)*(int*)ptr4, Module1.SysStringByteLen((char*)num2));
				if (ptr6 == null)
				{
					Module1._com_issue_error(HResults.E_OUTOFMEMORY);
				}
			}
			else
			{
				ptr6 = null;
			}
			ptr5 = ptr6;
		}
		else
		{
			ptr5 = null;
		}
		*SessionsTZI = ptr5;
		return 0;
	}

	/// <summary>
	/// Assigns Sessions, then SessionsTZI. The two fields are not checked against each other.
	/// </summary>
	internal static unsafe int RequestInfo_SetSessions(CRequestInfoWrapper* A_0, char* Sessions, char* SessionsTZI)
	{
		AssignBstrFromWideString((_bstr_t*)((byte*)A_0 + 80), Sessions);
		AssignBstrFromWideString((_bstr_t*)((byte*)A_0 + 84), SessionsTZI);
		return 0;
	}

	internal static unsafe int RequestInfo_GetInt112(CRequestInfoWrapper* A_0, int* Value)
	{
		*Value = *(int*)((byte*)A_0 + 112);
		return 0;
	}

	internal static unsafe int RequestInfo_SetInt112(CRequestInfoWrapper* A_0, int Value)
	{
		*(int*)((byte*)A_0 + 112) = Value;
		return 0;
	}

	/// <summary>
	/// Pairs with RequestInfo_SetInt120, which stores newVal at offset 120 with no validation.
	/// </summary>
	internal static unsafe int RequestInfo_GetInt120(CRequestInfoWrapper* A_0, int* pVal)
	{
		if (pVal == null)
		{
			return HResults.E_POINTER;
		}
		*pVal = *(int*)((byte*)A_0 + 120);
		return 0;
	}

	internal static unsafe int RequestInfo_GetInt124(CRequestInfoWrapper* A_0, int* Value)
	{
		if (Value == null)
		{
			return HResults.E_POINTER;
		}
		*Value = *(int*)((byte*)A_0 + 124);
		return 0;
	}

	internal static unsafe int RequestInfo_SetInt124(CRequestInfoWrapper* A_0, int Value)
	{
		*(int*)((byte*)A_0 + 124) = Value;
		return 0;
	}

	internal static unsafe int RequestInfo_SetInt120(CRequestInfoWrapper* A_0, int newVal)
	{
		*(int*)((byte*)A_0 + 120) = newVal;
		return 0;
	}

	/// <summary>
	/// No null check on pVal, unlike RequestInfo_GetInt120 and RequestInfo_GetInt124.
	/// </summary>
	internal static unsafe int RequestInfo_GetInt128(CRequestInfoWrapper* A_0, int* pVal)
	{
		*pVal = *(int*)((byte*)A_0 + 128);
		return 0;
	}

	internal static unsafe int RequestInfo_SetInt128(CRequestInfoWrapper* A_0, int Val)
	{
		*(int*)((byte*)A_0 + 128) = Val;
		return 0;
	}

	/// <summary>
	/// Writes a raw int at offset 136 and always returns 0.
	/// </summary>
	internal static unsafe int RequestInfo_SetInt136(CRequestInfoWrapper* A_0, int Value)
	{
		*(int*)((byte*)A_0 + 136) = Value;
		return 0;
	}
}
