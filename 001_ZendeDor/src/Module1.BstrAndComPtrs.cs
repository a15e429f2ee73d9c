/*
 * Low-level helpers that work on raw 32-bit native object layouts by reading and writing fixed
 * pointer offsets. They cover binary tree nodes and iterators, reference-counted BSTR data blocks,
 * VARIANT setup, COM interface-pointer holders, critical-section locks and guards, last-error save
 * and restore, and deleting destructors. The tree helpers share one node layout: left child at
 * offset 0, parent at 4, right at 8, value at 12 (16 for the BSTR-keyed nodes), a color byte at 20
 * and a nil flag at 21. The tree object keeps its head node pointer at offset 4, and an iterator
 * is just one stored node pointer. COM holders keep the interface pointer at offset 0; the checked
 * getters throw E_POINTER on null, while the plain getters return the stored value unchanged.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	internal unsafe static std.jm* GetPairIteratorValue(std.jj* A_0)
	{
		// The iterator's only field is its node pointer, so adding 12 to that address gives the
		// value stored in the node.
		return (std.jm*)(*(int*)A_0 + 12);
	}

	internal unsafe static std.jq* ConstructTreeValue(std.jq* A_0, std.bn A_1)
	{
		return A_0;
	}

	internal unsafe static std.jz* ConstructNodeAllocator(std.jz* A_0, std.ju* A_1)
	{
		return A_0;
	}

	internal unsafe static std.jp* ConstructTreeNodes(std.jp* A_0, std.bn* A_1, std.ju* A_2)
	{
		std.bn L_1 = *A_1;
		return A_0;
	}

	internal unsafe static std.jp._Node* AllocateNodes(std.jz* A_0, uint A_1)
	{
		return dqj(A_1, 0);
	}

	[SpecialName]
	internal unsafe static std.ju* ConstructAllocator(std.ju* A_0, std.ju* A_1)
	{
		return A_0;
	}

	internal unsafe static std.ju* ConstructAllocator(std.ju* A_0)
	{
		return A_0;
	}

	internal unsafe static void FreeHeadNode(std.jr* A_0)
	{
		// Only the head node, read from offset 4 of the tree, is freed here; the element nodes
		// must already have been released, for example by EraseSubtree.
		delete((void*)(*(int *)((long)A_0 + 4L)));
	}

	/// <summary>
	/// Frees every node under A_1 without rebalancing: right subtrees by recursion, the left spine
	/// by looping, so recursion depth follows right links only. Example: for a node N with left
	/// child L and right child R, R's subtree is erased first, then N is deleted, then the loop
	/// continues at L. A node whose nil flag (byte 21) is set ends the walk, so passing the head
	/// erases nothing.
	/// </summary>
	internal unsafe static void EraseSubtree(std.jk* A_0, std.jp._Node* A_1)
	{
		std.jp._Node* L_1 = A_1;
		if (*(sbyte*)((long)A_1 + 21L) == 0)
		{
			do
			{
				EraseSubtree(A_0, (std.jp._Node*)(*(int*)((long)L_1 + 8L)));
				// The left child is read before the delete, because the node's memory cannot be
				// read once it is freed.
				L_1 = (std.jp._Node*)(*(int*)L_1);
				delete((void *)A_1);
				A_1 = L_1;
			}
			while (*(sbyte*)((long)L_1 + 21L) == 0);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsEqual(std.bt* A_0, std.bt* A_1)
	{
		// Iterators hold only a node pointer, so two iterators compare equal exactly when they
		// name the same node; iterators at end both hold the head.
		return *(int*)A_0 == *(int*)A_1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsNotEqual(std.bt* A_0, std.bt* A_1)
	{
		return *(int*)A_0 != *(int*)A_1;
	}

	internal unsafe static std.jp._Node* GetIteratorNode(std.jl* A_0)
	{
		return (std.jp._Node*)(*(int*)A_0);
	}

	internal unsafe static std.jp._Node** GetRightmostNode(std.jk* A_0)
	{
		// The head node's right link (offset 8 of the head) holds the rightmost element. The head
		// itself is found at offset 4 of the tree.
		return (std.jp._Node**)(*(int*)((long)A_0 + 4L) + 8);
	}

	internal unsafe static sbyte* dqx(sbyte* A_0)
	{
		return A_0;
	}

	/// <summary>
	/// The first byte is saved in a temporary before it is overwritten, so the two bytes swap
	/// without either being lost.
	/// </summary>
	internal unsafe static void dqy(sbyte* A_0, sbyte* A_1)
	{
		sbyte L_1 = *A_0;
		A_0[0] = A_1[0];
		A_1[0] = L_1;
	}

	internal unsafe static std.jp._Node** GetRootNode(std.jk* A_0)
	{
		// The head node's parent link (offset 4 of the head) holds the root.
		return (std.jp._Node**)(*(int*)((long)A_0 + 4L) + 4);
	}

	/// <summary>
	/// The color byte sits at offset 20, directly before the nil flag at offset 21 that
	/// EraseSubtree tests.
	/// </summary>
	internal unsafe static sbyte* GetNodeColor(std.jp._Node* A_0)
	{
		return (sbyte*)((long)A_0 + 20L);
	}

	internal unsafe static void DestroyPair(std.jm* A_0)
	{
	}

	internal unsafe static void DestroyPairWithAllocator(std.ju* A_0, std.jm* A_1)
	{
	}

	internal unsafe static void DestroyPairAt(std.ju* A_0, std.jm* A_1)
	{
	}

	internal unsafe static std.jm* drg(std.jm* A_0)
	{
		return A_0;
	}

	internal unsafe static std.jm* GetNodeValue(std.jp._Node* A_0)
	{
		return (std.jm*)((long)A_0 + 12L);
	}

	internal unsafe static void DeallocateNode(std.jz* A_0, std.jp._Node* A_1, uint A_2)
	{
		delete((void *)A_1);
	}

	internal unsafe static sbyte* GetNodeIsNil(std.jp._Node* A_0)
	{
		return (sbyte*)((long)A_0 + 21L);
	}

	internal unsafe static std.jp._Node** GetNodeParent(std.jp._Node* A_0)
	{
		return (std.jp._Node **)((long)A_0 + 4L);
	}

	internal unsafe static std.jp._Node** GetNodeRight(std.jp._Node* A_0)
	{
		return (std.jp._Node **)((long)A_0 + 8L);
	}

	internal unsafe static std.bt* DecrementTreeIterator(std.bt* A_0)
	{
		// Treats the bt iterator as the same one-pointer layout as jl and moves it in place, then
		// returns A_0 so calls can be chained.
		DecrementTreeIterator((std.jl*)A_0);
		return A_0;
	}

	internal unsafe static std.jj* GetTreeEnd(std.jk* A_0, std.jj* A_1)
	{
		*(int*)A_1 = *(int*)((long)A_0 + 4L);
		return A_1;
	}

	internal unsafe static void drr(std._Iterator_base0* A_0, void * A_1)
	{
	}

	internal unsafe static std.jl* ConstructTreeConstIterator(std.jl* A_0, std.jp._Node* A_1, std.jr* A_2)
	{
		*(int*)A_0 = (int)A_1;
		return A_0;
	}

	internal unsafe static std.bt* ConstructTreeIterator(std.bt* A_0, std.jp._Node* A_1, std.jr* A_2)
	{
		*(int*)A_0 = (int)A_1;
		return A_0;
	}

	internal unsafe static std.jj* ConstructPairIterator(std.jj* A_0, std.jp._Node* A_1, std.jr* A_2)
	{
		*(int*)A_0 = (int)A_1;
		return A_0;
	}

	internal unsafe static std.jp._Node** GetNodeLeft(std.jp._Node* A_0)
	{
		return (std.jp._Node **)A_0;
	}

	internal unsafe static std.jp._Node** GetLeftmostNode(std.jk* A_0)
	{
		// The head's left link (offset 0 of the head) holds the leftmost element, which is where
		// iteration starts.
		return (std.jp._Node**)(*(int*)((long)A_0 + 4L));
	}

	internal unsafe static void dry(std.jy* A_0)
	{
		DestroyTree((std.jk*)A_0);
	}

	internal unsafe static int TermCriticalSection(BugSlayerUtil.CComCriticalSection* A_0)
	{
		// The result is 0 regardless of outcome, because DeleteCriticalSection reports nothing.
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)A_0);
		return 0;
	}

	internal unsafe static void DestroyAutoCriticalSection(BugSlayerUtil.CComAutoCriticalSection* A_0)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)A_0);
	}

	internal unsafe static void dsn(gp* A_0)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)A_0);
	}

	/// <summary>
	/// The static flag avp is cleared only when the first byte of A_0 is zero; a nonzero byte
	/// leaves it unchanged. dsp does the same for avp, dsq and dsr for avq, and dss and dst for
	/// avr.
	/// </summary>
	internal unsafe static void dso(BugSlayerUtil.gq* A_0)
	{
		if (*(sbyte *)A_0 == 0)
		{
			avp = false;
		}
	}

	internal unsafe static void dsp(BugSlayerUtil.gv* A_0)
	{
		if (*(sbyte *)A_0 == 0)
		{
			avp = false;
		}
	}

	internal unsafe static void dsq(BugSlayerUtil.hh* A_0)
	{
		if (*(sbyte *)A_0 == 0)
		{
			avq = false;
		}
	}

	internal unsafe static void dsr(BugSlayerUtil.ip* A_0)
	{
		if (*(sbyte *)A_0 == 0)
		{
			avq = false;
		}
	}

	internal unsafe static void dss(BugSlayerUtil.jh* A_0)
	{
		if (*(sbyte *)A_0 == 0)
		{
			avr = false;
		}
	}

	internal unsafe static void dst(BugSlayerUtil.jn* A_0)
	{
		if (*(sbyte *)A_0 == 0)
		{
			avr = false;
		}
	}

	internal unsafe static int CriticalSection_Lock(BugSlayerUtil.CComCriticalSection* A_0)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)A_0);
		// Blocks until the section is owned, then returns 0 in every case.
		return 0;
	}

	/// <summary>
	/// The section pointer is stored before entering, so DestroyLockGuard leaves exactly the section this guard
	/// entered.
	/// </summary>
	internal unsafe static gp.Guard* ConstructLockGuard(gp.Guard* A_0, BugSlayerUtil.CComAutoCriticalSection* A_1)
	{
		*(int*)A_0 = (int)A_1;
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)A_1);
		return A_0;
	}

	internal unsafe static int CriticalSection_Unlock(BugSlayerUtil.CComCriticalSection* A_0)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)A_0);
		return 0;
	}

	/// <summary>
	/// Must pair with ConstructLockGuard on the same guard. A guard that never entered would leave an unowned
	/// section.
	/// </summary>
	internal unsafe static void DestroyLockGuard(gp.Guard* A_0)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(*(int*)A_0));
	}

	internal unsafe static void* dtd(uint A_0)
	{
		// Raw allocation of A_0 bytes through new, with no construction.
		return @new(A_0);
	}

	/// <summary>
	/// The 12-byte data block holds the BSTR at offset 0, a second pointer at offset 4 that release
	/// frees with delete, and the reference count at offset 8. The count starts at 1 for the holder
	/// that creates the block.
	/// </summary>
	internal unsafe static _bstr_t.Data_t* ConstructBstrData(_bstr_t.Data_t* A_0, char* A_1)
	{
		*(int*)((long)A_0 + 4L) = 0;
		*(int*)((long)A_0 + 8L) = 1;
		char* L_1 = SysAllocString(A_1);
		*(int*)A_0 = (int)L_1;
		// A null source is accepted and leaves a null BSTR. Only a null result for a non-null
		// source is treated as out of memory.
		if (L_1 == null && A_1 != null)
		{
			_com_issue_error(HResults.E_OUTOFMEMORY);
		}
		return A_0;
	}

	/// <summary>
	/// Repeats the ConstructBstrData setup inline on a fresh 12-byte block. L_2 becomes true only
	/// after setup finishes, so if _com_issue_error throws inside the try, the finally deletes the
	/// block and the holder is never written.
	/// </summary>
	internal unsafe static _bstr_t* ConstructBstr(_bstr_t* A_0, char* A_1)
	{
		_bstr_t.Data_t* L_0 = default;
		_bstr_t.Data_t* L_1 = ((_bstr_t.Data_t *)@new(12u));
		bool L_2 = false;
		try
		{
			if (L_1 != null)
			{
				*(int*)((long)L_1 + 4L) = 0;
				*(int*)((long)L_1 + 8L) = 1;
				char* L_4 = SysAllocString(A_1);
				*(int*)L_1 = (int)L_4;
				if (L_4 == null && A_1 != null)
				{
					_com_issue_error(HResults.E_OUTOFMEMORY);
				}
				L_0 = L_1;
				L_2 = true;
			}
			else
			{
				L_0 = null;
				L_2 = true;
			}
		}
		finally
		{
			if (!L_2)
			{
				delete((void *)L_1);
			}
		}
		*(int*)A_0 = (int)L_0;
		// If new itself returned null, the holder first stores null and then the call throws
		// E_OUTOFMEMORY.
		if (L_0 == null)
		{
			_com_issue_error(HResults.E_OUTOFMEMORY);
		}
		return A_0;
	}

	/// <summary>
	/// Frees the BSTR and the offset-4 buffer but neither the block nor the count; dtf does exactly
	/// the same work.
	/// </summary>
	internal unsafe static void dte(_bstr_t.Data_t* A_0)
	{
		uint L_0 = (uint)(*(int*)A_0);
		if (L_0 != 0)
		{
			SysFreeString((char*)L_0);
		}
		uint L_1 = (uint)(*(int*)((long)A_0 + 4L));
		if (L_1 != 0)
		{
			delete((void*)L_1);
		}
	}

	internal unsafe static void dtf(_bstr_t.Data_t* A_0)
	{
		uint L_0 = (uint)(*(int*)A_0);
		if (L_0 != 0)
		{
			SysFreeString((char*)L_0);
		}
		uint L_1 = (uint)(*(int*)((long)A_0 + 4L));
		if (L_1 != 0)
		{
			delete((void*)L_1);
		}
	}

	internal unsafe static void* dtg(_bstr_t.Data_t* A_0, uint A_1)
	{
		uint L_0 = (uint)(*(int*)A_0);
		if (L_0 != 0)
		{
			SysFreeString((char*)L_0);
		}
		uint L_1 = (uint)(*(int*)((long)A_0 + 4L));
		if (L_1 != 0)
		{
			delete((void*)L_1);
		}
		// Bit 0 of A_1 decides whether the block itself is freed. With 1 the block is deleted
		// after its two buffers; with 0 only the buffers are released. The same pointer is
		// returned in both cases.
		if ((A_1 & 1) != 0)
		{
			delete(A_0);
		}
		return A_0;
	}

	/// <summary>
	/// Atomically decrements the count at offset 8, and only the caller that brings it to 0 frees
	/// the BSTR, the offset-4 buffer and the block. Example: with two holders sharing a block at
	/// count 2, the first release returns 1 and frees nothing; the second returns 0 and frees all
	/// three. The return value is the new count.
	/// </summary>
	internal unsafe static uint ReleaseBstrData(_bstr_t.Data_t* A_0)
	{
		int L_0 = InterlockedDecrement((int *)((long)A_0 + 8L));
		if (L_0 == 0 && A_0 != null)
		{
			uint L_2 = (uint)(*(int*)A_0);
			if (L_2 != 0)
			{
				SysFreeString((char*)L_2);
			}
			uint L_3 = (uint)(*(int*)((long)A_0 + 4L));
			if (L_3 != 0)
			{
				delete((void*)L_3);
			}
			delete((void *)A_0);
		}
		uint L_4 = (uint)L_0;
		return L_4;
	}

	internal unsafe static void ReleaseBstr(_bstr_t* A_0)
	{
		// Zeroing the holder after the release makes a repeated call see 0 and do nothing, so one
		// holder never releases the same block twice.
		uint L_0 = (uint)(*(int*)A_0);
		if (L_0 != 0)
		{
			ReleaseBstrData((_bstr_t.Data_t*)L_0);
			*(int*)A_0 = 0;
		}
	}

	internal unsafe static void dtj(_bstr_t* A_0)
	{
		uint L_0 = (uint)(*(int*)A_0);
		if (L_0 != 0)
		{
			ReleaseBstrData((_bstr_t.Data_t*)L_0);
			*(int*)A_0 = 0;
		}
	}

	internal unsafe static _variant_t* ConstructVariant(_variant_t* A_0)
	{
		VariantInit((tagVARIANT*)A_0);
		return A_0;
	}

	/// <summary>
	/// Writes the type tag at offset 0 and the 32-bit value at offset 8. No other field is set and
	/// VariantInit is not called.
	/// </summary>
	internal unsafe static _variant_t* ConstructVariant(_variant_t* A_0, uint A_1)
	{
		*(short*)A_0 = 19;
		*(int*)((long)A_0 + 8L) = (int)A_1;
		return A_0;
	}

	internal unsafe static _variant_t* ConstructVariant(_variant_t* A_0, [MarshalAs(UnmanagedType.U1)] bool A_1)
	{
		*(short*)A_0 = 11;
		// True is stored as -1 (all bits set) and false as ~(-1), which is 0, matching the VARIANT
		// boolean encoding.
		short L_1 = (short)(A_1 ? (-1) : ~(-1));
		*(short*)((long)A_0 + 8L) = L_1;
		return A_0;
	}

	internal unsafe static _variant_t* ConstructVariant(_variant_t* A_0, char* A_1)
	{
		*(short*)A_0 = 8;
		// The new string is stored at offset 8. As in ConstructBstrData, a null source gives a
		// null string without an error.
		char* L_0 = SysAllocString(A_1);
		*(int*)((long)A_0 + 8L) = (int)L_0;
		if (L_0 == null && A_1 != null)
		{
			_com_issue_error(HResults.E_OUTOFMEMORY);
		}
		return A_0;
	}

	internal unsafe static void dtq(_variant_t* A_0)
	{
		VariantClear((tagVARIANT*)A_0);
	}

	internal unsafe static void RestoreLastError(BugSlayerUtil.BuilderHelp.ki* A_0)
	{
		// ki keeps its saved error code at offset 4.
		SetLastError((uint)(*(int *)((long)A_0 + 4L)));
	}

	internal unsafe static char** dtx(_bstr_t.Data_t* A_0)
	{
		// The block's first field is the BSTR, so the block pointer doubles as a pointer to that
		// string slot.
		return (char**)A_0;
	}

	internal unsafe static ITS_BugSlayerUtil.IBugSlayer* GetBugSlayerChecked(IBugSlayerPtr* A_0)
	{
		// This checked getter throws E_POINTER on an empty holder, while GetBugSlayer returns the
		// stored pointer unchanged.
		uint L_0 = (uint)(*(int*)A_0);
		if (L_0 == 0)
		{
			_com_issue_error(HResults.E_POINTER);
		}
		return (ITS_BugSlayerUtil.IBugSlayer*)L_0;
	}

	internal unsafe static BugSlayerUtil.SaveLastError* ConstructSaveLastError(BugSlayerUtil.SaveLastError* A_0)
	{
		*(int*)A_0 = (int)GetLastError();
		return A_0;
	}

	/// <summary>
	/// Restores the value captured by ConstructSaveLastError.
	/// </summary>
	internal unsafe static void RestoreLastError(BugSlayerUtil.SaveLastError* A_0)
	{
		SetLastError((uint)(*(int*)A_0));
	}

	internal unsafe static void RestoreLastError(BugSlayerUtil.Builder* A_0)
	{
		// The Builder layout keeps its saved error code at offset 4.
		SetLastError((uint)(*(int*)((long)A_0 + 4L)));
	}

	internal unsafe static BugSlayerUtil.NoLock.Guard* duh(BugSlayerUtil.NoLock* A_0, BugSlayerUtil.NoLock.Guard* A_1)
	{
		return A_1;
	}

	/// <summary>
	/// Stores the interface pointer at offset 0 and the flag at offset 12.
	/// </summary>
	internal unsafe static void dui(BugSlayerUtil.Builder* A_0, ITS_BugSlayerUtil.IBugSlayer* A_1, [MarshalAs(UnmanagedType.U1)] bool A_2, BugSlayerUtil.NoLock* A_3)
	{
		*(int*)A_0 = (int)A_1;
		*(bool *)((long)A_0 + 12L) = A_2;
	}

	internal unsafe static ITS_BugSlayerUtil.IBugSlayer* GetBugSlayer(IBugSlayerPtr* A_0)
	{
		return (ITS_BugSlayerUtil.IBugSlayer*)(*(int*)A_0);
	}

	internal unsafe static void duk(BugSlayerUtil.FakeBuilderManager* A_0)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsComPtrAssigned(IBugSlayerPtr* A_0)
	{
		return *(int*)A_0 != 0;
	}

	internal unsafe static ITS_BugSlayerUtil.IBugSlayer* DetachBugSlayer(IBugSlayerPtr* A_0)
	{
		// The stored pointer passes to the caller and the slot is zeroed, so IsComPtrAssigned
		// reports false afterwards.
		int L_0 = *(int*)A_0;
		*(int*)A_0 = 0;
		return (ITS_BugSlayerUtil.IBugSlayer*)L_0;
	}

	internal unsafe static BugSlayerUtil.ProcessResult* duu(BugSlayerUtil.ProcessResult* A_0, BugSlayerUtil.BugSlayerClient* A_1)
	{
		*(int*)A_0 = (int)A_1;
		return A_0;
	}

	internal unsafe static tsDateTime.SDateTime* ConstructSDateTime(tsDateTime.SDateTime* A_0, long* A_1)
	{
		*(long*)A_0 = *A_1;
		return A_0;
	}

	internal unsafe static tsDateTime.SDateTime* ConvertNanoDTToSDateTime(ts.SNanoDT* A_0, tsDateTime.SDateTime* A_1)
	{
		*(long*)A_1 = *(long*)A_0;
		return A_1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SDateTimeLessOrEqual(tsDateTime.SDateTime* A_0, tsDateTime.SDateTime* A_1)
	{
		// Compares the raw 64-bit values as signed integers.
		return *(long*)A_0 <= *(long*)A_1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SDateTimeGreaterOrEqual(tsDateTime.SDateTime* A_0, tsDateTime.SDateTime* A_1)
	{
		return *(long*)A_0 >= *(long*)A_1;
	}

	/// <summary>
	/// Stores DateTime.Ticks, in 100-nanosecond units. SDateTimeLessOrEqual and SDateTimeGreaterOrEqual then compare these raw 64-bit
	/// values.
	/// </summary>
	internal unsafe static tsDateTime.SDateTime* ConstructSDateTime(tsDateTime.SDateTime* A_0, DateTime A_1)
	{
		*(long*)A_0 = A_1.Ticks;
		return A_0;
	}

	[SpecialName]
	internal unsafe static std.lw* dvm(std.lw* A_0, std.lw* A_1)
	{
		return A_0;
	}

	/// <summary>
	/// Bit 0 of A_1 decides whether the host block is deleted after DestroyDataLoaderHost runs.
	/// </summary>
	internal unsafe static void* DataLoaderHostScalarDeletingDestructor(ZendeDor.PLDataLoader.Native.CDataLoaderHost* A_0, uint A_1)
	{
		DestroyDataLoaderHost(A_0);
		if ((A_1 & 1) != 0)
		{
			delete((void *)A_0);
		}
		return A_0;
	}

	internal unsafe static void* AutoCriticalSectionScalarDeletingDestructor(ATL.CComAutoCriticalSection* A_0, uint A_1)
	{
		// Same deleting-destructor pattern as the data loader host: bit 0 of A_1 decides whether
		// the section's memory is freed after DeleteCriticalSection.
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)A_0);
		if ((A_1 & 1) != 0)
		{
			delete((void *)A_0);
		}
		return A_0;
	}

	[SpecialName]
	internal unsafe static std.nz* dvw(std.nz* A_0, std.nz* A_1)
	{
		return A_0;
	}

	internal unsafe static void dvy(std.runtime_error* A_0)
	{
		DestroyException((std.exception*)A_0);
	}

	internal unsafe static void dvz(LocalRPC.local_rpc_exception* A_0)
	{
		DestroyException((std.exception *)A_0);
	}

	[SpecialName]
	internal unsafe static std.of* dwb(std.of* A_0, std.of* A_1)
	{
		return A_0;
	}

	internal unsafe static void dwg(ATL.CComTypeInfoHolder.stringdispid* A_0)
	{
		// The BSTR sits at offset 0 of stringdispid; dwh frees a CComBSTR the same way.
		SysFreeString((char*)(*(int*)A_0));
	}

	internal unsafe static void dwh(ATL.CComBSTR* A_0)
	{
		SysFreeString((char*)(*(int*)A_0));
	}

	internal unsafe static std.re* dwq(ITS_MessageCenter.alerts_sender.CAlertObj* A_0)
	{
		return (std.re *)A_0;
	}

	internal unsafe static ITS_MessageCenter.alerts_sender.CAlertObj* dwr(ITS_MessageCenter.alerts_sender.CAlertObj* A_0, std.rf* A_1)
	{
		// Copies the pair's variant (offset 8 of A_1) into the map slot that ead returns for the
		// pair's key (offset 0). A negative HRESULT from VariantCopy throws through
		// _com_issue_error, so A_0 is returned only on success.
		int L_0 = VariantCopy((tagVARIANT*)ead((std.re *)A_0, (_bstr_t*)A_1), (tagVARIANT*)((long)A_1 + 8L));
		if (L_0 < 0)
		{
			_com_issue_error(L_0);
		}
		return A_0;
	}

	internal unsafe static void dxi(LocalRPC.CActiveObject_thread* A_0)
	{
		DestroyActiveObjectBase((LocalRPC.CActiveObject_base*)A_0);
	}

	[SpecialName]
	internal unsafe static ITS_MessageCenter.alerts_sender.CAlertObj* dxj(ITS_MessageCenter.alerts_sender.CAlertObj* A_0, ITS_MessageCenter.alerts_sender.CAlertObj* A_1)
	{
		// CAlertObj is treated as starting with its BSTR-to-VARIANT map, so assigning the objects
		// assigns the maps.
		AssignBstrVariantMap((std.sa *)A_0, (std.sa *)A_1);
		return A_0;
	}

	internal unsafe static void dxk(ITS_MessageCenter.alerts_sender.CAlertObj* A_0)
	{
		DestroyBstrVariantMap((std.sa *)A_0);
	}

	internal unsafe static void dxl(boost._bi.rg* A_0)
	{
		// The map sits at offset 8 of rg: 4 bytes to reach rh, then 4 more to reach rj.
		boost._bi.rh* L_0 = (boost._bi.rh *)((long)A_0 + 4L);
		boost._bi.rj* L_1 = (boost._bi.rj *)((long)L_0 + 4L);
		DestroyBstrVariantMap((std.sa *)L_1);
	}

	internal unsafe static void dxm(std.re* A_0)
	{
		DestroyBstrVariantMap((std.sa *)A_0);
	}

	internal unsafe static void dxn(boost._bi.rh* A_0)
	{
		boost._bi.rj* L_0 = (boost._bi.rj *)((long)A_0 + 4L);
		DestroyBstrVariantMap((std.sa *)L_0);
	}

	internal unsafe static void dxo(boost._bi.ri* A_0)
	{
		boost._bi.rj* L_0 = (boost._bi.rj *)((long)A_0 + 4L);
		DestroyBstrVariantMap((std.sa *)L_0);
	}

	internal unsafe static void dxp(boost._bi.rj* A_0)
	{
		DestroyBstrVariantMap((std.sa *)A_0);
	}

	/// <summary>
	/// Allocates a 20-byte Impl and constructs it inside the try. If ConstructAlertGeneratorImpl
	/// throws, L_2 stays false and the finally frees the block. If the allocation returns null, a
	/// null Impl is stored without throwing, which DestroyAlertGenerator tolerates.
	/// </summary>
	internal unsafe static ITS_MessageCenter.alerts_sender.CAlertGenerator* ConstructAlertGenerator(ITS_MessageCenter.alerts_sender.CAlertGenerator* A_0)
	{
		ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl* L_1 = default;
		ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl* L_0 = ((ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl *)@new(20u));
		bool L_2 = false;
		try
		{
			if (L_0 != null)
			{
				L_1 = ConstructAlertGeneratorImpl(L_0);
				L_2 = true;
			}
			else
			{
				L_1 = null;
				L_2 = true;
			}
		}
		finally
		{
			if (!L_2)
			{
				delete((void *)L_0);
			}
		}
		*(int*)A_0 = (int)L_1;
		return A_0;
	}

	/// <summary>
	/// A null Impl is skipped. Otherwise DestroyAlertGeneratorImpl cleans it up before its memory is freed.
	/// </summary>
	internal unsafe static void DestroyAlertGenerator(ITS_MessageCenter.alerts_sender.CAlertGenerator* A_0)
	{
		ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl* L_0 = (ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl*)(*(int*)A_0);
		if (L_0 != null)
		{
			DestroyAlertGeneratorImpl(L_0);
			delete((void *)L_0);
		}
	}

	internal unsafe static void* AlertGeneratorImplScalarDeletingDestructor(ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl* A_0, uint A_1)
	{
		DestroyAlertGeneratorImpl(A_0);
		if ((A_1 & 1) != 0)
		{
			delete((void *)A_0);
		}
		return A_0;
	}

	internal unsafe static void SendAlert(ITS_MessageCenter.alerts_sender.CAlertGenerator* A_0, ITS_MessageCenter.alerts_sender.CAlertObj* A_1)
	{
		// Forwards to the Impl stored at offset 0 with no null check, so the generator must hold a
		// constructed Impl.
		AlertGeneratorImplSendAlert(*(int*)A_0, A_1);
	}

	internal unsafe static void SendAlert(ITS_MessageCenter.alerts_sender.CAlertGenerator* A_0, IDispatchPtr* A_1)
	{
		AlertGeneratorImplSendAlert(*(int*)A_0, A_1);
	}

	internal unsafe static void dym(boost._bi.rp* A_0)
	{
		// The shared pointer sits at offset 4 of rp.
		boost._bi.rq* L_0 = (boost._bi.rq *)((long)A_0 + 4L);
		SharedPtrDestroy((boost.bz*)L_0);
	}

	internal unsafe static void dyo(boost._bi.rq* A_0)
	{
		SharedPtrDestroy((boost.bz*)A_0);
	}

	internal unsafe static void dyp(boost._bi.rr* A_0)
	{
		SharedPtrDestroy((boost.bz*)A_0);
	}

	internal unsafe static void dyq(boost._bi.rs* A_0)
	{
		SharedPtrDestroy((boost.bz*)A_0);
	}

	internal unsafe static void dyr(boost._bi.rt* A_0)
	{
		SharedPtrDestroy((boost.bz*)A_0);
	}

	internal unsafe static void dys(boost._bi.ru* A_0)
	{
		SharedPtrDestroy((boost.bz*)A_0);
	}

	internal unsafe static void dyu(boost._bi.rv* A_0)
	{
		// rw sits at offset 8 of rv and is handed to dyw.
		boost._bi.rw* L_0 = (boost._bi.rw *)((long)A_0 + 8L);
		dyw((boost._bi.rx*)L_0);
	}

	internal unsafe static void dyv(boost._bi.rw* A_0)
	{
		dyw((boost._bi.rx*)A_0);
	}

	internal unsafe static void dyx(boost._bi.ry* A_0)
	{
		SharedPtrDestroy((boost.bz*)A_0);
	}

	internal unsafe static void dyy(boost._bi.rz* A_0)
	{
		// rz is treated as a VARIANT and cleared in place.
		VariantClear((tagVARIANT*)A_0);
	}

	internal unsafe static ZendeDor.PLDataLoader.eLoadDataState ExchangeLoadDataState(ZendeDor.PLDataLoader.Native.CRequestHandlerImpl* A_0, int A_1)
	{
		// Atomically writes A_1 into the state at offset 56 and returns the previous state, so a
		// caller can tell whether it made the change. Example: if two threads both store the same
		// new state, only the first one gets back the old value.
		ZendeDor.PLDataLoader.eLoadDataState L_0 = (ZendeDor.PLDataLoader.eLoadDataState)InterlockedExchange((int *)((long)A_0 + 56L), A_1);
		return L_0;
	}

	internal unsafe static void dzi(ZendeDor.PLDataLoader.Native.CRequestHandlerImpl* A_0, [MarshalAs(UnmanagedType.U1)] bool A_1)
	{
		// The byte at offset 64 takes priority over the byte at offset 65. With both set only dzl
		// runs, and with neither set dzk runs. A_1 is passed through unchanged.
		if (*(byte *)((long)A_0 + 64L) != 0)
		{
			dzl(A_0, A_1);
		}
		else if (*(byte *)((long)A_0 + 65L) != 0)
		{
			dzm(A_0, A_1);
		}
		else
		{
			dzk(A_0, A_1);
		}
	}

	internal unsafe static boost.cq* dzn(boost.cq* A_0)
	{
		*(int*)A_0 = 0;
		*(int*)((long)A_0 + 4L) = 0;
		return A_0;
	}

	internal unsafe static IManagePriceSeriesPtr* ConstructEmptyPointer(IManagePriceSeriesPtr* A_0)
	{
		*(int*)A_0 = 0;
		return A_0;
	}

	/// <summary>
	/// E_NOINTERFACE is tolerated and leaves the pointer null. Any other failure throws. Callers
	/// must therefore test IsComPtrAssigned before use.
	/// </summary>
	internal unsafe static IManagePriceSeriesPtr* ConstructManagePriceSeriesPtr(IManagePriceSeriesPtr* A_0, _GUID* A_1, IUnknown* A_2, uint A_3)
	{
		*(int*)A_0 = 0;
		// The holder is zeroed before creation, so a tolerated failure leaves it null rather than
		// holding a stale value.
		int L_0 = CreateComPtrInstance(A_0, A_1, A_2, A_3);
		if (L_0 < 0 && L_0 != -2147467262)
		{
			_com_issue_error(L_0);
		}
		return A_0;
	}

	/// <summary>
	/// Throws E_POINTER instead of returning null. GetUserSink below returns the raw pointer without this
	/// check.
	/// </summary>
	internal unsafe static IManagePriceSeries* GetManagePriceSeries(IManagePriceSeriesPtr* A_0)
	{
		uint L_0 = (uint)(*(int*)A_0);
		if (L_0 == 0)
		{
			_com_issue_error(HResults.E_POINTER);
		}
		return (IManagePriceSeries*)L_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsComPtrAssigned(IManagePriceSeriesPtr* A_0)
	{
		return *(int*)A_0 != 0;
	}

	internal unsafe static ImcSeriesManagePtr* ConstructEmptyPointer(ImcSeriesManagePtr* A_0)
	{
		*(int*)A_0 = 0;
		return A_0;
	}

	internal unsafe static ITS_mcdam.ImcSeriesManage* GetSeriesManage(ImcSeriesManagePtr* A_0)
	{
		uint L_0 = (uint)(*(int*)A_0);
		if (L_0 == 0)
		{
			_com_issue_error(HResults.E_POINTER);
		}
		return (ITS_mcdam.ImcSeriesManage*)L_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsComPtrAssigned(ImcSeriesManagePtr* A_0)
	{
		return *(int*)A_0 != 0;
	}

	internal unsafe static IUserSinkPtr* ConstructEmptyPointer(IUserSinkPtr* A_0)
	{
		*(int*)A_0 = 0;
		return A_0;
	}

	internal unsafe static IUserSink* GetUserSink(IUserSinkPtr* A_0)
	{
		return (IUserSink*)(*(int*)A_0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsComPtrAssigned(IUserSinkPtr* A_0)
	{
		return *(int*)A_0 != 0;
	}

	internal unsafe static SendDataDelegateRoot* ConstructSendDataRoot(SendDataDelegateRoot* A_0, ZendeDor.PLDataLoader.SendDataDelegate A_1)
	{
		// GCHandle.Alloc without a type gives a normal handle, which keeps the delegate reachable
		// while native memory holds only the handle value, narrowed to 32 bits for the slot.
		IntPtr L_0 = (IntPtr)GCHandle.Alloc(A_1);
		*(int*)A_0 = (int)L_0.ToPointer();
		return A_0;
	}

	/// <summary>
	/// Retargets the handle already stored by ConstructSendDataRoot instead of allocating a new one. The slot must
	/// hold a live handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static SendDataDelegateRoot* AssignSendDataRoot(SendDataDelegateRoot* A_0, ZendeDor.PLDataLoader.SendDataDelegate A_1)
	{
		IntPtr L_0 = unchecked((IntPtr)(*(int*)A_0));
		GCHandle L_1 = (GCHandle)L_0;
		L_1.Target = A_1;
		return A_0;
	}

	[SpecialName]
	internal unsafe static std.re* eac(std.re* A_0, std.re* A_1)
	{
		AssignBstrVariantMap((std.sa *)A_0, (std.sa *)A_1);
		return A_0;
	}

	internal unsafe static std.qr* GetTreeEnd(std.sa* A_0, std.qr* A_1)
	{
		*(int*)A_1 = *(int*)((long)A_0 + 4L);
		return A_1;
	}

	internal unsafe static IMessageCenterObjectPtr* ConstructEmptyPointer(IMessageCenterObjectPtr* A_0)
	{
		*(int*)A_0 = 0;
		return A_0;
	}

	internal unsafe static ITS_MessageCenter.IMessageCenterObject* GetMessageCenterObject(IMessageCenterObjectPtr* A_0)
	{
		uint L_0 = (uint)(*(int*)A_0);
		if (L_0 == 0)
		{
			_com_issue_error(HResults.E_POINTER);
		}
		return (ITS_MessageCenter.IMessageCenterObject*)L_0;
	}

	internal unsafe static IAlertFactoryPtr* ConstructEmptyPointer(IAlertFactoryPtr* A_0)
	{
		*(int*)A_0 = 0;
		return A_0;
	}

	internal unsafe static ITS_MessageCenter.IAlertFactory* eap(IAlertFactoryPtr* A_0)
	{
		uint L_0 = (uint)(*(int*)A_0);
		if (L_0 == 0)
		{
			_com_issue_error(HResults.E_POINTER);
		}
		return (ITS_MessageCenter.IAlertFactory*)L_0;
	}

	internal unsafe static ITS_MessageCenter.IAlertFactory* eaq(IAlertFactoryPtr* A_0)
	{
		uint L_0 = (uint)(*(int*)A_0);
		if (L_0 == 0)
		{
			_com_issue_error(HResults.E_POINTER);
		}
		return (ITS_MessageCenter.IAlertFactory*)L_0;
	}

	internal unsafe static ATL.sd* ear(ATL.sd* A_0)
	{
		*(int*)A_0 = 0;
		return A_0;
	}

	internal unsafe static ATL.sd* ear(ATL.sd* A_0, IDispatch* A_1)
	{
		*(int*)A_0 = 0;
		// The holder is zeroed first, so when eat fails it stays null and AtlThrow raises the
		// failing HRESULT.
		int L_0 = eat(A_0, A_1);
		if (L_0 < 0)
		{
			AtlThrow(L_0);
		}
		return A_0;
	}

	internal unsafe static ATL.sd* ear(ATL.sd* A_0, uint A_1)
	{
		*(int*)A_0 = (int)A_1;
		return A_0;
	}

	internal unsafe static void eas(ATL.sd* A_0)
	{
		eav(A_0);
	}

	internal unsafe static uint eau(ATL.sd* A_0)
	{
		// Returns the raw slot value and zeroes the slot, so the caller takes over what was held.
		int L_0 = *(int*)A_0;
		*(int*)A_0 = 0;
		return (uint)L_0;
	}

	internal unsafe static IDispatchPtr* ConstructEmptyPointer(IDispatchPtr* A_0)
	{
		*(int*)A_0 = 0;
		return A_0;
	}

	internal unsafe static IDispatch* GetDispatch(IDispatchPtr* A_0)
	{
		// Unchecked: an empty holder yields null instead of throwing.
		return (IDispatch*)(*(int*)A_0);
	}

	internal unsafe static ITS_AlertObject.IAlertObject* GetAlertObject(IAlertObjectPtr* A_0)
	{
		uint L_0 = (uint)(*(int*)A_0);
		if (L_0 == 0)
		{
			_com_issue_error(HResults.E_POINTER);
		}
		return (ITS_AlertObject.IAlertObject*)L_0;
	}

	internal unsafe static std.qr* IncrementTreeIterator(std.qr* A_0)
	{
		IncrementTreeIterator((std.sf*)A_0);
		return A_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsNotEqual(std.qr* A_0, std.qr* A_1)
	{
		return *(int*)A_0 != *(int*)A_1;
	}

	internal unsafe static std.rf* GetConstIteratorValue(std.sf* A_0)
	{
		// For this node type the key-value pair starts at offset 16 of the node.
		return (std.rf*)(*(int*)A_0 + 16);
	}

	internal unsafe static ITS_MessageCenter.alerts_sender.CAlertGenerator* ebg(boost.rk* A_0)
	{
		return (ITS_MessageCenter.alerts_sender.CAlertGenerator*)(*(int*)A_0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ebh(boost.rk* A_0)
	{
		// True when the slot at offset 0 is null.
		return *(int*)A_0 == 0;
	}

	/// <summary>
	/// Same pairing as the BugSlayer guard's: DestroyLockGuard leaves the section stored here.
	/// </summary>
	internal unsafe static CritSecHelper.lu* ConstructLockGuard(CritSecHelper.lu* A_0, ATL.CComAutoCriticalSection* A_1)
	{
		*(int*)A_0 = (int)A_1;
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)A_1);
		return A_0;
	}

	internal unsafe static void DestroyLockGuard(CritSecHelper.lu* A_0)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(*(int*)A_0));
	}

	internal unsafe static boost.rl* ebk(boost.rl* A_0)
	{
		*(int*)A_0 = 0;
		*(int*)((long)A_0 + 4L) = 0;
		return A_0;
	}

	internal unsafe static ITS_mcdam.ImcSeria* GetSeria(ImcSeriaPtr* A_0)
	{
		return (ITS_mcdam.ImcSeria*)(*(int*)A_0);
	}

	internal unsafe static ITS_mcdam.ImcSeria* GetSeriaChecked(ImcSeriaPtr* A_0)
	{
		uint L_0 = (uint)(*(int*)A_0);
		if (L_0 == 0)
		{
			_com_issue_error(HResults.E_POINTER);
		}
		return (ITS_mcdam.ImcSeria*)L_0;
	}

	internal unsafe static ITS_mcdam.IRequestInfo* GetRequestInfo(IRequestInfoPtr* A_0)
	{
		return (ITS_mcdam.IRequestInfo*)(*(int*)A_0);
	}

	internal unsafe static IUnknownPtr* ConstructEmptyPointer(IUnknownPtr* A_0)
	{
		*(int*)A_0 = 0;
		return A_0;
	}

	internal unsafe static ITS_mcdam.IBufferGetData* ebt(ck* A_0)
	{
		return (ITS_mcdam.IBufferGetData*)(*(int*)A_0);
	}

	internal unsafe static boost.cx* ebv(boost.cx* A_0)
	{
		*(int*)A_0 = 0;
		*(int*)((long)A_0 + 4L) = 0;
		return A_0;
	}

	internal unsafe static std.sk* GetTreeEnd(std.sa* A_0, std.sk* A_1)
	{
		*(int*)A_1 = *(int*)((long)A_0 + 4L);
		return A_1;
	}

	internal unsafe static std.sk* FindInTree(std.sa* A_0, std.sk* A_1, _bstr_t* A_2)
	{
		*(int*)A_1 = FindTreeNode(A_0, A_2);
		return A_1;
	}

	internal unsafe static std.sl._Node** GetLeftmostNode(std.sa* A_0)
	{
		// Same head layout as the other tree: the head's left link gives the leftmost node.
		return (std.sl._Node**)(*(int*)((long)A_0 + 4L));
	}

	internal unsafe static void FreeHeadNode(std.sm* A_0)
	{
		// Frees only the head node stored at offset 4.
		delete((void*)(*(int*)((long)A_0 + 4L)));
	}

	/// <summary>
	/// The key of this node type starts at offset 16. GetConstIteratorValue, GetConstIteratorPointer
	/// and GetPairIteratorValue return the same address as the key-value pair.
	/// </summary>
	internal unsafe static _bstr_t* GetNodeKey(std.sl._Node* A_0)
	{
		return (_bstr_t*)((long)A_0 + 16L);
	}

	internal unsafe static std.sh* ConstructAllocator(std.sh* A_0)
	{
		return A_0;
	}

	/// <summary>
	/// Strict ordering: true only when CompareBstr reports A_1 before A_2, so equal keys compare false both
	/// ways.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ech(std.lb* A_0, _bstr_t* A_1, _bstr_t* A_2)
	{
		return CompareBstr(A_1, A_2) < 0;
	}

	internal unsafe static std.rf* eci(std.rf* A_0, _bstr_t* A_1, _variant_t* A_2)
	{
		// Builds the pair in place at A_0 from the key and variant, treating rf as the rm layout.
		ConstructBstrVariantPair((std.rm*)A_0, A_1, A_2);
		return A_0;
	}

	internal unsafe static std.qr* ConstructTreeIterator(std.qr* A_0, std.sl._Node* A_1, std.sm* A_2)
	{
		*(int*)A_0 = (int)A_1;
		return A_0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorsEqual(std.qr* A_0, std.qr* A_1)
	{
		return *(int*)A_0 == *(int*)A_1;
	}

	internal unsafe static std.rf* GetConstIteratorPointer(std.sf* A_0)
	{
		return (std.rf*)(*(int*)A_0 + 16);
	}

	internal unsafe static std.sl._Node* GetIteratorNode(std.sf* A_0)
	{
		return (std.sl._Node*)(*(int*)A_0);
	}

	internal unsafe static std.rf* GetPairIteratorValue(std.sk* A_0)
	{
		return (std.rf*)(*(int*)A_0 + 16);
	}
}
