/*
 * Provides pointer-level helpers over raw memory layouts: sorting pieces for 8-byte symbol entries
 * ordered by their leading int, reference-counted `_bstr_t` handling, a move-assigned wide string,
 * a linked list of callbacks, GCHandle fields, a module lock count, a scale helper and small
 * geometry and variant wrappers. The sort pieces work together: `SymbolSortPartition` first picks
 * a pivot with `SymbolSortMedian`, which uses `SymbolSortMedianOfThree`, while the heap routines
 * sort by repeated pops and sift-downs. The `_bstr_t` routines share one data block layout: wide
 * pointer at offset 0, narrow copy at 4, reference count at 8. Each copy increments that count and
 * each release decrements it, freeing the block at zero. No state is kept between calls; every
 * helper reads and writes only the memory it is given.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns the address of the byte at offset 20 of the node rather than its value, so callers
	/// can both read and set the colour.
	/// </summary>
	internal static unsafe sbyte* GetNodeColor(std.lt._Node* _Pnode)
	{
		return (sbyte*)((nint)_Pnode + 20);
	}

	internal static unsafe void DeallocateNode(std.mz* self, std.lt._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static unsafe std.lm* dru(std.lm* _Val)
	{
		return _Val;
	}

	internal static unsafe void DestroyPairAt(std.na* _Alval, std.lm* _Pdest)
	{
		AppearancePairDestruct(_Pdest);
	}

	internal static unsafe void SymbolFinderDestruct(ForexBoard.SymbolFinder* self)
	{
		uint idMapFile = (uint)(*(int*)self);
		if (idMapFile != 0)
		{
			BstrDataRelease(idMapFile);
			*(int*)self = 0;
		}
	}

	/// <summary>
	/// Writes *_Pval into _Count consecutive chars and returns the position just past them; with
	/// _Count 3 the result is _Ptr plus 6 bytes. A zero count writes nothing and returns _Ptr.
	/// </summary>
	internal static unsafe char* dsk(std.lc* self, char* _Ptr, uint _Count, char* _Pval)
	{
		var curr_ptr = _Ptr;
		for (uint x = _Count; 0 < x; x--, curr_ptr += 1)
		{
			*curr_ptr = *_Pval;
		}
		return (char*)((int)(_Count * 2u) + (nint)_Ptr);
	}

	internal static unsafe void dsl(std.mx* self)
	{
		delete(*(int**)self);
	}

	internal static unsafe void DeallocateNode(std.ne* self, std.my._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Three-way partition of the half-open range [_First, _Last) by the leading int of each 8-byte
	/// entry. It writes the bounds of the run equal to the pivot into result (start at offset 0,
	/// end at offset 4), so the caller only needs to recurse on the parts before and after that
	/// run.
	/// </summary>
	internal static unsafe std.nf* SymbolSortPartition(std.nf* result, ForexBoard.CFXTSymbolList.TSymbolInfo* _First, ForexBoard.CFXTSymbolList.TSymbolInfo* _Last, ForexBoard.CFXTSymbolList.lessPosition _Pred)
	{
		// Halves the entry count, not the byte span, so mid stays on an entry boundary; 10 entries
		// give mid = _First + 5 * 8 bytes.
		ForexBoard.CFXTSymbolList.TSymbolInfo* mid = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((((nint)_Last - (nint)_First) >> 3) / 2 * 8 + (nint)_First);
		// The upper sample is the last entry (_Last - 8) because _Last is one past the end.
		SymbolSortMedian(_First, mid, (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_Last - 8), _Pred);
		ForexBoard.CFXTSymbolList.TSymbolInfo* equalFirst = mid;
		ForexBoard.CFXTSymbolList.TSymbolInfo* equalLast = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)mid + 8);
		// Widens the equal run leftward over neighbours already equal to the pivot, so they are
		// not swapped again.
		while (_First < equalFirst)
		{
			int previous = *(int*)((byte*)equalFirst - 8);
			int current = *(int*)equalFirst;
			if (previous < current || current < previous)
			{
				break;
			}
			equalFirst = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)equalFirst - 8);
		}
		while (equalLast < _Last)
		{
			int pivot = *(int*)equalFirst;
			int value = *(int*)equalLast;
			if (value < pivot || pivot < value)
			{
				break;
			}
			equalLast = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)equalLast + 8);
		}
		ForexBoard.CFXTSymbolList.TSymbolInfo* greaterFirst = equalLast;
		ForexBoard.CFXTSymbolList.TSymbolInfo* lessLast = equalFirst;
		// greaterFirst scans right and lessLast scans left; entries equal to the pivot met on
		// either side are swapped into the growing equal run. Each scan stops at an entry on the
		// wrong side.
		while (true)
		{
			for (; greaterFirst < _Last; greaterFirst = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)greaterFirst + 8))
			{
				int pivot = *(int*)equalFirst;
				int value = *(int*)greaterFirst;
				if (!(pivot < value))
				{
					if (value < pivot)
					{
						break;
					}
					ForexBoard.CFXTSymbolList.TSymbolInfo* swapTarget = equalLast;
					equalLast = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)equalLast + 8);
					SymbolSortSwap(swapTarget, greaterFirst);
				}
			}
			for (; _First < lessLast; lessLast = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)lessLast - 8))
			{
				int value = *(int*)((byte*)lessLast - 8);
				int pivot = *(int*)equalFirst;
				if (!(value < pivot))
				{
					if (pivot < value)
					{
						break;
					}
					equalFirst = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)equalFirst - 8);
					SymbolSortSwap(equalFirst, (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)lessLast - 8));
				}
			}
			// Left side exhausted: a lower entry found on the right is rotated into the front of
			// the equal run, shifting the run one slot to the right.
			if (lessLast == _First)
			{
				if (greaterFirst == _Last)
				{
					break;
				}
				if (equalLast != greaterFirst)
				{
					SymbolSortSwap(equalFirst, equalLast);
				}
				equalLast = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)equalLast + 8);
				ForexBoard.CFXTSymbolList.TSymbolInfo* greater = greaterFirst;
				ForexBoard.CFXTSymbolList.TSymbolInfo* first = equalFirst;
				equalFirst = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)equalFirst + 8);
				greaterFirst = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)greaterFirst + 8);
				SymbolSortSwap(first, greater);
			}
			else if (greaterFirst == _Last)
			{
				lessLast = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)lessLast - 8);
				equalFirst = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)equalFirst - 8);
				if (lessLast != equalFirst)
				{
					SymbolSortSwap(lessLast, equalFirst);
				}
				equalLast = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)equalLast - 8);
				SymbolSortIterSwap(equalFirst, equalLast);
			}
			else
			{
				// Both scans stopped on misplaced entries, so one swap fixes both sides at once.
				lessLast = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)lessLast - 8);
				SymbolSortIterSwap(greaterFirst, lessLast);
				greaterFirst = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)greaterFirst + 8);
			}
		}
		*(int*)result = (int)equalFirst;
		*(int*)((nint)result + 4) = (int)equalLast;
		return result;
	}

	/// <summary>
	/// Copy-constructs the pair in place when _Pdest is non-null and does nothing for null. The
	/// flag is set only after the copy returns, so the finally block frees the destination only
	/// when the copy throws.
	/// </summary>
	internal static unsafe void ConstructPairAt(std.na* _Alval, std.lm* _Pdest, std.lm* _Src)
	{
		bool exception = false;
		var _pdest = _Pdest;
		try
		{
			if (_Pdest == null)
			{
				exception = true;
				return;
			}
			AppearancePairCopyConstruct(_Pdest, _Src);
			exception = true;
		}
		finally
		{
			if (!exception)
			{
				delete((void*)_pdest, (void*)_Pdest);
			}
		}
	}

	internal static unsafe void IntAllocatorConstruct(std.IntAllocator* _Alval, int* _Pdest, int* _Src)
	{
		bool exception = false;
		var _pdest = _Pdest;
		try
		{
			if (_Pdest == null)
			{
				exception = true;
				return;
			}
			*_Pdest = *_Src;
			exception = true;
		}
		finally
		{
			if (!exception)
			{
				delete((void*)_pdest, (void*)_Pdest);
			}
		}
	}

	/// <summary>
	/// Copies the data-block pointer and bumps the shared count at offset 8, so both handles own a
	/// reference. A null source yields a null copy with no count change.
	/// </summary>
	internal static unsafe void dte(std.BstrAllocator* _Alval, _bstr_t* _Pdest, _bstr_t* _Src)
	{
		bool exception = false;
		var _pdest = _Pdest;
		try
		{
			if (_Pdest == null)
			{
				exception = true;
				return;
			}
			var curr_pdest = *(int*)_Src;
			*(int*)_Pdest = curr_pdest;
			if (curr_pdest == 0)
			{
				exception = true;
				return;
			}
			InterlockedIncrement((int*)(curr_pdest + 8));
			exception = true;
		}
		finally
		{
			if (!exception)
			{
				delete((void*)_pdest, (void*)_Pdest);
			}
		}
	}

	/// <summary>
	/// Chooses a pivot sample in place. _Last is inclusive here, so count is the span in entries;
	/// above 40 it takes a median of three medians. With count 80, step is 10, and the three groups
	/// are first/+10/+20, mid-10/mid/mid+10 and last-20/last-10/last; their middles are then
	/// ordered so mid holds the result.
	/// </summary>
	internal static unsafe void SymbolSortMedian(ForexBoard.CFXTSymbolList.TSymbolInfo* _First, ForexBoard.CFXTSymbolList.TSymbolInfo* _Mid, ForexBoard.CFXTSymbolList.TSymbolInfo* _Last, ForexBoard.CFXTSymbolList.lessPosition _Pred)
	{
		int count = (int)(((nint)_Last - (nint)_First) >> 3);
		if (40 < count)
		{
			uint step = (uint)((count + 1) / 8);
			int doubleStep = (int)step * 16;
			ForexBoard.CFXTSymbolList.TSymbolInfo* ptr = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_First + (int)(step * 8u));
			SymbolSortMedianOfThree(_First, ptr, (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_First + doubleStep), _Pred);
			SymbolSortMedianOfThree((ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_Mid - (int)(step * 8u)), _Mid, (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_Mid + (int)(step * 8u)), _Pred);
			ForexBoard.CFXTSymbolList.TSymbolInfo* ptr2 = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_Last - (int)(step * 8u));
			SymbolSortMedianOfThree((ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_Last - doubleStep), ptr2, _Last, _Pred);
			SymbolSortMedianOfThree(ptr, _Mid, ptr2, _Pred);
		}
		else
		{
			SymbolSortMedianOfThree(_First, _Mid, _Last, _Pred);
		}
	}

	internal static unsafe void SymbolSortIterSwap(ForexBoard.CFXTSymbolList.TSymbolInfo* _Left, ForexBoard.CFXTSymbolList.TSymbolInfo* _Right)
	{
		SymbolSortSwap(_Left, _Right);
	}

	/// <summary>
	/// Turns a heap into ascending order by moving the top entry to the end and shrinking the range
	/// by one each pass. byteCount &amp; -8 rounds down to whole entries; 4 entries pop at 32, 24
	/// and 16 bytes and stop at 8, since one entry is already in place.
	/// </summary>
	internal static unsafe void SymbolSortHeap(ForexBoard.CFXTSymbolList.TSymbolInfo* _First, ForexBoard.CFXTSymbolList.TSymbolInfo* _Last, ForexBoard.CFXTSymbolList.lessPosition _Pred)
	{
		for (int byteCount = (int)((byte*)_Last - (byte*)_First); 8 < (byteCount & -8); byteCount -= 8)
		{
			SymbolSortPopHeap(_First, _Last, _Pred, 0);
			_Last = (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_Last - 8);
		}
	}

	/// <summary>
	/// Orders the three entries by leading int so _Mid ends as the median. For example 5,1,3
	/// becomes 1,5,3 after the first swap and 1,3,5 after the second; the third check then finds
	/// nothing to do.
	/// </summary>
	internal static unsafe void SymbolSortMedianOfThree(ForexBoard.CFXTSymbolList.TSymbolInfo* _First, ForexBoard.CFXTSymbolList.TSymbolInfo* _Mid, ForexBoard.CFXTSymbolList.TSymbolInfo* _Last, ForexBoard.CFXTSymbolList.lessPosition _Pred)
	{
		if (*(int*)_Mid < *(int*)_First)
		{
			SymbolSortSwap(_Mid, _First);
		}
		if (*(int*)_Last < *(int*)_Mid)
		{
			SymbolSortSwap(_Last, _Mid);
		}
		if (*(int*)_Mid < *(int*)_First)
		{
			SymbolSortSwap(_Mid, _First);
		}
	}

	/// <summary>
	/// Sifts a hole down from _Hole by always moving the larger child up, then pushes _Val back up
	/// from where the hole stopped, no higher than the original position top.
	/// </summary>
	internal static unsafe void SymbolSortAdjustHeap(ForexBoard.CFXTSymbolList.TSymbolInfo* _First, int _Hole, int _Bottom, ForexBoard.CFXTSymbolList.TSymbolInfo* _Val, ForexBoard.CFXTSymbolList.lessPosition _Pred)
	{
		int top = _Hole;
		int child;
		// child starts as the right child, 2 * hole + 2; with hole 0 that is entry 2, compared
		// against entry 1.
		for (child = _Hole * 2 + 2; child < _Bottom; child = child * 2 + 2)
		{
			if (*(int*)((byte*)_First + child * 8) < *(int*)((byte*)_First + child * 8 - 8))
			{
				child--;
			}
			SymbolSortCopyEntry((ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_First + _Hole * 8), (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_First + child * 8));
			_Hole = child;
		}
		// When only a left child exists at the bottom edge, that last entry is moved up too, so
		// the hole ends on a leaf.
		if (child == _Bottom)
		{
			SymbolSortCopyEntry((ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_First + _Hole * 8), (ForexBoard.CFXTSymbolList.TSymbolInfo*)((byte*)_First + _Bottom * 8 - 8));
			_Hole = _Bottom - 1;
		}
		SymbolSortPushHeap(_First, _Hole, top, _Val, _Pred);
	}

	internal static unsafe bool dvk(boost.foreach_detail_.auto_any_base* self)
	{
		return false;
	}

	/// <summary>
	/// Passes offset 0 and the largest uint as the count, so the whole of _Right is assigned.
	/// </summary>
	internal static unsafe std.ib* CopyAssignWideString(std.ib* self, std.ib* _Right)
	{
		return AssignWideString(self, _Right, 0, unchecked((uint)-1));
	}

	/// <summary>
	/// Moves _Right into self. Layout: buffer at 0, with up to 7 chars inline when capacity at 20
	/// is below 8; length at 16; capacity at 20. Self-assignment leaves both unchanged.
	/// </summary>
	internal static unsafe std.ib* AssignWideString(std.ib* self, std.ib* _Right)
	{
		if (self != _Right)
		{
			// A capacity of 8 or more means offset 0 holds a heap pointer, which must be freed
			// before self is reset to an empty inline string.
			if (8 <= *(uint*)((nint)self + 20))
			{
				delete(*(int**)self);
			}
			*(int*)((nint)self + 20) = 7;
			*(int*)((nint)self + 16) = 0;
			*(ushort*)self = 0;
			if (*(uint*)((nint)_Right + 20) < 8u)
			{
				// Inline text is copied with its terminator: length 3 moves 3 * 2 + 2 = 8 bytes.
				memmove(self, _Right, (uint)(*(int*)((nint)_Right + 16) * 2 + 2));
			}
			else
			{
				*(int*)self = *(int*)_Right;
				*(int*)_Right = 0;
			}
			*(int*)((nint)self + 16) = *(int*)((nint)_Right + 16);
			*(int*)((nint)self + 20) = *(int*)((nint)_Right + 20);
			// Leaves _Right as a valid empty inline string after the move.
			TidyWideString(_Right);
		}
		return self;
	}

	internal static unsafe std.ib* MoveAssignWideString(std.ib* self, std.ib* _Right)
	{
		return AssignWideString(self, _Right);
	}

	internal static unsafe std.ib* TidyWideString(std.ib* self)
	{
		*(int*)((nint)self + 20) = 7;
		*(int*)((nint)self + 16) = 0;
		*(ushort*)self = 0;
		return self;
	}

	/// <summary>
	/// Compares the two wide strings over the shorter length and returns the difference of the
	/// first unequal code units. If the shared part matches, the length decides; "ab" against "abc"
	/// gives -1.
	/// </summary>
	internal static unsafe int dvp(_bstr_t.Data_t* self, _bstr_t.Data_t* str)
	{
		uint __a = SysStringLen(*(uint*)self);
		uint __b = SysStringLen(*(uint*)str);
		uint __n = __a;
		if (__a > __b)
		{
			__n = __b;
		}
		var curr_a = *(char**)self;
		var curr_str = *(char**)str;
		while (__n > 0)
		{
			__n -= 1;
			ushort curr_a_value = *(ushort*)curr_a;
			ushort curr_str_value = *(ushort*)curr_str;
			curr_str++;
			curr_a++;

			if (curr_a_value != curr_str_value)
			{
				return *(ushort*)(byte*)(curr_a - 1) - (int)*(ushort*)(byte*)(curr_str - 1);
			}
		}
		int returnVal;

		if (__a < __b)
		{
			returnVal = -1;
		}
		else
		{
			returnVal = __a != __b ? 1 : 0;
		}
		return returnVal;
	}

	internal static unsafe bool BstrEqual(_bstr_t* self, _bstr_t* str)
	{
		return CompareBstr(self, str) == 0;
	}

	/// <summary>
	/// Releases any current data and wraps s in a new 12-byte block with count 1 and no narrow
	/// copy; s is stored, not copied.
	/// </summary>
	internal static unsafe void AttachBstr(_bstr_t* self, char* s)
	{
		uint curr_a = (uint)(*(int*)self);
		if (curr_a != 0)
		{
			BstrDataRelease(curr_a);
			*(int*)self = 0;
		}
		_bstr_t.Data_t* new_data_t = (_bstr_t.Data_t*)@new(12u);
		bool exception = false;
		_bstr_t.Data_t* data_ptr;
		try
		{
			if (new_data_t != null)
			{
				*(int*)((nint)new_data_t + 4) = 0;
				*(int*)((nint)new_data_t + 8) = 1;
				*(int*)new_data_t = (int)s;
				data_ptr = new_data_t;
			}
			else
			{
				data_ptr = null;
			}
			exception = true;
		}
		finally
		{
			// The flag stays false only when the try body throws, so the block is freed only then.
			if (!exception)
			{
				delete(new_data_t);
			}
		}
		*(int*)self = (int)data_ptr;
		// An allocation that returns null is raised as E_OUTOFMEMORY after the null is stored in
		// self.
		if (data_ptr == null)
		{
			_com_issue_error(HResults.E_OUTOFMEMORY);
		}
	}

	/// <summary>
	/// Replaces the contents with a fresh empty block and returns the address of its wide-pointer
	/// field, so the caller can store a new string that the block will then own.
	/// </summary>
	internal static unsafe char** GetBstrAddress(_bstr_t* self)
	{
		AttachBstr(self, null);
		return *(char***)self;
	}

	/// <summary>
	/// Reads the GCHandle stored at offset 8 and, when its target is null, creates the loader once
	/// and stores it there; later calls return that same object.
	/// </summary>
	internal static unsafe ZendeDor.IDataLoader DatabaseGetDataLoader(ForexBoard.CDatabaseWrapper* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)((nint)self + 8));
		if (object.ReferenceEquals(handle.Target, null))
		{
			ZendeDor.IDataLoader newDataLoader = new ZendeDor.PLDataLoader.CDataLoader();
			GCHandle loaderHandle = (GCHandle)new IntPtr(*(int*)((nint)self + 8));
			loaderHandle.Target = newDataLoader;
		}
		GCHandle resultHandle = (GCHandle)new IntPtr(*(int*)((nint)self + 8));
		return (ZendeDor.IDataLoader)resultHandle.Target;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeListener(nu* self)
	{
		// Frees the handle and zeroes the field, so the stored value no longer names a live
		// handle.
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Free();
		*(int*)self = 0;
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void dwf(nv* self)
	{
		GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
		handle.Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Removes every node in the circular sentinel list whose stored pointer equals *_Val_arg, and
	/// decrements the count at offset 4 once for each. Node layout: next at 0, previous at 4, value
	/// at 8.
	/// </summary>
	internal static unsafe void CallbackListRemove(std.CallbackList* self, ForexBoard.IDatabaseCallback** _Val_arg)
	{
		// The value is read once before the loop, so the comparison stays valid even if _Val_arg
		// points into a node that gets deleted.
		ForexBoard.IDatabaseCallback* curr__Val_arg = *_Val_arg;
		std.ob._Node* curr__Mynode = *(std.ob._Node**)self;
		std.ob._Node* next_node = *(std.ob._Node**)curr__Mynode;
		if (next_node != curr__Mynode)
		{
			do
			{
				if (*(ForexBoard.IDatabaseCallback**)((nint)next_node + 8) == curr__Val_arg)
				{
					std.ob._Node* curr__Prev = *(std.ob._Node**)((nint)next_node + 4);
					std.ob._Node* removed_node = next_node;
					// Advances before unlinking and deleting, so the loop never reads a freed
					// node.
					next_node = *(std.ob._Node**)next_node;
					*(std.ob._Node**)curr__Prev = next_node;
					*(std.ob._Node**)((nint)next_node + 4) = curr__Prev;
					delete(removed_node);
					*(int*)((nint)self + 4) = *(int*)((nint)self + 4) - 1;
				}
				else
				{
					next_node = *(std.ob._Node**)next_node;
				}
			} while (next_node != curr__Mynode);
		}
	}

	/// <summary>
	/// Releases every element's reference, frees the buffer and zeroes first (0), last (4) and end
	/// (8), leaving an empty vector. An already empty vector only has its pointers zeroed.
	/// </summary>
	internal static unsafe void BstrVectorTidy(std.BstrVector* self)
	{
		if (*(int*)self != 0)
		{
			ContainerBaseOrphanAll((std._Container_base0*)self);
			std._Nonscalar_ptr_iterator_tag _Result = default;
			BstrRangeDestroy(*(_bstr_t**)self, *(_bstr_t**)((nint)self + 4), (std.BstrAllocator*)((nint)self + 12), _Result);
			delete(*(_bstr_t**)self);
		}
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
	}

	/// <summary>
	/// Appends a copy of *_Val, adding one reference and advancing last by 4 bytes.
	/// </summary>
	internal static unsafe void BstrVectorPushBack(std.BstrVector* self, _bstr_t* _Val)
	{
		bool conditional_triggered;
		int _Val_2;
		uint _Mylast = (uint)(*(int*)((nint)self + 4));
		// Detects _Val pointing inside the vector's own live range, because growing the buffer
		// would move that element.
		if (((nuint)_Val < _Mylast) && ((uint)(*(int*)self) <= (nuint)_Val))
		{
			conditional_triggered = true;
		}
		else
		{
			conditional_triggered = false;
		}
		if (conditional_triggered)
		{
			// Keeps the index rather than the pointer across the reserve; _Val at first + 8 gives
			// index 2 and is re-read at new first + 8.
			nint _Ptr = ((nint)_Val - *(int*)self) >> 2;
			if ((int)_Mylast == *(int*)((nint)self + 8))
			{
				BstrVectorReserve(self, 1u);
			}
			_bstr_t* source = (_bstr_t*)(_Ptr * 4 + *(int*)self);
			_bstr_t* data_Mylast = *(_bstr_t**)((nint)self + 4);
			bool exception = false;
			try
			{
				if (data_Mylast != null)
				{
					_Val_2 = *(int*)source;
					*(int*)data_Mylast = _Val_2;
					if (_Val_2 != 0)
					{
						InterlockedIncrement((int*)(_Val_2 + 8));
					}
				}
				exception = true;
			}
			finally
			{
				if (!exception)
				{
					delete((void*)data_Mylast, (void*)data_Mylast);
				}
			}
			*(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
			return;
		}
		// A full buffer (last equal to end) is grown before the slot at last is written.
		if ((int)_Mylast == *(int*)((nint)self + 8))
		{
			BstrVectorReserve(self, 1u);
		}
		_bstr_t* data_mylast_orig = *(_bstr_t**)((nint)self + 4);
		bool exception_cleanup_success = false;
		try
		{
			if (data_mylast_orig != null)
			{
				_Val_2 = *(int*)_Val;
				*(int*)data_mylast_orig = _Val_2;
				if (_Val_2 != 0)
				{
					InterlockedIncrement((int*)(_Val_2 + 8));
				}
			}
			exception_cleanup_success = true;
		}
		finally
		{
			if (!exception_cleanup_success)
			{
				delete((void*)data_mylast_orig, (void*)data_mylast_orig);
			}
		}
		*(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
	}

	internal static unsafe void dwl(std.nz* self)
	{
		delete(*(int**)self);
	}

	internal static unsafe void DeallocateNode(std.oa* self, std.ob._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Same release sequence as BstrVectorTidy: element references, buffer, then three zeroed
	/// pointers.
	/// </summary>
	internal static unsafe void dwo(std.BstrVector* self)
	{
		if (*(int*)self != 0)
		{
			ContainerBaseOrphanAll((std._Container_base0*)self);
			std._Nonscalar_ptr_iterator_tag _Result = default;
			BstrRangeDestroy(*(_bstr_t**)self, *(_bstr_t**)((nint)self + 4), (std.BstrAllocator*)((nint)self + 12), _Result);
			delete(*(_bstr_t**)self);
		}
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
	}

	/// <summary>
	/// Same append as BstrVectorPushBack, with the same guard for a value taken from the vector itself.
	/// </summary>
	internal static unsafe void ghn(std.BstrVector* self, _bstr_t* _Val)
	{
		bool conditional_triggered;
		int _Val_2;
		uint _Mylast = (uint)(*(int*)((nint)self + 4));
		if (((nuint)_Val < _Mylast) && ((uint)(*(int*)self) <= (nuint)_Val))
		{
			conditional_triggered = true;
		}
		else
		{
			conditional_triggered = false;
		}
		if (conditional_triggered)
		{
			nint _Ptr = ((nint)_Val - *(int*)self) >> 2;
			if ((int)_Mylast == *(int*)((nint)self + 8))
			{
				BstrVectorReserve(self, 1u);
			}
			_bstr_t* source = (_bstr_t*)(_Ptr * 4 + *(int*)self);
			_bstr_t* data_Mylast = *(_bstr_t**)((nint)self + 4);
			bool exception = false;
			try
			{
				if (data_Mylast != null)
				{
					_Val_2 = *(int*)source;
					*(int*)data_Mylast = _Val_2;
					if (_Val_2 != 0)
					{
						InterlockedIncrement((int*)(_Val_2 + 8));
					}
				}
				exception = true;
			}
			finally
			{
				if (!exception)
				{
					delete((void*)data_Mylast, (void*)data_Mylast);
				}
			}
			*(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
			return;
		}
		if ((int)_Mylast == *(int*)((nint)self + 8))
		{
			BstrVectorReserve(self, 1u);
		}
		_bstr_t* data_mylast_orig = *(_bstr_t**)((nint)self + 4);
		bool exception_cleanup_success = false;
		try
		{
			if (data_mylast_orig != null)
			{
				_Val_2 = *(int*)_Val;
				*(int*)data_mylast_orig = _Val_2;
				if (_Val_2 != 0)
				{
					InterlockedIncrement((int*)(_Val_2 + 8));
				}
			}
			exception_cleanup_success = true;
		}
		finally
		{
			if (!exception_cleanup_success)
			{
				delete((void*)data_mylast_orig, (void*)data_mylast_orig);
			}
		}
		*(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
	}

	internal static unsafe void BstrAllocatorDeallocate(std.BstrAllocator* self, _bstr_t* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static unsafe bool IteratorsNotEqual(std.ns* self, std.ns* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	internal static unsafe void BstrAllocatorConstruct(std.BstrAllocator* _Alval, _bstr_t* _Pdest, _bstr_t* _Src)
	{
		bool exception = false;
		var curr_pdest = _Pdest;
		try
		{
			if (_Pdest == null)
			{
				exception = true;
				return;
			}
			var _existing_x = *(int*)_Src;
			*(int*)_Pdest = _existing_x;
			if (_existing_x == 0)
			{
				exception = true;
				return;
			}
			InterlockedIncrement((int*)(_existing_x + 8));
			exception = true;
		}
		finally
		{
			if (!exception)
			{
				delete((void*)curr_pdest, (void*)_Pdest);
			}
		}
	}

	internal static unsafe void CallbackAllocatorConstruct(std.CallbackAllocator* _Alval, ForexBoard.IDatabaseCallback** _Pdest, ForexBoard.IDatabaseCallback** _Src)
	{
		bool exception = false;
		var _existing_pdest = _Pdest;
		try
		{
			if (_Pdest == null)
			{
				exception = true;
				return;
			}
			*(int*)_Pdest = *(int*)_Src;
			exception = true;
		}
		finally
		{
			if (!exception)
			{
				delete((void*)_existing_pdest, (void*)_Pdest);
			}
		}
	}

	internal static unsafe void SymbolInfoAllocatorConstruct(std.SymbolInfoAllocator* _Alval, ForexBoard.SymbolInfo* _Pdest, ForexBoard.SymbolInfo* _Src)
	{
		bool exception = false;
		var _existing_pdest = _Pdest;
		try
		{
			if (_Pdest == null)
			{
				exception = true;
				return;
			}
			SymbolInfoCopyConstruct(_Pdest, _Src);
			exception = true;
		}
		finally
		{
			if (!exception)
			{
				delete((void*)_existing_pdest, (void*)_Pdest);
			}
		}
	}

	internal static unsafe void dwz(std.BstrAllocator* _Alval, _bstr_t* _Pdest, _bstr_t* _Src)
	{
		bool exception = false;
		var _existing_pdest = _Pdest;
		try
		{
			if (_Pdest == null)
			{
				exception = true;
				return;
			}
			var _existing_x = *(int*)_Src;
			*(int*)_Pdest = _existing_x;
			if (_existing_x == 0)
			{
				exception = true;
				return;
			}

			InterlockedIncrement((int*)(_existing_x + 8));
			exception = true;
		}
		finally
		{
			if (!exception)
			{
				delete((void*)_existing_pdest, (void*)_Pdest);
			}
		}
	}

	internal static unsafe _bstr_t* BstrVectorUninitCopy(std.BstrVector* self, _bstr_t* _First, _bstr_t* _Last, _bstr_t* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag _Result = default;
		return BstrUninitializedCopy(_First, _Last, _Ptr, (std.BstrAllocator*)((nint)self + 12), 0, _Result);
	}

	/// <summary>
	/// Drops one reference per slot. When a count reaches zero it frees the wide string, the narrow
	/// copy and the block, and then nulls the slot, so a slot is never released twice.
	/// </summary>
	internal static unsafe void BstrRangeDestroy(_bstr_t* _First, _bstr_t* _Last, std.BstrAllocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				var curr_first = (uint)(*(int*)_First);
				if (curr_first != 0)
				{
					var _Val = (_bstr_t.Data_t*)curr_first;
					if (InterlockedDecrement((int*)((nint)_Val + 8)) == 0 && _Val != null)
					{
						var wide_string = (uint)(*(int*)_Val);
						if (wide_string != 0)
						{
							SysFreeString(wide_string);
						}
						var narrow_string = (uint)(*(int*)((nint)_Val + 4));
						if (narrow_string != 0)
						{
							DeleteArray(narrow_string);
						}
						delete(_Val);
					}
					*(int*)_First = 0;
				}
				_First = (_bstr_t*)((byte*)_First + 4);
			} while (_First != _Last);
		}
	}

	/// <summary>
	/// Assigns the source slots to successive destination slots, releasing each destination's old
	/// reference before taking one on the source. It returns the end of the written range, so 3
	/// slots give _Dest + 12 bytes.
	/// </summary>
	internal static unsafe _bstr_t* BstrRangeCopy(_bstr_t* _First, _bstr_t* _Last, _bstr_t* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		if (_First != _Last)
		{
			_bstr_t* source = _First;
			do
			{
				// Skips a slot assigned to itself, where releasing first could free the data still
				// being copied.
				if (_Dest != source)
				{
					var _Dest_Derefed_Val = (_bstr_t.Data_t*)(*(int*)_Dest);
					if (_Dest_Derefed_Val != null)
					{
						if (InterlockedDecrement((int*)((nint)_Dest_Derefed_Val + 8)) == 0 && _Dest_Derefed_Val != null)
						{
							var wide_string = (uint)(*(int*)_Dest_Derefed_Val);
							if (wide_string != 0)
							{
								SysFreeString(wide_string);
							}
							var narrow_string = (uint)(*(int*)((nint)_Dest_Derefed_Val + 4));
							if (narrow_string != 0)
							{
								DeleteArray(narrow_string);
							}
							delete(_Dest_Derefed_Val);
						}
						*(int*)_Dest = 0;
					}
					var curr_source_val = *(int*)source;
					*(int*)_Dest = curr_source_val;
					if (curr_source_val != 0)
					{
						InterlockedIncrement((int*)(curr_source_val + 8));
					}
				}
				_Dest = (_bstr_t*)((byte*)_Dest + 4);
				source = (_bstr_t*)((byte*)source + 4);
			} while (source != _Last);
		}
		return _Dest;
	}

	internal static unsafe void AtlModuleDestruct(ATL.og* self)
	{
		AtlModuleTerm((ATL.CAtlModule*)self);
	}

	/// <summary>
	/// Returns the count at offset 8 after the atomic decrement; AtlModuleLock returns it after the
	/// increment.
	/// </summary>
	internal static unsafe int AtlModuleUnlock(ATL.CAtlModule* self)
	{
		return InterlockedDecrement((int*)((nint)self + 8));
	}

	internal static unsafe int AtlModuleLock(ATL.CAtlModule* self)
	{
		return InterlockedIncrement((int*)((nint)self + 8));
	}

	/// <summary>
	/// Returns the char index just past the last '/', ':' or backslash, or 0 for null input or a
	/// path with no separator. For C:\dir\a.txt the last separator is index 6, so the result is 7.
	/// </summary>
	internal static unsafe uint FileNameOffset(char* lpszPathName)
	{
		if (lpszPathName == null)
		{
			return 0u;
		}

		char* ptr = lpszPathName;
		var currstr = lpszPathName;
		if (*(ushort*)lpszPathName != 0)
		{
			char* temp_dest;
			do
			{
				temp_dest = CharNextW(currstr);
				switch (*(char*)currstr)
				{
					case '/':
					case ':':
					case '\u005c':
						ptr = temp_dest;
						break;
				}
				currstr = temp_dest;
			} while (*(ushort*)temp_dest != 0);
		}
		// The byte distance is halved to give a count of UTF-16 units.
		return (uint)((byte*)ptr - (byte*)lpszPathName >> 1);
	}

	internal static unsafe void AtlModuleDestruct(ATL.CAtlModule* self)
	{
		AtlModuleTerm(self);
	}

	internal static unsafe int AtlModuleGetLockCount(ATL.CAtlModule* self)
	{
		return *(int*)((nint)self + 8);
	}

	/// <summary>
	/// Leaves the section only while the flag at offset 4 is set and then clears it, so a second
	/// call does nothing.
	/// </summary>
	internal static unsafe void CriticalSectionLockRelease(ATL.om* self)
	{
		if (*(byte*)((nint)self + 4) != 0)
		{
			LeaveCriticalSection(*(int*)self);
			*(sbyte*)((nint)self + 4) = 0;
		}
	}

	/// <summary>
	/// The helper pointer sits at offset 12 of the counted block; a library handle at offset 24 of
	/// the helper is freed before the helper is deleted.
	/// </summary>
	internal static unsafe void DisposeCountedScaleHelper(boost.detail.CountedScaleHelper* self)
	{
		var scaleHelper = *(DPIAware.ScaleHelper**)((nint)self + 12);
		if (scaleHelper != null)
		{
			var _Val = *(uint*)((nint)scaleHelper + 24);
			if (_Val != 0)
			{
				FreeLibrary(_Val);
			}
			delete(scaleHelper);
		}
	}

	internal static unsafe void* GetCountedDeleter(boost.detail.CountedScaleHelper* self, type_info* b)
	{
		return null;
	}

	internal static unsafe void DestroyScaleHelper(DPIAware.ScaleHelper* x)
	{
		if (x != null)
		{
			var _Val = *(uint*)((nint)x + 24);
			if (_Val != 0)
			{
				FreeLibrary(_Val);
			}
			delete(x);
		}
	}

	/// <summary>
	/// Converts the value at offset 0 to a percent of 96 with rounding: 144 gives 150 and 120 gives
	/// 125. It falls back to 100 when either field at 0 or 4 holds -1.
	/// </summary>
	internal static unsafe uint GetScalePercentX(DPIAware.ScaleHelper* self)
	{
		var _Val = *(int*)self;
		int result;
		if (_Val != -1 && *(int*)((nint)self + 4) != -1)
		{
			result = MulDiv(_Val, 100, 96);
		}
		else
		{
			result = 100;
		}
		return (uint)result;
	}

	internal static unsafe void RegisterAtlModuleExit()
	{
		_atexit_m((delegate*<void>)(&DestroyAtlModuleAtExit));
	}

	internal static unsafe void RegisterScaleHelperExit()
	{
		_atexit_m((delegate*<void>)(&DestroyScaleHelperAtExit));
	}

	/// <summary>
	/// Reads right at 8 minus left at 0; left 10 and right 50 give 40. RectHeight does the same
	/// with bottom at 12 and top at 4.
	/// </summary>
	internal static unsafe int RectWidth(WTL.CRect* self)
	{
		return *(int*)((nint)self + 8) - *(int*)self;
	}

	internal static unsafe int RectHeight(WTL.CRect* self)
	{
		return *(int*)((nint)self + 12) - *(int*)((nint)self + 4);
	}

	internal static unsafe tagRECT* RectAsTagRect(WTL.CRect* self)
	{
		return (tagRECT*)self;
	}

	/// <summary>
	/// The destination is initialised first so VariantCopy starts from an empty variant. A negative
	/// HRESULT is raised as an error.
	/// </summary>
	internal static unsafe _variant_t* VariantCopyConstruct(_variant_t* self, _variant_t* varSrc)
	{
		VariantInit((tagVARIANT*)self);
		var result = VariantCopy((tagVARIANT*)self, (tagVARIANT*)varSrc);
		if (result < 0)
		{
			_com_issue_error(result);
		}
		return self;
	}

	internal static unsafe void RuntimeErrorDestruct(std.runtime_error* self)
	{
		DestroyException((std.exception*)self);
	}
}
