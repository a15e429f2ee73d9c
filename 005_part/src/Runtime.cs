/*
 * Gives the module's code direct access to standard-library, ATL and COM runtime objects by
 * reading and writing their fields at fixed 32-bit offsets through raw pointers. Two helpers
 * underpin everything: At turns an address into an int location, and Slot follows an indirect
 * field, reading a pointer stored at an offset and treating it as where the real value lives. The
 * stream buffer, string, vector, deque and red-black tree routines are built on these. Several
 * wide-character and narrow-string members forward to shared routines elsewhere in the class.
 * Allocation goes through AllocateArray, which rejects counts whose byte size would overflow 32
 * bits.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The standard-library, boost, ATL and COM-support instances that the module calls and no file
/// holds, at the 32-bit layouts their callers use: basic_streambuf (+16/+20 first, +32/+36 next,
/// +48/+52 count pointers), std::string (+16 size, +20 reserve), deque (+4 map, +8 map size,
/// +12 offset, +16 size; 4 elements a block), tree (+4 head; node: +0 left, +4 parent, +8 right,
/// +12 value, then colour and nil flag), CString data (16-byte header before the chars).
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Colour byte values in tree nodes; TreeErase reads and writes them at node + color.
    /// </summary>
    private const byte Red = 0, Black = 1;

    /// <summary>The initial conversion state a file buffer starts from (filebuf's _Stinit).</summary>
    internal static readonly int bcp;

    /// <summary>
    /// Reinterprets a 32-bit address as an int location so callers can read or assign fields in
    /// place; because addresses are ints, this only fits a 32-bit process layout.
    /// </summary>
    private static unsafe ref int At(int address)
    {
        return ref *(int*)address;
    }

    /// <summary>
    /// Reads the pointer stored at buffer + offset and returns it as an int pointer. The stream
    /// buffer fields here are indirect, so the value lives where that stored pointer leads: for
    /// example, Slot(a, 32) leads to the current get position.
    /// </summary>
    private static unsafe int* Slot(void* buffer, int offset)
    {
        return (int*)(*(int*)((nint)buffer + offset));
    }

    // basic_streambuf<char>
    internal static unsafe sbyte* NarrowStreambufEback(std.jl* a) { return (sbyte*)*Slot(a, 16); }

    /// <summary>
    /// The get position is the value behind the indirect field at +32.
    /// </summary>
    internal static unsafe sbyte* NarrowStreambufGptr(std.jl* a) { return (sbyte*)*Slot(a, 32); }

    /// <summary>
    /// The end of the get area is not stored directly. It is the current position plus the
    /// remaining count behind +48, so a position of 100 with a count of 5 gives 105.
    /// </summary>
    internal static unsafe sbyte* NarrowStreambufEgptr(std.jl* a) { return (sbyte*)(*Slot(a, 32) + *Slot(a, 48)); }

    internal static unsafe sbyte* NarrowStreambufPptr(std.jl* a) { return (sbyte*)*Slot(a, 36); }

    /// <summary>
    /// The put end likewise is the position behind +36 plus the count behind +52.
    /// </summary>
    internal static unsafe sbyte* NarrowStreambufEpptr(std.jl* a) { return (sbyte*)(*Slot(a, 36) + *Slot(a, 52)); }

    /// <summary>
    /// Moving the position forward by _Off shrinks the remaining count by the same amount, so Egptr
    /// stays unchanged; a negative _Off steps back and grows the count.
    /// </summary>
    internal static unsafe void NarrowStreambufGbump(std.jl* a, int _Off)
    {
        *Slot(a, 48) -= _Off;
        *Slot(a, 32) += _Off;
    }

    /// <summary>
    /// Stores the start and the current position and, in place of the end, the count _Last - _Next,
    /// which Egptr adds back; with all three null the count is 0.
    /// </summary>
    internal static unsafe void NarrowStreambufSetg(std.jl* a, sbyte* _First, sbyte* _Next, sbyte* _Last)
    {
        *Slot(a, 16) = (int)_First;
        *Slot(a, 32) = (int)_Next;
        *Slot(a, 48) = (int)(_Last - _Next);
    }

    /// <summary>
    /// Both the put start (+20) and the current position (+36) take _First, and +52 gets the room
    /// left, _Last - _First, so Epptr returns _Last.
    /// </summary>
    internal static unsafe void NarrowStreambufSetp(std.jl* a, sbyte* _First, sbyte* _Last)
    {
        *Slot(a, 20) = (int)_First;
        *Slot(a, 36) = (int)_First;
        *Slot(a, 52) = (int)(_Last - _First);
    }

    // basic_streambuf<wchar_t>: 001's (StreambufEback ... StreambufGbump)
    internal static unsafe char* WideStreambufEback(std.hf* a) => StreambufEback((std.zc*)a);

    internal static unsafe char* WideStreambufGptr(std.hf* a) => StreambufGptr((std.zc*)a);

    internal static unsafe char* WideStreambufEgptr(std.hf* a) => StreambufEgptr((std.zc*)a);

    /// <summary>_Gndec: the get pointer steps back one character.</summary>
    internal static unsafe char* WideStreambufGndec(std.hf* a)
    {
        // Bumping by -1 lowers the position by one char and raises the remaining count by one, so
        // the end stays put; a character must lie before the position.
        StreambufGbump((std.zc*)a, -1);
        return StreambufGptr((std.zc*)a);
    }

    internal static unsafe void WideStreambufSetg(std.hf* a, char* _First, char* _Next, char* _Last) => StreambufSetg((std.zc*)a, _First, _Next, _Last);

    /// <summary>Points the indirect pointers at the buffer's own fields and empties both areas.</summary>
    internal static unsafe void WideStreambufInit(std.hf* a)
    {
        // The address doubles as an int, matching the 32-bit layout that At expects.
        int self = (int)a;
        // Each indirect slot is aimed at storage inside the buffer itself: +16 to +8, +20 to +12,
        // +32 to +24, +36 to +28, +48 to +40 and +52 to +44. Without this, Slot would follow
        // whatever pointers were there before.
        At(self + 16) = self + 8;
        At(self + 20) = self + 12;
        At(self + 32) = self + 24;
        At(self + 36) = self + 28;
        At(self + 48) = self + 40;
        At(self + 52) = self + 44;
        // Clears the get start, position and count through the freshly set slots; the next line
        // zeroes the put start, position and count.
        WideStreambufSetg(a, null, null, null);
        *Slot(a, 20) = *Slot(a, 36) = *Slot(a, 52) = 0;
    }

    /// <summary>
    /// filebuf::_Endwrite: the module's conversion (cnv) has no shift sequence to write, so ending
    /// a conversion write only clears the flag at +74.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EndWideFileBufferWrite(std.WideFileBuffer* a)
    {
        // The flag at +74 is cleared only when the field at +68 is nonzero; either way the call
        // reports success.
        if (*(int*)((nint)a + 68) != 0)
        {
            *(byte*)((nint)a + 74) = 0;
        }
        return true;
    }

    /// <summary>
    /// A wide input file stream's own destructor, given its basic_ios base (96 bytes in): its file
    /// buffer, 88 bytes before that, restores a put-back and closes a file it opened.
    /// </summary>
    internal static unsafe void DestroyWideInputFileStream(std.fx* a)
    {
        // The buffer sits 88 bytes below the given pointer, so this offset fixes which object is
        // addressed.
        std.WideFileBuffer* buffer = (std.WideFileBuffer*)((nint)a - 88);
        // When +84 is nonzero, ResetWideFileBufferBack runs before the close check, so the
        // put-back state is restored first; the byte at +80 then decides whether quarevia runs.
        if (*(int*)((nint)buffer + 84) != 0)
        {
            ResetWideFileBufferBack(buffer);
        }
        if (*(byte*)((nint)buffer + 80) != 0)
        {
            quarevia(buffer);
        }
    }

    internal static unsafe void DestroyIosBase(std.jo* a)
    {
        _Ios_base_dtor(a);
    }

    internal static unsafe std.ju* UseCodecvtFacet(std.locale* _Loc)
    {
        return use_facet_codecvt(_Loc);
    }

    /// <summary>codecvt_base::always_noconv: the facet's do_always_noconv (second virtual).</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CodecvtAlwaysNoconv(std.codecvt_base* a)
    {
        // Slot(a, 0) yields the object's function table; entry 1 is called with the object as
        // this, and any nonzero byte counts as true.
        return ((delegate* unmanaged[Thiscall]<std.codecvt_base*, byte>)Slot(a, 0)[1])(a) != 0;
    }

    /// <summary>std::exception's destructor: frees its message (+4) when it owns it (+8).</summary>
    internal static unsafe void DestroyException(std.exception* a)
    {
        // The message pointer at +4 is freed only when the byte at +8 marks it as owned. Both
        // fields are reset afterwards, so a second call frees nothing.
        if (*(byte*)((nint)a + 8) != 0)
        {
            free((void*)*(int*)((nint)a + 4));
        }
        *(int*)((nint)a + 4) = 0;
        *(byte*)((nint)a + 8) = 0;
    }

    /// <summary>_Container_base0::_Orphan_all: a release-build container keeps no iterator list.</summary>
    internal static unsafe void ContainerBaseOrphanAll(std._Container_base0* a)
    {
    }

    // allocator<T>::allocate
    private static unsafe void* AllocateArray(uint count, uint size)
    {
        // Rejects counts whose byte total would pass 32 bits. With size 8, uint.MaxValue / 8 is
        // 536870911, so a count of 536870912 throws instead of wrapping. A zero count skips the
        // check and asks for zero bytes.
        if (count != 0 && uint.MaxValue / size < count)
        {
            throw new OutOfMemoryException();
        }
        return @new(count * size);
    }

    /// <summary>
    /// Each typed allocator here passes its element size, 4 bytes or 8 for container proxies, to
    /// AllocateArray.
    /// </summary>
    internal static unsafe int* cxn(uint _Count, int* _Ptr) { return (int*)AllocateArray(_Count, 4); }

    internal static unsafe ascii_export_helper.CustomDataFields* cxx(uint _Count, ascii_export_helper.CustomDataFields* _Ptr) { return (ascii_export_helper.CustomDataFields*)AllocateArray(_Count, 4); }

    internal static unsafe ascii_export_helper.CustomDataFields** cyb(uint _Count, ascii_export_helper.CustomDataFields** _Ptr) { return (ascii_export_helper.CustomDataFields**)AllocateArray(_Count, 4); }

    internal static unsafe std._Container_proxy* cyg(uint _Count, std._Container_proxy* _Ptr) { return (std._Container_proxy*)AllocateArray(_Count, 8); }

    internal static unsafe ascii_export_helper.CField** epg(uint _Count, ascii_export_helper.CField** _Ptr) { return (ascii_export_helper.CField**)AllocateArray(_Count, 4); }

    private static void Xlen(string container)
    {
        // Raises the length error with the container name, for example "vector<T> too long".
        throw new InvalidOperationException(container + " too long");
    }

    /// <summary>Moves a vector of plain elements (first, last, end) to new storage of the given capacity.</summary>
    private static unsafe void Reallocate(int* vector, uint capacity, uint size)
    {
        // The vector is three int fields: first, last and end of storage. Only the used bytes
        // (last - first) are copied, so elements must be plain bytes; for example, 3 ints give 12
        // bytes copied into room for capacity * 4.
        uint bytes = (uint)(vector[1] - vector[0]);
        void* storage = AllocateArray(capacity, size);
        memmove(storage, (void*)vector[0], bytes);
        // Old storage is freed only after the copy; a null first means nothing was ever allocated.
        if (vector[0] != 0)
        {
            delete(vector[0]);
        }
        vector[0] = (int)storage;
        vector[1] = (int)storage + (int)bytes;
        // The end of storage is recomputed from the new capacity, not carried over from the old
        // end.
        vector[2] = (int)storage + (int)(capacity * size);
    }

    /// <summary>vector&lt;int&gt;::_Reserve: room for _Count more.</summary>
    internal static unsafe void ReserveIntVector(std.ha* a, uint _Count)
    {
        // Nothing happens when the free room (capacity - size) already covers _Count; for example,
        // size 5, capacity 8 and _Count 3 needs no move.
        uint size = GetIntVectorSize(a);
        if (GetIntVectorCapacity(a) - size < _Count)
        {
            // Comparing against max - size instead of adding size + _Count avoids overflow. Xlen
            // throws, so the reallocation is not reached for a too-long request.
            if (GetIntVectorMaxSize(a) - size < _Count)
            {
                Xlen("vector<T>");
            }
            // The growth routine picks the new capacity from the needed total, size + _Count.
            Reallocate((int*)a, CalculateIntVectorGrowth(a, size + _Count), 4);
        }
    }

    /// <summary>vector&lt;CField*&gt;::_Reserve: its 4-byte elements grow as vector&lt;int&gt;'s.</summary>
    internal static unsafe void ReserveExportFieldVector(std.ExportFieldVector* a, uint _Count) => ReserveIntVector((std.ha*)a, _Count);

    /// <summary>vector&lt;SymbolInfo&gt;::_Reserve: elements are copied, then the old ones destroyed.</summary>
    internal static unsafe void ReserveSymbolInfoVector(std.SymbolInfoVector* a, uint _Count)
    {
        uint size = GetSymbolInfoVectorSize(a);
        if (GetSymbolInfoVectorCapacity(a) - size < _Count)
        {
            if (GetSymbolInfoVectorMaxSize(a) - size < _Count)
            {
                Xlen("vector<T>");
            }
            uint capacity = CalculateSymbolInfoVectorGrowth(a, size + _Count);
            int* vector = (int*)a;
            // Elements are 40 bytes and are copy-constructed one by one rather than moved as
            // bytes, since they have their own copy and destroy routines.
            ascii_export_helper.SymbolInfo* storage = (ascii_export_helper.SymbolInfo*)AllocateArray(capacity, 40);
            for (uint i = 0; i < size; i++)
            {
                CopyConstructSymbolInfo((ascii_export_helper.SymbolInfo*)((nint)storage + i * 40), (ascii_export_helper.SymbolInfo*)(vector[0] + i * 40));
            }
            // Old elements are destroyed and their storage freed only after every copy exists in
            // the new storage.
            if (vector[0] != 0)
            {
                DestroySymbolInfoRange(a, (ascii_export_helper.SymbolInfo*)vector[0], (ascii_export_helper.SymbolInfo*)vector[1]);
                delete(vector[0]);
            }
            vector[0] = (int)storage;
            // Last sits size * 40 bytes in, so 3 elements end 120 bytes after the start.
            vector[1] = (int)storage + (int)(size * 40);
            vector[2] = (int)storage + (int)(capacity * 40);
        }
    }

    /// <summary>Copy of a vector of 8-byte resolution fields into an empty one.</summary>
    internal static unsafe void CopyResolutionFieldVector(std.gk* a, std.gk* _Right)
    {
        // Only a nonempty source allocates; an empty source leaves the target's fields as they
        // were, so the target must start empty.
        uint count = GetResolutionFieldVectorSize(_Right);
        if (count != 0)
        {
            int* vector = (int*)a;
            // Exactly count elements of room are allocated, 24 bytes for 3 elements, and last is
            // then set equal to the end.
            vector[0] = vector[1] = (int)AllocateArray(count, 8);
            vector[2] = vector[0] + (int)(count * 8);
            // Elements are byte-copied, so they must be plain 8-byte values.
            memmove((void*)vector[0], (void*)*(int*)_Right, count * 8);
            vector[1] = vector[2];
        }
    }

    // std::string::assign: 001's (String_Assign)
    internal static unsafe std.ga* AssignNarrowString(std.ga* a, sbyte* _Ptr, uint _Count) => (std.ga*)String_Assign((std.ny*)a, _Ptr, _Count);

    internal static unsafe std.ga* AssignNarrowString(std.ga* a, std.ga* _Right, uint _Roff, uint _Count) => (std.ga*)String_Assign((std.ny*)a, (std.ny*)_Right, _Roff, _Count);

    /// <summary>
    /// CString's SetString: new data from the string manager (first virtual: Allocate) holds the
    /// copy, then the old data is released (second virtual: Free) when no other string shares it.
    /// </summary>
    internal static unsafe void CStringSetString(ATL.CSimpleStringT* a, char* pszSrc, int nLength)
    {
        // A negative length is rejected through _com_issue_error before anything is allocated.
        if (nLength < 0)
        {
            _com_issue_error(unchecked((int)0x80070057));
        }
        // The string's pointer points at its characters. Its data header lies 16 bytes before,
        // with the manager at +0, the length at +4 and the reference count at +12.
        int data = *(int*)a - 16;
        int* manager = (int*)At(data);
        int* functions = (int*)*manager;
        // The manager's first function is called with the requested length and 2; a zero result
        // means allocation failed.
        int copy = ((delegate* unmanaged[Thiscall]<int*, int, int, int>)functions[0])(manager, nLength, 2);
        if (copy == 0)
        {
            throw new OutOfMemoryException();
        }
        // The copy happens while the old data is still alive, so pszSrc may point into the
        // string's own current characters.
        CopyCharsOverlapped((char*)(copy + 16), (uint)nLength, pszSrc, nLength);
        ((char*)(copy + 16))[nLength] = '\0';
        // The length goes to header +4, which CStringAssign reads back.
        At(copy + 4) = nLength;
        *(int*)a = copy + 16;
        // The old data's count is decremented, and the data is freed only at zero or below, so
        // data another string still shares survives.
        if (InterlockedDecrement((int*)(data + 12)) <= 0)
        {
            ((delegate* unmanaged[Thiscall]<int*, int, void>)functions[1])(manager, data);
        }
    }

    /// <summary>The module whose string table holds the string (ATL's FindStringResourceInstance).</summary>
    internal static unsafe HINSTANCE__* AtlFindStringResourceInstance(uint nID, int wLanguage)
    {
        // Only this module's own resources are searched.
        HINSTANCE__* module = (HINSTANCE__*)Marshal.GetHINSTANCE(typeof(Module1).Module);
        // String resources are grouped in blocks of 16 named (ID / 16) + 1 under resource type 6;
        // for example, nID 35 lies in block 3. The module is returned only when that block exists
        // for wLanguage.
        return FindResourceExW(module, (char*)6, (char*)((nID >> 4) + 1), (ushort)wLanguage) != null ? module : null;
    }

    /// <summary>CString's assignment from a CString: the source's chars up to its stored length (header +4).</summary>
    internal static unsafe ATL.CSimpleStringT* CStringAssign(ATL.CSimpleStringT* a, ATL.CSimpleStringT* strSrc)
    {
        // The source's length comes from its header: characters at pointer p, header at p - 16, so
        // the length is at p - 12.
        CStringSetString(a, CStringGetString(strSrc), At(*(int*)strSrc - 12));
        return a;
    }

    /// <summary>CString::LoadString: a zero buffer size gives the resource's own read-only text.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CStringLoadString(ATL.CStringT* a, HINSTANCE__* hInstance, uint nID)
    {
        char* text;
        // A buffer size of 0 makes LoadStringW store a pointer to the resource text itself in text
        // and return its length. That text isn't null-terminated, so the length is passed on
        // explicitly.
        int length = LoadStringW(hInstance, nID, (char*)&text, 0);
        if (length > 0)
        {
            CStringSetString((ATL.CSimpleStringT*)a, text, length);
        }
        // A missing or empty string leaves the CString unchanged and returns false.
        return length > 0;
    }

    internal static unsafe IUnknown* AtlComPtrAssign(IUnknown** pp, IUnknown* lp)
    {
        if (lp != null)
        {
            // AddRef on the new pointer comes before Release of the old one, so assigning a
            // pointer to itself doesn't free it midway.
            Marshal.AddRef((IntPtr)lp);
        }
        if (*pp != null)
        {
            Marshal.Release((IntPtr)(*pp));
        }
        *pp = lp;
        // Returns the new pointer, which is null when the slot was cleared.
        return lp;
    }

    /// <summary>A bound _bstr_t's destructor.</summary>
    internal static unsafe void DestroyBoundBstr(boost._bi.go* a) => ReleaseBstr((_bstr_t*)a);

    /// <summary>shared_ptr's destructor: 001's (SharedPtrDestroy).</summary>
    internal static unsafe void DestroyLoadRequestSharedPtr(boost.gl* a) => SharedPtrDestroy((boost.bz*)a);

    // deque<CustomDataFields>
    private static unsafe int* DequeAt(std.hj* a, uint _Pos)
    {
        // The logical index is the front element's offset (+12) plus _Pos. With 4 elements a
        // block, block = offset / 4 and slot = offset % 4. A block index past the map size wraps
        // to the start: with map size 8, offset 13 + 20 = 33 gives block 8, which wraps to block
        // 0, slot 1.
        uint offset = *(uint*)((nint)a + 12) + _Pos;
        uint block = offset / 4;
        if (*(uint*)((nint)a + 8) <= block)
        {
            block -= *(uint*)((nint)a + 8);
        }
        // Loads the block pointer from the map (+4) and indexes the 4-byte slot within it.
        return (int*)(At(*(int*)((nint)a + 4) + (int)block * 4) + (int)(offset % 4) * 4);
    }

    private static unsafe void DequePushBack(std.hj* a, int value)
    {
        uint size = *(uint*)((nint)a + 16);
        // The map grows only when the new element starts a fresh block and the map has no spare
        // entry for it; for example, offset 0, size 8 and map size 3 give (8 + 4) / 4 = 3, so it
        // grows.
        if ((*(uint*)((nint)a + 12) + size) % 4 == 0 && *(uint*)((nint)a + 8) <= (size + 4) / 4)
        {
            DequeGrowMap(a, 1);
        }
        uint offset = *(uint*)((nint)a + 12) + size;
        uint block = offset / 4;
        if (*(uint*)((nint)a + 8) <= block)
        {
            block -= *(uint*)((nint)a + 8);
        }
        int* map = (int*)*(int*)((nint)a + 4);
        // Blocks are allocated lazily, and an existing block is reused.
        if (map[block] == 0)
        {
            map[block] = (int)AllocateDequeBlock(null, 4);
        }
        *(int*)(map[block] + (int)(offset % 4) * 4) = value;
        *(uint*)((nint)a + 16) = size + 1;
    }

    /// <summary>Grows the block map by at least _Count (by half, 8 at least), keeping blocks in ring order.</summary>
    private static unsafe void DequeGrowMap(std.hj* a, uint _Count)
    {
        uint mapSize = *(uint*)((nint)a + 8);
        uint limit = GetDequeMaxSize(a) / 4;
        if (limit - mapSize < _Count)
        {
            Xlen("deque<T>");
        }
        // Grows by half the map, at least 8 entries, when that exceeds the request and still fits
        // under the limit; for example, map size 20 with a request of 1 grows by 10.
        uint grow = Math.Max(mapSize / 2, 8u);
        if (_Count < grow && mapSize <= limit - grow)
        {
            _Count = grow;
        }
        // first is the block holding the front element. Blocks from there to the old end keep
        // their indices in the new map, and the wrapped blocks before first follow them so the
        // ring order is unbroken and the offset at +12 stays valid.
        uint first = *(uint*)((nint)a + 12) / 4;
        int* map = (int*)*(int*)((nint)a + 4);
        int* grown = (int*)AllocateDequeMap(null, mapSize + _Count);
        int* next = grown + first;
        for (uint i = first; i < mapSize; i++)
        {
            *next++ = map[i];
        }
        // When the wrapped part fits into the added entries, it goes right after the tail, the
        // rest of the added entries are zeroed, and the low indices are zeroed. For example, map
        // 8, first 2 and growth 8: blocks 2..7 stay, blocks 0..1 go to 8..9, entries 10..15 become
        // 0, and 0..1 become 0.
        if (first <= _Count)
        {
            for (uint i = 0; i < first; i++)
            {
                *next++ = map[i];
            }
            for (uint i = first; i < _Count; i++)
            {
                *next++ = 0;
            }
            for (uint i = 0; i < first; i++)
            {
                grown[i] = 0;
            }
        }
        else
        {
            // Otherwise only the first _Count wrapped blocks fit after the tail. The remaining
            // ones move down to the start of the new map, and the zeroed entries follow them up to
            // index first.
            for (uint i = 0; i < _Count; i++)
            {
                *next++ = map[i];
            }
            next = grown;
            for (uint i = _Count; i < first; i++)
            {
                *next++ = map[i];
            }
            for (uint i = 0; i < _Count; i++)
            {
                *next++ = 0;
            }
        }
        // The old map is freed only after its block pointers are copied.
        if (map != null)
        {
            DeallocateDequeMap(null, (ascii_export_helper.CustomDataFields**)map, mapSize);
        }
        *(int*)((nint)a + 4) = (int)grown;
        *(uint*)((nint)a + 8) = mapSize + _Count;
    }

    /// <summary>deque's destructor: empties it, frees the blocks, the map and the container proxy.</summary>
    internal static unsafe void DestroyCustomFieldDeque(std.hj* a)
    {
        // Every element is popped first, then every nonnull block in the map is freed, then the
        // map itself.
        while (!IsDequeEmpty(a))
        {
            DequePopBack(a);
        }
        int* map = (int*)*(int*)((nint)a + 4);
        for (uint block = *(uint*)((nint)a + 8); block > 0;)
        {
            if (map[--block] != 0)
            {
                DeallocateDequeBlock(null, (ascii_export_helper.CustomDataFields*)map[block], 4);
            }
        }
        if (map != null)
        {
            DeallocateDequeMap(null, (ascii_export_helper.CustomDataFields**)map, *(uint*)((nint)a + 8));
        }
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        // The container proxy at +0 is freed only when present, and the field is cleared.
        if (*(int*)a != 0)
        {
            DeallocateContainerProxy(null, (std._Container_proxy*)*(int*)a, 1);
            *(int*)a = 0;
        }
    }

    // red-black trees (map<int, …>); the nil flag follows the colour byte
    private static unsafe bool IsNil(int node, int color)
    {
        // color is the offset of the colour byte within a node, which depends on the node's value
        // size; the nil flag is the byte after it.
        return *(byte*)(node + color + 1) != 0;
    }

    /// <summary>
    /// Follows left links (+0) until the next one is nil, giving the smallest node of the subtree;
    /// TreeMax does the same with right links (+8).
    /// </summary>
    private static int TreeMin(int node, int color)
    {
        while (!IsNil(At(node), color))
        {
            node = At(node);
        }
        return node;
    }

    private static int TreeMax(int node, int color)
    {
        while (!IsNil(At(node + 8), color))
        {
            node = At(node + 8);
        }
        return node;
    }

    /// <summary>Unlinks a node and rebalances the tree; the caller destroys and frees the node.</summary>
    private static unsafe void TreeErase(int tree, int erased, int color)
    {
        // In the head node, the parent link (+4) is the root, the left link is the smallest node
        // and the right link is the largest.
        int head = At(tree + 4);
        int node = erased, fix, fixParent;
        // With at most one child, the erased node itself is unlinked and fix is that child,
        // possibly nil. With two children, its successor, the leftmost node of its right subtree,
        // takes its place, and fix is the successor's right child.
        if (IsNil(At(erased), color))
        {
            fix = At(erased + 8);
        }
        else if (IsNil(At(erased + 8), color))
        {
            fix = At(erased);
        }
        else
        {
            node = TreeMin(At(erased + 8), color);
            fix = At(node + 8);
        }
        if (node == erased)
        {
            // fix takes the erased node's place under its parent, and the root or the head's
            // extreme links are updated when they pointed at the erased node.
            fixParent = At(erased + 4);
            if (!IsNil(fix, color))
            {
                At(fix + 4) = fixParent;
            }
            if (At(head + 4) == erased)
            {
                At(head + 4) = fix;
            }
            else if (At(fixParent) == erased)
            {
                At(fixParent) = fix;
            }
            else
            {
                At(fixParent + 8) = fix;
            }
            if (At(head) == erased)
            {
                // A new smallest node is the parent when fix is nil, otherwise the leftmost node
                // under fix; the largest is found the mirror way.
                At(head) = IsNil(fix, color) ? fixParent : TreeMin(fix, color);
            }
            if (At(head + 8) == erased)
            {
                At(head + 8) = IsNil(fix, color) ? fixParent : TreeMax(fix, color);
            }
        }
        else
        {
            // The successor adopts the erased node's left subtree. When it was not the erased
            // node's direct right child, it first hands fix to its own parent and takes over the
            // erased node's right subtree.
            At(At(erased) + 4) = node;
            At(node) = At(erased);
            if (node == At(erased + 8))
            {
                fixParent = node;
            }
            else
            {
                fixParent = At(node + 4);
                if (!IsNil(fix, color))
                {
                    At(fix + 4) = fixParent;
                }
                At(fixParent) = fix;
                At(node + 8) = At(erased + 8);
                At(At(erased + 8) + 4) = node;
            }
            // The erased node's parent, or the root link, is pointed at the successor.
            if (At(head + 4) == erased)
            {
                At(head + 4) = node;
            }
            else if (At(At(erased + 4)) == erased)
            {
                At(At(erased + 4)) = node;
            }
            else
            {
                At(At(erased + 4) + 8) = node;
            }
            At(node + 4) = At(erased + 4);
            // Colours are swapped so the successor keeps the erased node's colour at that
            // position; the colour now on the erased node tells whether a black node left the
            // tree.
            byte swap = *(byte*)(node + color);
            *(byte*)(node + color) = *(byte*)(erased + color);
            *(byte*)(erased + color) = swap;
        }
        // Removing a red node keeps every path's black count. Removing a black one leaves fix one
        // black short, which the loop restores.
        if (*(byte*)(erased + color) == Black)
        {
            for (; fix != At(head + 4) && *(byte*)(fix + color) == Black; fixParent = At(fix + 4))
            {
                // near is the side fix is on (0 = left, 8 = right) and far is the other, so one
                // loop body handles both mirror cases.
                int near = fix == At(fixParent) ? 0 : 8, far = 8 - near;
                node = At(fixParent + far);
                // A red sibling is recoloured and rotated toward fix so the sibling becomes black.
                if (*(byte*)(node + color) == Red)
                {
                    *(byte*)(node + color) = Black;
                    *(byte*)(fixParent + color) = Red;
                    TreeRotate(head, fixParent, far);
                    node = At(fixParent + far);
                }
                // A nil sibling, or one with two black children (after colouring the sibling red),
                // moves the deficit up to the parent.
                if (IsNil(node, color))
                {
                    fix = fixParent;
                }
                else if (*(byte*)(At(node) + color) == Black && *(byte*)(At(node + 8) + color) == Black)
                {
                    *(byte*)(node + color) = Red;
                    fix = fixParent;
                }
                else
                {
                    // With a black far child, the near child is rotated up first so the far child
                    // is red. A rotation around the parent with recolouring then ends the deficit,
                    // hence the break.
                    if (*(byte*)(At(node + far) + color) == Black)
                    {
                        *(byte*)(At(node + near) + color) = Black;
                        *(byte*)(node + color) = Red;
                        TreeRotate(head, node, near);
                        node = At(fixParent + far);
                    }
                    *(byte*)(node + color) = *(byte*)(fixParent + color);
                    *(byte*)(fixParent + color) = Black;
                    *(byte*)(At(node + far) + color) = Black;
                    TreeRotate(head, fixParent, far);
                    break;
                }
            }
            *(byte*)(fix + color) = Black;
        }
        // The node count at tree +8 drops by one; the unlinked node is left for the caller.
        At(tree + 8)--;
    }

    /// <summary>map&lt;int, SymbolInfo&gt;'s _Lbound (node: pair at +12).</summary>
    internal static unsafe std.jz._Node* SymbolInfoMapLowerBound(std.hg* a, int* _Keyval)
    {
        // Keys are ints at the start of the pair, node +12, and are compared with IntKeyLess.
        return (std.jz._Node*)TreeLowerBound(a, _Keyval, 12, IntKeyLess);
    }

    /// <summary>A map&lt;int, SymbolInfo&gt; node's pair (at +12) is destroyed.</summary>
    private static readonly unsafe Action<int> DestroySymbolPair = node => DestroySymbolNode((std.gd*)(node + 12));

    /// <summary>map&lt;int, SymbolInfo&gt;'s destructor.</summary>
    internal static unsafe void DestroySymbolInfoMap(std.hg* a)
    {
        int head = *(int*)((nint)a + 4);
        if (head != 0)
        {
            // Every node under the root (head +4) has its pair destroyed before the head is freed.
            // The head and count are then zeroed, so a later call does nothing.
            TreeEraseSubtree(head, At(head + 4), DestroySymbolPair);
            delete(head);
        }
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
    }

    /// <summary>map&lt;int, shared_ptr&lt;LoadRequestInfo&gt;&gt;'s destructor.</summary>
    internal static unsafe void DestroyLoadRequestMap(std.ho* a)
    {
        int head = *(int*)((nint)a + 4);
        if (head != 0)
        {
            // Works like DestroySymbolInfoMap, with the subtree erased through
            // EraseLoadRequestSubtree.
            EraseLoadRequestSubtree(a, *GetLoadRequestTreeRoot(a));
            delete(head);
        }
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
    }
}
