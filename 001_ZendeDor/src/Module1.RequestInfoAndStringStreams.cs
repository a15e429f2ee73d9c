/*
 * Reads and writes fields of a native request-info record at fixed byte offsets, and provides the
 * low-level helpers behind native wide strings, a vector of wide strings, a wide-character stream
 * buffer and a tree keyed by int with VARIANT values. A wide string occupies 28 bytes: characters
 * or a heap pointer at 0, length at +16 and capacity at +20. A capacity of 8 or more means offset
 * 0 holds a heap pointer; otherwise the characters sit inline. The vector keeps three pointers
 * (first, last, end of storage) at 0, +4 and +8, so its sizes are byte distances divided by 28.
 * Errors are raised through _com_issue_error rather than returned, so the request-info accessors
 * report 0 on the paths that finish.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft;
using ZendeDor;
using ZendeDor.PLDataLoader.Native;

#pragma warning disable 436

internal partial class Module1
{
	/// <summary>
	/// Copies the 32-bit value at byte offset 136 of the record into *Value. Nothing checks a or
	/// Value, so both must point at live memory.
	/// </summary>
	internal static unsafe int RequestInfo_GetInt136(CRequestInfoWrapper* a, int* Value)
	{
		*Value = *(int*)((long)a + 136L);
		return 0;
	}
	
	/// <summary>
	/// Reads the slot that RequestInfo_SetInt132 writes, so a set followed by a get round-trips the
	/// exact value.
	/// </summary>
	internal static unsafe int RequestInfo_GetInt132(CRequestInfoWrapper* a, int* Value)
	{
		*Value = *(int*)((long)a + 132L);
		return 0;
	}
	
	/// <summary>
	/// Stores Value as is, with no range check; negative values are kept.
	/// </summary>
	internal static unsafe int RequestInfo_SetInt132(CRequestInfoWrapper* a, int Value)
	{
		*(int*)((long)a + 132L) = Value;
		return 0;
	}
	
	/// <summary>
	/// Reads the slot at offset 156, which RequestInfo_SetInt156 writes.
	/// </summary>
	internal static unsafe int RequestInfo_GetInt156(CRequestInfoWrapper* a, int* Value)
	{
		*Value = *(int*)((long)a + 156L);
		return 0;
	}
	
	/// <summary>
	/// Stores Value unchanged at offset 156.
	/// </summary>
	internal static unsafe int RequestInfo_SetInt156(CRequestInfoWrapper* a, int Value)
	{
		*(int*)((long)a + 156L) = Value;
		return 0;
	}
	
	/// <summary>
	/// AssignBstrFromWideString owns the update of the _bstr_t slot; this method adds no checks on
	/// Value.
	/// </summary>
	internal static unsafe int RequestInfo_SetString164(CRequestInfoWrapper* a, char* Value)
	{
		// The string field sits at offset 164, and RequestInfo_GetString164 reads it back from there.
		AssignBstrFromWideString((_bstr_t*)((long)a + 164L), Value);
		return 0;
	}
	
	/// <summary>
	/// Hands back a fresh BSTR copy, so the caller frees it with SysFreeString while the record
	/// keeps its own string.
	/// </summary>
	internal static unsafe int RequestInfo_GetString164(CRequestInfoWrapper* a, char** pValue)
	{
		char* result = null;
		// The slot holds a pointer to the _bstr_t's shared data block. Zero means no string was
		// ever assigned.
		uint data = (uint)*(int*)((long)a + 164L);
		if (data != 0U)
		{
			_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)data;
			// The first field of that data block is the wide BSTR pointer. It can still be zero
			// when the _bstr_t holds no text.
			uint wide = (uint)*(int*)ptr;
			if (wide != 0U)
			{
				// SysStringByteLen takes the byte count from the BSTR length prefix, so embedded
				// nulls are copied too. A 5-character string gives 10 bytes.
				result = SysAllocStringByteLen(*(int*)ptr, SysStringByteLen(wide));
				if (result == null)
				{
					// A null copy from a non-empty source means allocation failed, and it is
					// raised as E_OUTOFMEMORY instead of being returned as an empty string.
					_com_issue_error(HResults.E_OUTOFMEMORY);
				}
			}
		}
		*pValue = result;
		return 0;
	}
	
	/// <summary>
	/// Only one byte is stored, so the value read back is 0 to 255 and is widened to int.
	/// </summary>
	internal static unsafe int RequestInfo_GetFlag160(CRequestInfoWrapper* a, int* Value)
	{
		*Value = *(byte*)((long)a + 160L);
		return 0;
	}
	
	internal static unsafe int RequestInfo_SetFlag160(CRequestInfoWrapper* a, int Value)
	{
		*(byte*)((long)a + 160L) = (byte)((Value == 0) ? 0 : 1);
		return 0;
	}
	
	/// <summary>
	/// Works like RequestInfo_SetString164 but targets the _bstr_t slot at offset 168, which fcn
	/// reads.
	/// </summary>
	internal static unsafe int fcm(CRequestInfoWrapper* a, char* Value)
	{
		AssignBstrFromWideString((_bstr_t*)((long)a + 168L), Value);
		return 0;
	}
	
	/// <summary>
	/// Mirrors RequestInfo_GetString164 for offset 168. It returns a caller-owned copy, or null
	/// when nothing is stored.
	/// </summary>
	internal static unsafe int fcn(CRequestInfoWrapper* a, char** pValue)
	{
		char* result = null;
		uint data = (uint)*(int*)((long)a + 168L);
		if (data != 0U)
		{
			_bstr_t.Data_t* ptr = (_bstr_t.Data_t*)data;
			uint wide = (uint)*(int*)ptr;
			if (wide != 0U)
			{
				result = SysAllocStringByteLen(*(int*)ptr, SysStringByteLen(wide));
				if (result == null)
				{
					_com_issue_error(HResults.E_OUTOFMEMORY);
				}
			}
		}
		*pValue = result;
		return 0;
	}
	
	/// <summary>
	/// Returns false only for the three listed feed names and true for every other value. The ==
	/// comparison is exact and case-sensitive, and a null DataFeed matches none of them, so it
	/// passes.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool PassesDataFeedFilter(InstrumentDataRequest Request)
	{
		return !(Request.DataFeed == "Free Quotes" || Request.DataFeed == "ASCII Mapping" ||
			Request.DataFeed == "Quik");
	}
	
	/// <summary>
	/// Writes into b a pointer to the first character of wide string a. Capacity 8 or more means
	/// the text lives on the heap at the pointer stored in offset 0; below that it is inline at a
	/// itself.
	/// </summary>
	internal static unsafe std.xo* fcq(std.oe* a, std.xo* b)
	{
		char* ptr;
		if (8U <= *(uint*)((long)a + 20L))
		{
			ptr = (char*)*(int*)a;
		}
		else
		{
			ptr = (char*)a;
		}
		*(int*)b = (int)ptr;
		return b;
	}
	
	/// <summary>
	/// Yields the one-past-end pointer: the length at +16 is in characters and each is 2 bytes.
	/// Length 3 with data at 0x1000 gives 0x1006.
	/// </summary>
	internal static unsafe std.xo* fcr(std.oe* a, std.xo* b)
	{
		char* ptr;
		if (8U <= *(uint*)((long)a + 20L))
		{
			ptr = (char*)*(int*)a;
		}
		else
		{
			ptr = (char*)a;
		}
		*(int*)b = *(int*)((long)a + 16L) * 2 + (int)ptr;
		return b;
	}
	
	/// <summary>
	/// Unpacks _Right's data pointer and length, then searches a for any of those characters
	/// through the four-argument overload.
	/// </summary>
	internal static unsafe uint WideString_FindFirstOf(std.oe* a, std.oe* _Right, uint _Off)
	{
		char* ptr;
		uint count = *(uint*)((long)_Right + 16L);
		if (8U <= *(uint*)((long)_Right + 20L))
		{
			ptr = (char*)*(int*)_Right;
		}
		else
		{
			ptr = (char*)_Right;
		}
		return WideString_FindFirstOf(a, ptr, _Off, count);
	}
	
	/// <summary>
	/// Wraps the node stored at +4, the same node FreeHeadNode frees, as the iterator written to b.
	/// </summary>
	internal static unsafe std.xx* fcx(std.xw* a, std.xx* b)
	{
		*(int*)b = *(int*)((long)a + 4L);
		return b;
	}
	
	/// <summary>
	/// Returns the element count kept at +8 of the tree.
	/// </summary>
	internal static unsafe uint fcy(std.xw* a)
	{
		return *(uint*)((long)a + 8L);
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fcz(std.xw* a)
	{
		return *(uint*)((long)a + 8L) == 0U;
	}
	
	/// <summary>
	/// All three pointers start at zero, so size and capacity are both 0 until storage is reserved.
	/// </summary>
	internal static unsafe std.WideStringVector* ConstructWideStringVector(std.WideStringVector* a)
	{
		*(int*)a = 0;
		*(int*)((long)a + 4L) = 0;
		*(int*)((long)a + 8L) = 0;
		return a;
	}
	
	/// <summary>
	/// TidyWideStringVector frees every element's heap text and the array, then zeroes the
	/// pointers.
	/// </summary>
	internal static unsafe void DestroyWideStringVector(std.WideStringVector* a)
	{
		TidyWideStringVector(a);
	}
	
	/// <summary>
	/// Byte distance from first to last divided by the 28-byte element size. Pointers 84 bytes
	/// apart give 3.
	/// </summary>
	internal static unsafe uint GetWideStringVectorSize(std.WideStringVector* a)
	{
		return (uint)((*(int*)((long)a + 4L) - *(int*)a) / 28);
	}
	
	/// <summary>
	/// No bounds check: _Pos must be below the size, or the pointer lands past the elements.
	/// </summary>
	internal static unsafe std.oe* GetWideStringAt(std.WideStringVector* a, uint _Pos)
	{
		return (std.oe*)((int)(_Pos * 28U) + *(int*)a);
	}
	
	internal static unsafe void PushBackWideString(std.WideStringVector* a, std.oe* _Val)
	{
		// When _Val points into this list, its index is saved first. After ReserveWideStringVector the source is taken
		// again from that index, so it follows the storage if the buffer moves.
		uint last = *(uint*)((long)a + 4L);
		std.oe* source = _Val;
		if ((uint)_Val < last && *(uint*)a <= (uint)_Val)
		{
			// The index is captured before any growth, so the source can be recomputed if the
			// buffer moves.
			int index = ((int)_Val - *(int*)a) / 28;
			// ReserveWideStringVector runs only when the list is full, before the new slot is used.
			if (last == *(uint*)((long)a + 8L))
			{
				ReserveWideStringVector(a, 1U);
			}
			source = (std.oe*)(index * 28 + *(int*)a);
		}
		else
		{
			if (last == *(uint*)((long)a + 8L))
			{
				ReserveWideStringVector(a, 1U);
			}
		}
		// This is the raw slot just past the last element. After the reserve above, it lies inside
		// capacity.
		std.oe* target = (std.oe*)*(int*)((long)a + 4L);
		bool constructed = false;
		try
		{
			// Puts the slot into the empty inline state (capacity 7, length 0, terminator) so
			// WideString_Assign sees a valid string. Then the whole source is copied from offset 0
			// with count uint.MaxValue.
			if (target != null)
			{
				*(int*)((long)target + 20L) = 7;
				*(int*)((long)target + 16L) = 0;
				*(short*)target = 0;
				WideString_Assign(target, source, 0U, uint.MaxValue);
			}
			// The flag is set only after the copy returns. The last pointer is advanced by 28 only
			// after this block, so a throwing copy leaves the size unchanged.
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, (void*)target);
			}
		}
		*(int*)((long)a + 4L) = *(int*)((long)a + 4L) + 28;
	}
	
	/// <summary>
	/// Puts a character back into the get area; 65535 acts as the end-of-file marker in both
	/// directions.
	/// </summary>
	internal static unsafe ushort WideStringBufPbackfail(std.WideStringBuf* a, ushort _Meta)
	{
		std.zc* buffer = (std.zc*)a;
		// Putback needs a get pointer strictly above eback, because it steps back one character.
		if (StreambufGptr(buffer) != null && (uint)StreambufGptr(buffer) > (uint)StreambufEback(buffer))
		{
			if (_Meta != 65535)
			{
				ushort* ptr = (ushort*)((long)StreambufGptr(buffer) - 2L);
				// A different character is refused when bit 2 of the mode word at +64 is set.
				// WideStringBufGetState sets that bit when the open mode lacks bit 2.
				if (_Meta != *ptr && (*(uint*)((long)a + 64L) & 2U) != 0U)
				{
					return 65535;
				}
			}
			// Steps the get pointer back one character. When _Meta is a real character, it
			// overwrites the slot.
			StreambufGbump(buffer, -1);
			if (_Meta != 65535)
			{
				*(ushort*)StreambufGptr(buffer) = _Meta;
			}
			// Success returns _Meta, or 0 when _Meta was end-of-file, so the caller does not read
			// the result as a failure.
			int num;
			if (_Meta != 65535)
			{
				num = _Meta;
			}
			else
			{
				num = 0;
			}
			return (ushort)num;
		}
		return 65535;
	}
	
	/// <summary>
	/// Returns the next character without consuming it, or 65535 when none can be made available.
	/// </summary>
	internal static unsafe ushort WideStringBufUnderflow(std.WideStringBuf* a)
	{
		std.zc* buffer = (std.zc*)a;
		if (StreambufGptr(buffer) == null)
		{
			return 65535;
		}
		// A character is already in the get area, so it is returned without moving gptr.
		if ((uint)StreambufGptr(buffer) < (uint)StreambufEgptr(buffer))
		{
			return *(ushort*)StreambufGptr(buffer);
		}
		// When flag bit 4 is clear, the readable end is extended up to +60. +60 is first raised to
		// StreambufPptr so it never lags behind it.
		if ((*(uint*)((long)a + 64L) & 4U) == 0U && StreambufPptr(buffer) != null &&
			((uint)StreambufPptr(buffer) > (uint)StreambufGptr(buffer) || *(uint*)((long)a + 60L) > (uint)StreambufGptr(buffer)))
		{
			if (*(uint*)((long)a + 60L) < (uint)StreambufPptr(buffer))
			{
				*(int*)((long)a + 60L) = (int)StreambufPptr(buffer);
			}
			// Keeps eback and gptr and moves only the get-area end, so characters written since
			// the last read become readable.
			StreambufSetg(buffer, StreambufEback(buffer), StreambufGptr(buffer), (char*)*(int*)((long)a + 60L));
			return *(ushort*)StreambufGptr(buffer);
		}
		// With no get pointer, or nothing written past the current read position, the buffer
		// reports end-of-file.
		return 65535;
	}
	
	/// <summary>
	/// Moves the iterator to the following node in place and returns the same iterator, like a
	/// prefix increment.
	/// </summary>
	internal static unsafe std.xc* fdq(std.xc* a)
	{
		IncrementTreeIterator((std.yv*)a);
		return a;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fdr(std.xc* a, std.xc* _Right)
	{
		// Iterators compare equal when they hold the same node pointer.
		return *(uint*)a == *(uint*)_Right;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fds(std.xc* a, std.xc* _Right)
	{
		return *(uint*)a != *(uint*)_Right;
	}
	
	/// <summary>
	/// The stored pair starts 16 bytes into each node, the same offset fge uses.
	/// </summary>
	internal static unsafe std.yw* fdt(std.yv* a)
	{
		return (std.yw*)(*(int*)a + 16);
	}
	
	/// <summary>
	/// A zeroed iterator points at no node.
	/// </summary>
	internal static unsafe std.xx* fdu(std.xx* a)
	{
		*(uint*)a = 0U;
		return a;
	}
	
	internal static unsafe std.yw* fdv(std.xx* a)
	{
		return (std.yw*)(*(int*)a + 16);
	}
	
	internal static unsafe std.xx* fdw(std.xx* a)
	{
		IncrementTreeIterator((std.yv*)a);
		return a;
	}
	
	/// <summary>
	/// Starts the smart pointer holding no interface, which GetRequestInfoChecked rejects with
	/// E_POINTER.
	/// </summary>
	internal static unsafe IRequestInfoPtr* ConstructEmptyPointer(IRequestInfoPtr* a)
	{
		*(uint*)a = 0U;
		return a;
	}
	
	/// <summary>
	/// Raises E_POINTER when no interface is held, so callers never receive a null pointer from
	/// here.
	/// </summary>
	internal static unsafe ITS_mcdam.IRequestInfo* GetRequestInfoChecked(IRequestInfoPtr* a)
	{
		uint num;
		if ((num = *(uint*)a) == 0U)
		{
			_com_issue_error(HResults.E_POINTER);
		}
		return (ITS_mcdam.IRequestInfo*)num;
	}
	
	/// <summary>
	/// Atomically increments the counter at +8 and returns the incremented value.
	/// </summary>
	internal static unsafe uint fea(ATL.yx* a)
	{
		return (uint)InterlockedIncrement((int*)((long)a + 8L));
	}
	
	internal static unsafe IRequestRTInfoPtr* ConstructEmptyPointer(IRequestRTInfoPtr* a)
	{
		*(uint*)a = 0U;
		return a;
	}
	
	/// <summary>
	/// Like GetRequestInfoChecked: a null interface raises E_POINTER instead of being returned.
	/// </summary>
	internal static unsafe ITS_mcdam.IRequestRTInfo* GetRequestRTInfo(IRequestRTInfoPtr* a)
	{
		uint num;
		if ((num = *(uint*)a) == 0U)
		{
			_com_issue_error(HResults.E_POINTER);
		}
		return (ITS_mcdam.IRequestRTInfo*)num;
	}
	
	/// <summary>
	/// Clears only the VARIANT at +8 of the pair; the int key at 0 needs no cleanup.
	/// </summary>
	internal static unsafe void feh(std.yw* a)
	{
		VariantClear((tagVARIANT*)((long)a + 8L));
	}
	
	internal static unsafe void fel(std.zb* a)
	{
		VariantClear((tagVARIANT*)((long)a + 8L));
	}
	
	/// <summary>
	/// Sets up an empty narrow string (inline capacity 15, length 0) before copying all of _Right
	/// into it, so the assignment starts from a valid state.
	/// </summary>
	internal static unsafe std.ny* exs(std.ny* a, std.ny* _Right)
	{
		*(int*)((long)a + 20L) = 15;
		*(int*)((long)a + 16L) = 0;
		*(sbyte*)a = 0;
		String_Assign(a, _Right, 0U, uint.MaxValue);
		return a;
	}
	
	/// <summary>
	/// Copies exactly _Count characters from _Ptr into a freshly emptied wide string.
	/// </summary>
	internal static unsafe std.oe* ewm(std.oe* a, char* _Ptr, uint _Count)
	{
		*(uint*)((long)a + 20L) = 7U;
		*(uint*)((long)a + 16L) = 0U;
		*(short*)a = 0;
		WideString_Assign(a, _Ptr, _Count);
		return a;
	}
	
	/// <summary>
	/// Returns the index of the first character at or after _Off that appears in the _Count
	/// characters at _Ptr, or uint.MaxValue for none. Searching "a,b" for ",;" from 0 gives 1. An
	/// empty set or _Off at or past the length gives uint.MaxValue.
	/// </summary>
	internal static unsafe uint WideString_FindFirstOf(std.oe* a, char* _Ptr, uint _Off, uint _Count)
	{
		if (0U < _Count)
		{
			uint size = *(uint*)((long)a + 16L);
			if (_Off < size)
			{
				char* data = (8U <= *(uint*)((long)a + 20L)) ? (char*)*(int*)a : (char*)a;
				char* end = data + size;
				// Each text position is tested against every set character, so the cost is length
				// times _Count.
				for (char* current = data + _Off; current < end; current++)
				{
					for (uint i = 0U; i < _Count; i++)
					{
						if (_Ptr[i] == *current)
						{
							return (uint)(current - data);
						}
					}
				}
			}
		}
		return uint.MaxValue;
	}
	
	/// <summary>
	/// Stores FindTreeNode's result for _Keyval into b as the iterator.
	/// </summary>
	internal static unsafe std.xx* feo(std.xw* a, std.xx* b, int* _Keyval)
	{
		*(int*)b = FindTreeNode(a, _Keyval);
		return b;
	}
	
	/// <summary>
	/// Frees every node under _Rootnode. It recurses down the link at +8 and loops along the link
	/// at +0, so recursion depth follows one side only. A nonzero byte at +41 marks a node with
	/// nothing to free.
	/// </summary>
	internal static unsafe void EraseSubtree(std.xw* a, std.zj._Node* _Rootnode)
	{
		std.zj._Node* node = _Rootnode;
		if (*(sbyte*)((long)_Rootnode + 41L) == 0)
		{
			do
			{
				EraseSubtree(a, (std.zj._Node*)*(int*)((long)node + 8L));
				// The next link is saved before the current node is deleted, because it cannot be
				// read afterwards.
				node = (std.zj._Node*)*(int*)node;
				std.yw* value = (std.yw*)((long)_Rootnode + 16L);
				// Each node's VARIANT is cleared before its memory is freed, releasing anything
				// the VARIANT holds.
				VariantClear((tagVARIANT*)((long)value + 8L));
				delete((void*)_Rootnode);
				_Rootnode = node;
			}
			while (*(sbyte*)((long)node + 41L) == 0);
		}
	}

	/// <summary>
	/// Returns the link at +0 of the head node held at +4.
	/// </summary>
	internal static unsafe std.zj._Node** feq(std.xw* a)
	{
		return (std.zj._Node**)*(int*)((long)a + 4L);
	}

	/// <summary>
	/// Returns the address of the head node's link at +8.
	/// </summary>
	internal static unsafe std.zj._Node** fer(std.xw* a)
	{
		return (std.zj._Node**)(*(int*)((long)a + 4L) + 8);
	}

	/// <summary>
	/// Returns the address of the head node's link at +4.
	/// </summary>
	internal static unsafe std.zj._Node** fes(std.xw* a)
	{
		return (std.zj._Node**)(*(int*)((long)a + 4L) + 4);
	}

	/// <summary>
	/// Frees only the head node; the other nodes must already be erased.
	/// </summary>
	internal static unsafe void FreeHeadNode(std.zk* a)
	{
		delete((void*)*(int*)((long)a + 4L));
	}

	/// <summary>
	/// The int key is the first field of the pair at node offset 16.
	/// </summary>
	internal static unsafe int* fev(std.zj._Node* _Pnode)
	{
		return (int*)((long)_Pnode + 16L);
	}

	internal static unsafe std.zg* few(std.zg* a)
	{
		return a;
	}
	
	/// <summary>
	/// Orders keys with plain signed less-than, so negative keys sort first.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fex(std.xg* a, int* _Left, int* _Right)
	{
		return *_Left < *_Right;
	}
	
	internal static unsafe std.xo* fey(std.xo* a, char* _Parg, std._Container_base0* _Pstring)
	{
		*(int*)a = (int)_Parg;
		return a;
	}

	internal static unsafe char* fez(std.xo* a)
	{
		return (char*)*(int*)a;
	}
	
	/// <summary>
	/// True when _Ptr lies in [first, last), that is, it addresses a current element.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsInsideWideStringVector(std.WideStringVector* a, std.oe* _Ptr)
	{
		return (uint)_Ptr < *(uint*)((long)a + 4L) && *(uint*)a <= (uint)_Ptr;
	}

	/// <summary>
	/// Handles an empty vector: with first at zero it only zeroes the pointers.
	/// </summary>
	internal static unsafe void TidyWideStringVector(std.WideStringVector* a)
	{
		if (*(int*)a != 0)
		{
			ContainerBaseOrphanAll((std._Container_base0*)a);
			std.oe* last = (std.oe*)*(int*)((long)a + 4L);
			std.oe* current = (std.oe*)*(int*)a;
			while (current != last)
			{
				// Only strings with capacity 8 or more own a heap buffer, so only those are passed
				// to delete.
				if (8U <= *(uint*)((long)current + 20L))
				{
					delete((void*)*(int*)current);
				}
				*(int*)((long)current + 20L) = 7;
				*(int*)((long)current + 16L) = 0;
				*(short*)current = 0;
				current = (std.oe*)((long)current + 28L);
			}
			// After each element is reset, the array itself is freed from its first pointer.
			delete((void*)*(int*)a);
		}
		*(uint*)a = 0U;
		*(uint*)((long)a + 4L) = 0U;
		*(uint*)((long)a + 8L) = 0U;
	}
	
	internal static unsafe void OrphanWideStringRange(std.WideStringVector* a, std.oe* b, std.oe* c)
	{
	}
	
	internal static unsafe std.zn* fff(std.zn* a, std.yz* _Al)
	{
		*(int*)a = 0;
		*(int*)((long)a + 4L) = 0;
		*(int*)((long)a + 8L) = 0;
		return a;
	}

	internal static unsafe void ffg(std.zn* a)
	{
	}

	internal static unsafe std.yz* WideStringAllocator_Construct(std.yz* a)
	{
		return a;
	}
	
	internal static unsafe std.yz* WideStringAllocator_Construct(std.yz* a, std.yz* b)
	{
		return a;
	}
	
	/// <summary>
	/// Frees the character buffer from eback only when bit 0 of the mode word at +64 is set. It
	/// then clears the get and put areas, zeroes the high-water mark at +60, and clears bit 0 with
	/// the mask 0xFFFFFFFE.
	/// </summary>
	internal static unsafe void WideStringBufTidy(std.WideStringBuf* a)
	{
		std.zc* buffer = (std.zc*)a;
		if ((*(uint*)((long)a + 64L) & 1U) != 0U)
		{
			if (StreambufPptr(buffer) != null)
			{
				StreambufEpptr(buffer);
			}
			else
			{
				StreambufEgptr(buffer);
			}
			StreambufEback(buffer);
			delete((void*)StreambufEback(buffer));
		}
		StreambufSetg(buffer, null, null, null);
		StreambufSetp(buffer, null, null);
		*(uint*)((long)a + 60L) = 0U;
		*(uint*)((long)a + 64L) = *(uint*)((long)a + 64L) & 4294967294U;
	}

	internal static unsafe std.xc* ffl(std.xc* a)
	{
		*(int*)a = 0;
		return a;
	}

	internal static unsafe std.yw* ffm(std.xc* a)
	{
		return (std.yw*)(*(int*)a + 16);
	}

	internal static unsafe std.yw* ffn(std.yv* a)
	{
		return (std.yw*)(*(int*)a + 16);
	}
	
	internal static unsafe std.zj._Node* ffp(std.yv* a)
	{
		return (std.zj._Node*)*(int*)a;
	}
	
	internal static unsafe std.xx* fdu(std.xx* a, std.zj._Node* _Pnode, std.zk* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}
	
	/// <summary>
	/// Copies the int key and then deep-copies the VARIANT into the value at +8. VariantInit runs
	/// first so VariantCopy finds a valid empty destination.
	/// </summary>
	internal static unsafe std.yw* ConstructPair(std.yw* a, int* _Val1, _variant_t* _Val2)
	{
		*(int*)a = *(int*)_Val1;
		int ptr;
		_variant_t* ptr2 = (_variant_t*)((long)a + 8L);
		VariantInit((tagVARIANT*)ptr2);
		// A negative HRESULT from VariantCopy is raised through _com_issue_error, leaving the key
		// written but the value empty.
		if ((ptr = VariantCopy((tagVARIANT*)ptr2, (tagVARIANT*)_Val2)) < 0)
		{
			_com_issue_error(ptr);
		}
		return a;
	}

	internal static unsafe std.wv* ffs(std.wv* a, char* _Parg, std._Container_base0* _Pstring)
	{
		*(int*)a = (int)_Parg;
		return a;
	}
	
	internal static unsafe char* fft(std.wv* a)
	{
		return (char*)*(int*)a;
	}
	
	/// <summary>
	/// Advances one wide character, which is 2 bytes.
	/// </summary>
	internal static unsafe std.wv* ffu(std.wv* a)
	{
		*(int*)a = *(int*)a + 2;
		return a;
	}
	
	/// <summary>
	/// Converts the byte distance to characters. Pointers 10 bytes apart give 5.
	/// </summary>
	internal static unsafe int ffv(std.wv* a, std.wv* _Right)
	{
		return *(int*)a - *(int*)_Right >> 1;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ffw(std.wv* a, std.wv* _Right)
	{
		return *(int*)a != *(int*)_Right;
	}
	
	/// <summary>
	/// Points at the byte EraseSubtree checks to stop at nodes with nothing to free.
	/// </summary>
	internal static unsafe sbyte* fga(std.zj._Node* _Pnode)
	{
		return (sbyte*)((long)_Pnode + 41L);
	}

	internal static unsafe std.zj._Node** fgb(std.zj._Node* _Pnode)
	{
		return (std.zj._Node**)_Pnode;
	}

	internal static unsafe std.zj._Node** fgc(std.zj._Node* _Pnode)
	{
		return (std.zj._Node**)((long)_Pnode + 4L);
	}

	internal static unsafe std.zj._Node** fgd(std.zj._Node* _Pnode)
	{
		return (std.zj._Node**)((long)_Pnode + 8L);
	}

	internal static unsafe std.yw* fge(std.zj._Node* _Pnode)
	{
		return (std.yw*)((long)_Pnode + 16L);
	}
	
	internal static unsafe std.zg* few(std.zg* a, std.zg* b)
	{
		return a;
	}

	/// <summary>
	/// Frees the node memory; count is ignored.
	/// </summary>
	internal static unsafe void fgg(std.zo* a, std.zj._Node* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}
	
	/// <summary>
	/// _Off counts characters, so it is doubled into bytes. An offset of 3 moves 6 bytes.
	/// </summary>
	internal static unsafe std.xo* fgh(std.xo* a, int _Off)
	{
		*(int*)a = *(int*)a + (_Off << 1);
		return a;
	}
	
	/// <summary>
	/// Reserved storage, in elements: end of storage minus first, divided by 28.
	/// </summary>
	internal static unsafe uint GetWideStringVectorCapacity(std.WideStringVector* a)
	{
		return (uint)((*(int*)((long)a + 8L) - *(int*)a) / 28);
	}
	
	internal static unsafe uint GetWideStringVectorMaxSize(std.WideStringVector* a)
	{
		// 153391689 is the largest count whose 28-byte total fits in 32 bits: 153391689 × 28 =
		// 4294967292.
		return 153391689U;
	}
	
	/// <summary>
	/// Resets each string in [_First, _Last) to the empty inline state and frees its heap text.
	/// Writing +20 minus 4 is the length field at +16.
	/// </summary>
	internal static unsafe void DestroyWideStringRange(std.WideStringVector* a, std.oe* _First, std.oe* _Last)
	{
		if (_Last != _First)
		{
			do
			{
				if (8U <= *(uint*)((long)_First + 20L))
				{
					delete((void*)*(int*)_First);
				}
				*(uint*)((long)_First + 20L) = 7U;
				*(uint*)((long)_First + 20L - 4L) = 0U;
				*(short*)_First = 0;
				_First = (std.oe*)((long)_First + 28L);
			}
			while (_Last != _First);
		}
	}
	
	/// <summary>
	/// Grows by half the current capacity, or gives 0 if that would pass the maximum; the result is
	/// never below _Count. Capacity 10 gives 15. Capacity 1 gives 1, since 1 &gt;&gt; 1 is 0.
	/// </summary>
	internal static unsafe uint CalculateWideStringVectorGrowth(std.WideStringVector* a, uint _Count)
	{
		uint capacity = (uint)((*(int*)((long)a + 8L) - *(int*)a) / 28);
		uint half = capacity >> 1;
		uint grown = (153391689U - half < capacity) ? 0U : half + capacity;
		return (grown < _Count) ? _Count : grown;
	}
	
	internal static unsafe void WideStringAllocator_Deallocate(std.yz* a, std.oe* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}
	
	/// <summary>
	/// Maps open-mode bits to buffer flags. _Mode 1 gives 2, _Mode 2 gives 4, _Mode 3 gives 0 and
	/// _Mode 0 gives 6. Bit 8 carries over as 8, and bit 4 becomes 16.
	/// </summary>
	internal static unsafe int WideStringBufGetState(std.WideStringBuf* a, int _Mode)
	{
		int num;
		num = (((_Mode & 1) != 0) ? 0 : 4);
		if ((_Mode & 2) == 0)
		{
			num |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			num |= 8;
		}
		if ((_Mode & 4) != 0)
		{
			num |= 16;
		}
		return num;
	}
	
	internal static unsafe std.xc* ffl(std.xc* a, std.zj._Node* _Pnode, std.zk* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.yv* fgr(std.yv* a)
	{
		*(uint*)a = 0U;
		return a;
	}
	
	/// <summary>
	/// Same construction as the std.yw* overload. A failed VariantCopy raises its HRESULT after the
	/// key is stored.
	/// </summary>
	internal static unsafe std.zb* ConstructPair(std.zb* a, int* _Val1, _variant_t* _Val2)
	{
		*(int*)a = *(int*)_Val1;
		int hr;
		_variant_t* ptr = (_variant_t*)((long)a + 8L);
		VariantInit((tagVARIANT*)ptr);
		if ((hr = VariantCopy((tagVARIANT*)ptr, (tagVARIANT*)_Val2)) < 0)
		{
			_com_issue_error(hr);
		}
		return a;
	}
	
	internal static unsafe std.wv* fgt(std.wv* a, int _Off)
	{
		*(int*)a = *(int*)a + (_Off << 1);
		return a;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool fgu(std.wv* a, std.wv* _Right)
	{
		return *(int*)a == *(int*)_Right;
	}
	
	internal static unsafe void fgv(std.wv* a, std.wv* b)
	{
	}
	
	/// <summary>
	/// Points at the byte at offset 40 of a node, next to the +41 byte.
	/// </summary>
	internal static unsafe sbyte* fgw(std.zj._Node* _Pnode)
	{
		return (sbyte*)((long)_Pnode + 40L);
	}
	
	internal static unsafe std.zj* fgx(std.zj* a, std.xg* _Parg, std.zg* _Al)
	{
		return a;
	}

	internal static unsafe std.zj._Node* fgy(std.zo* a, uint _Count)
	{
		return fhw(_Count, null);
	}

	/// <summary>
	/// Allocation is left to AllocateWideStrings; the elements come back uninitialized and must be
	/// constructed before use.
	/// </summary>
	internal static unsafe std.oe* WideStringAllocator_Allocate(std.yz* a, uint _Count)
	{
		return AllocateWideStrings(_Count, null);
	}

	internal static unsafe uint WideStringAllocator_MaxSize(std.yz* a)
	{
		return 153391689U;
	}
	
	internal static unsafe std.yv* fgr(std.yv* a, std.zj._Node* _Pnode, std.zk* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}
	
	internal static unsafe std.zr* fhe(std.zr* a, std.xg _Parg)
	{
		return a;
	}
	
	/// <summary>
	/// Builds a node holding a copy of _Val with BuyTreeNode, links it in at _Where, and returns
	/// the resulting iterator in b.
	/// </summary>
	internal static unsafe std.xx* fhm(std.xw* a, std.xx* b, std.xc _Where, std.yw* _Val)
	{
		InsertTreeNode(a, b, _Where, BuyTreeNode((std.zk*)a, _Val));
		return b;
	}

	internal static unsafe std.oe* fhn(std.oe* _Val)
	{
		return _Val;
	}
	
	/// <summary>
	/// Copy-constructs _Src into the raw slot at _Pdest, using the same empty-then-assign steps as
	/// PushBackWideString.
	/// </summary>
	internal static unsafe void fho(std.yz* _Alval, std.oe* _Pdest, std.oe* _Src)
	{
		std.oe* target = _Pdest;
		bool constructed = false;
		// If WideString_Assign throws, the finally block passes the slot to delete before the exception
		// continues.
		try
		{
			if (_Pdest != null)
			{
				*(int*)((long)_Pdest + 20L) = 7;
				*(int*)((long)_Pdest + 16L) = 0;
				*(short*)_Pdest = 0;
				WideString_Assign(_Pdest, _Src, 0U, uint.MaxValue);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, (void*)_Pdest);
			}
		}
	}

	/// <summary>
	/// Same copy construction as fho; the slot's address is captured before the try so the failure
	/// path has it.
	/// </summary>
	internal static unsafe void fhp(std.yz* _Alval, std.oe* _Pdest, std.oe* _Src)
	{
		std.oe* target = _Pdest;
		void* place = (void*)_Pdest;
		bool constructed = false;
		try
		{
			if (_Pdest != null)
			{
				*(int*)((long)_Pdest + 20L) = 7;
				*(int*)((long)_Pdest + 16L) = 0;
				*(short*)_Pdest = 0;
				WideString_Assign(_Pdest, _Src, 0U, uint.MaxValue);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, place);
			}
		}
	}

	internal static unsafe std.yw* fhq(std.yw* _Val)
	{
		return _Val;
	}

	internal static unsafe void fhr(std.zg* _Alval, std.yw* _Pdest)
	{
		VariantClear((tagVARIANT*)((long)_Pdest + 8L));
	}

	internal static unsafe int* fhs(std.yw* _Val)
	{
		return (int*)_Val;
	}

	/// <summary>
	/// Copies the elements into uninitialized storage at _Ptr using the allocator at +12 of the
	/// vector, and returns the end of the copied range.
	/// </summary>
	internal static unsafe std.oe* UninitializedMoveWideStrings(std.WideStringVector* a, std.oe* _First, std.oe* _Last, std.oe* _Ptr)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return UninitializedCopyWideStrings(_First, _Last, _Ptr, (std.yz*)((long)a + 12L), null, tag);
	}
	
	/// <summary>
	/// Same reset-and-free loop as DestroyWideStringRange; it requires _Last to be reachable from
	/// _First in 28-byte steps.
	/// </summary>
	internal static unsafe void fhu(std.oe* _First, std.oe* _Last, std.yz* _Al)
	{
		if (_Last != _First)
		{
			do
			{
				if (8U <= *(uint*)((long)_First + 20L))
				{
					delete((void*)*(int*)_First);
				}
				*(uint*)((long)_First + 20L) = 7U;
				*(uint*)((long)_First + 20L - 4L) = 0U;
				*(short*)_First = 0;
				_First = (std.oe*)((long)_First + 28L);
			}
			while (_Last != _First);
		}
	}
	
	internal static unsafe std.zo* fhv(std.zo* a, std.zg* b)
	{
		return a;
	}

	internal static unsafe void fib(std.zg* a, std.yw* _Ptr)
	{
		VariantClear((tagVARIANT*)((long)_Ptr + 8L));
	}
	
	internal static unsafe std.zp* fic(std.zp* a, std.zp* b)
	{
		return a;
	}
	
	/// <summary>
	/// Copy-constructs _Val into _Ptr; a throwing assignment hands the slot to delete.
	/// </summary>
	internal static unsafe void fid(std.yz* a, std.oe* _Ptr, std.oe* _Val)
	{
		std.oe* target = _Ptr;
		void* place = (void*)_Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*(int*)((long)_Ptr + 20L) = 7;
				*(int*)((long)_Ptr + 16L) = 0;
				*(short*)_Ptr = 0;
				WideString_Assign(_Ptr, _Val, 0U, uint.MaxValue);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, place);
			}
		}
	}
	
	/// <summary>
	/// Moves to the preceding node in place, like a prefix decrement.
	/// </summary>
	internal static unsafe std.xc* fig(std.xc* a)
	{
		DecrementTreeIterator((std.yv*)a);
		return a;
	}
	
	internal static unsafe uint fih(std.xw* a)
	{
		return 178956970U;
	}
	
	internal static unsafe std.xx* fij(std.xx* a)
	{
		DecrementTreeIterator((std.yv*)a);
		return a;
	}

	internal static unsafe uint fil(std.zg* a)
	{
		return 178956970U;
	}
	
	/// <summary>
	/// Scans Format for its zero terminator, then stores the begin pointer and begin plus twice the
	/// length. "ab" gives end = begin + 4; an empty string gives end = begin.
	/// </summary>
	internal static unsafe boost.algorithm.detail.xk* fio(boost.algorithm.detail.xk* a, d.aw* Format)
	{
		d.aw* b = Format;
		if (*(short*)Format != 0)
		{
			do
			{
				b = (d.aw*)((long)b + 2L);
			}
			while (*(short*)b != 0);
		}
		uint num = (uint)((int)b - (int)Format >> 1);
		*(int*)a = (int)Format;
		*(int*)((long)a + 4L) = (int)num * 2 + (int)Format;
		return a;
	}

	internal static unsafe std.yw* fiq(std.yw* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.oe* fis(std.oe* _Arg)
	{
		return _Arg;
	}
	
	/// <summary>
	/// Same copy construction again; the destination must be uninitialized or already empty,
	/// because its old text is not freed.
	/// </summary>
	internal static unsafe void fit(std.yz* a, std.oe* _Ptr, std.oe* _Val)
	{
		std.oe* target = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*(int*)((long)_Ptr + 20L) = 7;
				*(int*)((long)_Ptr + 16L) = 0;
				*(short*)_Ptr = 0;
				WideString_Assign(_Ptr, _Val, 0U, uint.MaxValue);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, (void*)_Ptr);
			}
		}
	}

	internal static unsafe std.oe* fiu(std.oe* _Arg)
	{
		return _Arg;
	}
	
	internal static unsafe std._Nonscalar_ptr_iterator_tag fiv(std.oe* a, std.oe* b)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Forwards to the tagged overload with a default non-scalar tag and no extra argument.
	/// </summary>
	internal static unsafe std.oe* UninitializedCopyWideStrings(std.oe* _First, std.oe* _Last, std.oe* _Dest, std.yz* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return UninitializedCopyWideStrings(_First, _Last, _Dest, _Al, null, tag);
	}
	
	/// <summary>
	/// Tagged variant of the range reset; a range with equal bounds does nothing.
	/// </summary>
	internal static unsafe void fhu(std.oe* _First, std.oe* _Last, std.yz* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		if (_First != _Last)
		{
			do
			{
				if (8U <= *(uint*)((long)_First + 20L))
				{
					delete((void*)*(int*)_First);
				}
				*(uint*)((long)_First + 20L) = 7U;
				*(uint*)((long)_First + 20L - 4L) = 0U;
				*(short*)_First = 0;
				_First = (std.oe*)((long)_First + 28L);
			}
			while (_Last != _First);
		}
	}

	/// <summary>
	/// Releases the VARIANT value of a pair whose key needs no cleanup.
	/// </summary>
	internal static unsafe void fix(std.yw* _Ptr)
	{
		VariantClear((tagVARIANT*)((long)_Ptr + 8L));
	}
}
