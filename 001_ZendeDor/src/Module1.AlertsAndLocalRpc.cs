/*
 * Low-level helpers for a 32-bit native object layout, where every pointer is read and written as
 * a 4-byte int at a fixed offset. One group walks and builds a red-black tree map whose stored
 * pairs hold a _bstr_t key at offset 0 and a _variant_t value at offset 8. In that group, node
 * accessors return field addresses, iterators are a single node-pointer word, and insertion and
 * in-place pair construction go through BuyTreeNode, InsertTreeNode, esv and hpn. Other helpers
 * copy VARIANTs (VariantInit before VariantCopy, throwing through _com_issue_error on a negative
 * HRESULT), compare COM smart pointers with null, and store, swap or dispose shared pointers and
 * bound arguments. Critical sections are set up and torn down under a flag byte, alert generators
 * are released by destroying their Impl before the generator block, and LocalRPC helpers read
 * per-type fields, wait on embedded sync events and close handles.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
#nullable disable
#pragma warning disable CS0169

internal partial class Module1
{
    /// <summary>
    /// Zeroes the first 32-bit word of self and returns self, so the object starts out holding a
    /// null pointer word.
    /// </summary>
    internal static unsafe ATL.sg* eda(ATL.sg* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Returns the address of self's first word typed as an interface-pointer slot; edd below
    /// returns the contents of that same word instead.
    /// </summary>
    internal static unsafe IGlobalInterfaceTable** edc(ATL.sn* self)
    {
        return (IGlobalInterfaceTable**)self;
    }

    internal static unsafe ATL.so* edd(ATL.sn* self)
    {
        // Reads the first word of self as a 32-bit address and hands it back as an ATL.so pointer
        // without checking it for null.
        return (ATL.so*)*(int*)self;
    }

    internal static unsafe std.lb* edh(std.sa* self, std.lb* result)
    {
        // Returns result untouched; self is not read, so whatever the caller put in result is what
        // comes back.
        return result;
    }

    /// <summary>
    /// The node accessors share one layout with 4-byte links: left child at offset 0, parent at 4,
    /// right child at 8, the stored pair at 16, a colour byte at 40 and the is-nil byte at 41. Each
    /// returns the address of its field so callers can read or overwrite it in place.
    /// </summary>
    internal static unsafe sbyte* GetNodeIsNil(std.sl._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 41);
    }

    internal static unsafe std.sl._Node** GetNodeLeft(std.sl._Node* _Pnode)
    {
        return (std.sl._Node**)_Pnode;
    }

    internal static unsafe std.sl._Node** GetNodeParent(std.sl._Node* _Pnode)
    {
        return (std.sl._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.sl._Node** GetNodeRight(std.sl._Node* _Pnode)
    {
        return (std.sl._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe std.rf* GetNodeValue(std.sl._Node* _Pnode)
    {
        return (std.rf*)((nint)_Pnode + 16);
    }

    [SpecialName]
    internal static unsafe std.sh* ConstructAllocator(std.sh* self, std.sh* other)
    {
        return self;
    }

    internal static unsafe void DeallocateNode(std.sp* self, std.sl._Node* _Ptr, uint count)
    {
        // The count is not used; the block at _Ptr is released with a single delete, so one call
        // frees whatever AllocateNodes handed out in one piece.
        delete((void*)_Ptr);
    }

    internal static unsafe std.rf* GetIteratorValue(std.qr* self)
    {
        // An iterator is one 32-bit word holding its node pointer; adding 16 to that node address
        // skips the three links to reach the stored pair, the same offset GetNodeValue uses.
        return (std.rf*)(*(int*)self + 16);
    }

    /// <summary>
    /// Only the node pointer is kept; _Plist is accepted but never stored, so the whole iterator is
    /// the one word that GetIteratorValue and DecrementTreeIterator read.
    /// </summary>
    internal static unsafe std.sf* ConstructTreeConstIterator(std.sf* self, std.sl._Node* _Pnode, std.sm* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Same single-word layout as the const iterator, which is what lets DecrementTreeIterator
    /// below cast between the two.
    /// </summary>
    internal static unsafe std.sk* ConstructPairIterator(std.sk* self, std.sl._Node* _Pnode, std.sm* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe ATL.sn* eea(ATL.sn* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// The element count is the 32-bit value at offset 8 of the tree object; offset 4 holds the
    /// head node pointer that GetRightmostNode and GetRootNode follow.
    /// </summary>
    internal static unsafe uint GetTreeSize(std.sa* self)
    {
        return (uint)(*(int*)((nint)self + 8));
    }

    internal static unsafe std.sl._Node** GetRightmostNode(std.sa* self)
    {
        // Follows the head pointer at offset 4 and returns the address of the head's right-link
        // slot (offset 8 in the node layout), which this code uses as the rightmost-node slot.
        return (std.sl._Node**)(*(int*)((nint)self + 4) + 8);
    }

    internal static unsafe std.sl._Node** GetRootNode(std.sa* self)
    {
        // Same path as GetRightmostNode but returns the head's parent-link slot at offset 4 of the
        // head node, used here as the root slot.
        return (std.sl._Node**)(*(int*)((nint)self + 4) + 4);
    }

    /// <summary>
    /// The colour byte sits at offset 40, directly before the is-nil byte at 41 that GetNodeIsNil
    /// returns.
    /// </summary>
    internal static unsafe sbyte* GetNodeColor(std.sl._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 40);
    }

    internal static unsafe std.sl* ConstructTreeNodes(std.sl* self, std.lb* _Parg, std.sh* _Al)
    {
        std.lb value = *_Parg;
        return self;
    }

    internal static unsafe std.sl._Node* AllocateNodes(std.sp* self, uint _Count)
    {
        // Allocation is delegated to egb with a second argument of 0; DeallocateNode later
        // releases the block with delete.
        return egb(_Count, 0);
    }

    internal static unsafe std.ss* ConstructTreeValue(std.ss* self, std.lb _Parg)
    {
        return self;
    }

    /// <summary>
    /// Copies the object-pointer word from r into self, then builds the weak count at offset 4 of
    /// self from r's shared count at offset 4, so both words of self are derived from r.
    /// </summary>
    internal static unsafe boost.rl* ConstructWeakPtr(boost.rl* self, boost.rk* r)
    {
        *(int*)self = *(int*)r;
        WeakCount_Construct((boost.detail.weak_count*)((nint)self + 4), (boost.detail.shared_count*)((nint)r + 4));
        return self;
    }

    internal static unsafe std.rf* efl(std.rf* self, _bstr_t* _Val1, _variant_t* _Val2)
    {
        // Builds the key/value pair in place at self through eke from a separate key and value,
        // then returns self.
        eke((std.rm*)self, _Val1, _Val2);
        return self;
    }

    /// <summary>
    /// Builds the node with BuyTreeNode, then inserts it at _Where through InsertTreeNode. The iterator is written to
    /// result.
    /// </summary>
    internal static unsafe std.sk* InsertWithHint(std.sa* self, std.sk* result, std.qr _Where, std.rf* _Val)
    {
        InsertTreeNode(self, result, _Where, BuyTreeNode((std.sm*)self, _Val));
        return result;
    }

    internal static unsafe _bstr_t* GetKeyOfValue(std.rf* _Val)
    {
        // The key _bstr_t sits at offset 0 of the pair, so the pair pointer itself is the key
        // pointer; the _variant_t value follows at offset 8.
        return (_bstr_t*)_Val;
    }

    internal static unsafe _variant_t* efw(_variant_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.rf* efx(std.rf* _Val)
    {
        return _Val;
    }

    internal static unsafe std.sp* ConstructNodeAllocator(std.sp* self, std.sh* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe boost._bi.rj* egc(boost._bi.rj* self, boost._bi.rj* other)
    {
        // Copy-constructs by handing both objects to AssignBstrVariantMap reinterpreted as std.sa
        // trees.
        AssignBstrVariantMap((std.sa*)self, (std.sa*)other);
        return self;
    }

    [SpecialName]
    internal static unsafe boost._bi.rz* ege(boost._bi.rz* self, boost._bi.rz* other)
    {
        // Same order as in ConstructVariant: initialise the destination, then copy. A negative HRESULT throws
        // instead of returning a half-built value.
        VariantInit((tagVARIANT*)self);
        int hr = VariantCopy((tagVARIANT*)self, (tagVARIANT*)other);
        if (hr < 0)
        {
            _com_issue_error(hr);
        }

        return self;
    }

    internal static unsafe boost._bi.qs* egl(boost._bi.qs* self, ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl** t)
    {
        *(int*)self = *(int*)t;
        return self;
    }

    internal static unsafe boost._bi.qu* egr(boost._bi.qu* self, ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl** t)
    {
        *(int*)self = *(int*)t;
        return self;
    }

    internal static unsafe boost._bi.rj* egc(boost._bi.rj* self, ITS_MessageCenter.alerts_sender.CAlertObj* t)
    {
        // The alert object is reinterpreted as a tree and assigned exactly like the copy overload
        // above.
        AssignBstrVariantMap((std.sa*)self, (std.sa*)t);
        return self;
    }

    internal static unsafe boost._bi.qv* egw(boost._bi.qv* self, uint* t)
    {
        *(int*)self = *(int*)t;
        return self;
    }

    internal static unsafe boost._bi.qw* ehd(boost._bi.qw* self, uint** t)
    {
        *(int*)self = *(int*)t;
        return self;
    }

    internal static unsafe void SharedPtrSwap(boost.rk* self, boost.rk* other)
    {
        boost.detail.sp_counted_base* count;
        // Swaps both words of the two shared pointers: first the object pointer at offset 0, then
        // the count pointer at offset 4. No counting functions are called, so the reference counts
        // are unchanged and ownership only trades places.
        ITS_MessageCenter.alerts_sender.CAlertGenerator* pointer = (ITS_MessageCenter.alerts_sender.CAlertGenerator*)*(int*)self;
        *(int*)self = *(int*)other;
        *(int*)other = (int)pointer;

        count = (boost.detail.sp_counted_base*)*(int*)((nint)other + 4);
        *(int*)((nint)other + 4) = *(int*)((nint)self + 4);
        *(int*)((nint)self + 4) = (int)count;
    }

    internal static unsafe boost._bi.qx* ehm(boost._bi.qx* self, int* t)
    {
        *(int*)self = *t;
        return self;
    }

    internal static unsafe boost._bi.rz* ege(boost._bi.rz* self, _variant_t* t)
    {
        // Initialised before copying for the same reason as in ConstructVariant. A negative HRESULT throws.
        VariantInit((tagVARIANT*)self);
        int hr = VariantCopy((tagVARIANT*)self, (tagVARIANT*)t);
        if (hr < 0)
        {
            _com_issue_error(hr);
        }

        return self;
    }

    internal static unsafe LocalRPC.te* eho(boost.td* self)
    {
        // Reads the first word of the boost holder as the LocalRPC.te pointer it wraps; elo below
        // does the same.
        return (LocalRPC.te*)*(int*)self;
    }

    internal static unsafe int ehp(LocalRPC.te* self)
    {
        // Returns the 32-bit field at offset 8 of the LocalRPC.te object.
        return *(int*)((nint)self + 8);
    }

    internal static unsafe LocalRPC.mm* ehr(boost.ml* self)
    {
        return (LocalRPC.mm*)*(int*)self;
    }

    internal static unsafe uint eht(LocalRPC.tg* self, uint timeout, int flags)
    {
        // Returns 0 whatever timeout and flags are passed, and ehu reports false for the same
        // type.
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ehu(LocalRPC.tg* self)
    {
        return false;
    }

    internal static unsafe uint ehw(LocalRPC.th* self)
    {
        // The getters ehw, eib, eig and eil each read one 32-bit field at an offset fixed per
        // type, here 36.
        return (uint)*(int*)((nint)self + 36);
    }

    internal static unsafe uint ehy(LocalRPC.tk* self, uint timeout, int flags)
    {
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ehz(LocalRPC.tk* self)
    {
        return false;
    }

    internal static unsafe uint eib(LocalRPC.tl* self)
    {
        return (uint)*(int*)((nint)self + 24);
    }

    internal static unsafe uint eid(LocalRPC.tp* self, uint timeout, int flags)
    {
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eie(LocalRPC.tp* self)
    {
        return false;
    }

    internal static unsafe uint eig(LocalRPC.tq* self)
    {
        return (uint)*(int*)((nint)self + 20);
    }

    internal static unsafe uint eii(LocalRPC.tu* self, uint timeout, int flags)
    {
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eij(LocalRPC.tu* self)
    {
        return false;
    }

    internal static unsafe uint eil(LocalRPC.tv* self)
    {
        return (uint)*(int*)((nint)self + 52);
    }

    [SpecialName]
    internal static unsafe boost._bi.rq* ehi(boost._bi.rq* self, boost._bi.rq* other)
    {
        // Copy-constructs by passing both objects to eip as boost._bi.rs; ein does the same for
        // rr, while ehl uses eio.
        eip((boost._bi.rs*)self, (boost._bi.rs*)other);
        return self;
    }

    [SpecialName]
    internal static unsafe boost._bi.rw* ehl(boost._bi.rw* self, boost._bi.rw* other)
    {
        eio((boost._bi.rx*)self, (boost._bi.rx*)other);
        return self;
    }

    [SpecialName]
    internal static unsafe boost._bi.rr* ein(boost._bi.rr* self, boost._bi.rr* other)
    {
        eip((boost._bi.rs*)self, (boost._bi.rs*)other);
        return self;
    }

    internal static unsafe std.qr* ConstructTreeIterator(std.qr* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.qr* DecrementTreeIterator(std.qr* self)
    {
        // Both iterator types are a single node-pointer word, so the move is delegated to the
        // std.sf overload through a cast, and self is returned after it has moved.
        DecrementTreeIterator((std.sf*)self);
        return self;
    }

    internal static unsafe void eiz(LocalRPC.th.ti* self)
    {
    }

    internal static unsafe void eja(LocalRPC.tl.tn* self)
    {
    }

    internal static unsafe void ejb(LocalRPC.tq.tr* self)
    {
    }

    internal static unsafe void ejc(LocalRPC.tv.tw* self)
    {
    }

    internal static unsafe uint GetTreeMaxSize(std.sa* self)
    {
        // Returns a fixed upper bound on the element count; GetAllocatorMaxSize returns the same
        // constant.
        return 178956970u;
    }

    internal static unsafe std.sf* ConstructTreeConstIterator(std.sf* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe std.sk* DecrementTreeIterator(std.sk* self)
    {
        DecrementTreeIterator((std.sf*)self);
        return self;
    }

    internal static unsafe uint GetAllocatorMaxSize(std.sh* self)
    {
        return 178956970u;
    }

    internal static unsafe _bstr_t* ekc(_bstr_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe _variant_t* ekd(_variant_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.rf* ekl(std.rf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.rf* ekn(std.rf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructPairAt(std.sh* _Alval, std.rf* _Pdest, std.rf* _Src)
    {
        // target keeps the original destination so the finally block can still name it if esv
        // throws.
        std.rf* target = _Pdest;
        bool constructed = false;
        try
        {
            // A null destination counts as done: nothing is built and nothing is released.
            if (_Pdest == null)
            {
                constructed = true;
                return;
            }

            // The key comes from offset 0 of _Src and the value from offset 8, matching the pair
            // layout that GetKeyOfValue reads.
            esv((std.rm*)_Pdest, (_bstr_t*)_Src, (_variant_t*)((nint)_Src + 8));
            constructed = true;
        }
        finally
        {
            // constructed stays false only when esv throws; then delete(target, _Pdest) runs
            // before the exception continues. On success the memory stays with the caller.
            if (!constructed)
            {
                delete((void*)target, (void*)_Pdest);
            }
        }
    }

    internal static unsafe void ekq(ITS_MessageCenter.alerts_sender.CAlertGenerator** _Left, ITS_MessageCenter.alerts_sender.CAlertGenerator** _Right)
    {
        // Swaps two generator pointers as raw 32-bit words; nothing is destroyed or released.
        var temp = *(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = temp;
    }

    internal static unsafe std.sk* ekw(std.sk* _Arg)
    {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ComPtrNotEqualsNull(IAlertFactoryPtr* self, int @null)
    {
        // The right-hand operand must be a literal null. Any non-zero value throws E_POINTER
        // through _com_issue_error before the comparison. Otherwise the result is true when the
        // held pointer word is non-zero; a holder containing 0 compared with 0 gives false.
        if (@null != 0)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return *(int*)self != 0;
    }

    internal static unsafe IDispatch* GetDispatchChecked(IDispatchPtr* self)
    {
        // Unlike the comparisons, a null held pointer throws E_POINTER here rather than being
        // returned. A non-null pointer is returned as is, with no reference-count call.
        var value = (IDispatch*)*(int*)self;
        if (value == null)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ComPtrNotEqualsNull(IDispatchPtr* self, int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return *(int*)self != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ComPtrNotEqualsNull(IAlertObjectPtr* self, int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return *(int*)self != 0;
    }

    internal static unsafe LocalRPC.te* elo(boost.td* self)
    {
        return (LocalRPC.te*)*(int*)self;
    }

    internal static unsafe LocalRPC.mm* elq(boost.ml* self)
    {
        return (LocalRPC.mm*)*(int*)self;
    }

    internal static unsafe LocalRPC.tg* els(boost.tf* self)
    {
        return (LocalRPC.tg*)*(int*)self;
    }

    internal static unsafe LocalRPC.tk* elv(boost.tj* self)
    {
        return (LocalRPC.tk*)*(int*)self;
    }

    internal static unsafe LocalRPC.tp* ely(boost.to* self)
    {
        return (LocalRPC.tp*)*(int*)self;
    }

    internal static unsafe LocalRPC.tu* emb(boost.tt* self)
    {
        return (LocalRPC.tu*)*(int*)self;
    }

    internal static unsafe uint eme(LocalRPC.ud* self, uint _timeout, int _flags)
    {
        // Waits on the CSyncTaskEvent embedded at offset 28 and returns its result unchanged; emj,
        // emo and emt differ only in the offset (24, 32 and 20).
        return SyncTaskEventWait((LocalRPC.details.CSyncTaskEvent*)((nint)self + 28), _timeout, _flags);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool emf(LocalRPC.ud* self)
    {
        // Returns true for every ud object, the opposite of ehu and its siblings above; the wait
        // itself happens in eme.
        return true;
    }

    internal static unsafe uint emh(LocalRPC.ue* self)
    {
        // Like the other per-type getters, reads one 32-bit field at a fixed offset, here 24; emm,
        // emr and emw use 20, 28 and 16.
        return (uint)*(int*)((nint)self + 24);
    }

    internal static unsafe uint emj(LocalRPC.ug* self, uint _timeout, int _flags)
    {
        return SyncTaskEventWait((LocalRPC.details.CSyncTaskEvent*)((nint)self + 24), _timeout, _flags);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool emk(LocalRPC.ug* self)
    {
        return true;
    }

    internal static unsafe uint emm(LocalRPC.uh* self)
    {
        return (uint)*(int*)((nint)self + 20);
    }

    internal static unsafe uint emo(LocalRPC.uj* self, uint _timeout, int _flags)
    {
        return SyncTaskEventWait((LocalRPC.details.CSyncTaskEvent*)((nint)self + 32), _timeout, _flags);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool emp(LocalRPC.uj* self)
    {
        return true;
    }

    internal static unsafe uint emr(LocalRPC.uk* self)
    {
        return (uint)*(int*)((nint)self + 28);
    }

    internal static unsafe uint emt(LocalRPC.um* self, uint _timeout, int _flags)
    {
        return SyncTaskEventWait((LocalRPC.details.CSyncTaskEvent*)((nint)self + 20), _timeout, _flags);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool emu(LocalRPC.um* self)
    {
        return true;
    }

    internal static unsafe uint emw(LocalRPC.un* self)
    {
        return (uint)*(int*)((nint)self + 16);
    }

    internal static unsafe uint emy(ATL.up* self)
    {
        // Atomically increments the 32-bit counter at offset 4 and returns the incremented value,
        // so concurrent callers each receive a distinct count.
        return (uint)InterlockedIncrement((int*)((nint)self + 4));
    }

    internal static unsafe boost._mfi.pn* end(boost._mfi.pn* f, int unused)
    {
        // Returns f unchanged and ignores the int argument; ene, enf, eng, erm, esr, ess and est
        // behave the same way.
        return f;
    }

    internal static unsafe boost._mfi.pq* ene(boost._mfi.pq* f, int unused)
    {
        return f;
    }

    internal static unsafe boost._mfi.ps* enf(boost._mfi.ps* f, int unused)
    {
        return f;
    }

    internal static unsafe boost._mfi.qy* eng(boost._mfi.qy* f, int unused)
    {
        return f;
    }

    internal static unsafe void enj(LocalRPC.m.CFakeEvent* self)
    {
    }

    internal static unsafe void enz(usersink_helper.details.uq* self)
    {
        // Forwards to eok after reinterpreting self as a sink_helper.details.ur.
        eok((sink_helper.details.ur*)self);
    }

    /// <summary>
    /// Inverse of ComPtrNotEqualsNull: true when the held pointer is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ComPtrEqualsNull(IAlertFactoryPtr* self, int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return *(int*)self == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ComPtrEqualsNull(IDispatchPtr* self, int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return *(int*)self == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ComPtrEqualsNull(IAlertObjectPtr* self, int @null)
    {
        if (@null != 0)
        {
            _com_issue_error(HResults.E_POINTER);
        }
        return *(int*)self == 0;
    }

    internal static unsafe void epc(std.uz* self)
    {
        // A null pointer leaves nothing to release. Otherwise the shared pointer held at offset 4
        // of the pointee is destroyed first and the block is deleted after it; the word in self is
        // left holding the old address.
        var p = (boost._bi.rp*)*(int*)self;
        if (p != null)
        {
            var pd = (boost._bi.rq*)((nint)p + 4);
            SharedPtrDestroy((boost.bz*)pd);
            delete((void*)p);
        }
    }

    internal static unsafe void epd(std.uz* self, boost._bi.rp* _Ptr)
    {
        // When _Ptr is already the held pointer nothing is destroyed, so resetting to the same
        // object never frees it. Otherwise the old object, if any, goes through epq with flag 1,
        // which destroys and frees it, and the new pointer is stored afterwards in both cases.
        var oldptr = (boost._bi.rp*)*(int*)self;
        if (_Ptr != oldptr)
        {
            if (oldptr != null)
            {
                epq(oldptr, 1u);
            }
        }

        *(int*)self = (int)_Ptr;
    }

    internal static unsafe void epe(LocalRPC.ue.uf* self)
    {
        // Passes the handle value held in the first word to CloseLocalRpcHandle; epf and epg do
        // the same for their types.
        CloseLocalRpcHandle(*(int*)self);
    }

    internal static unsafe void epf(LocalRPC.uh.ui* self)
    {
        CloseLocalRpcHandle(*(int*)self);
    }

    internal static unsafe void epg(LocalRPC.uk.ul* self)
    {
        CloseLocalRpcHandle(*(int*)self);
    }

    internal static unsafe void* epq(boost._bi.rp* self, uint flags)
    {
        // Destroys the shared pointer at offset 4, then frees self only when bit 0 of flags is
        // set. self is returned either way, so flags 0 destroys the member and keeps the block;
        // flags 1, as epd passes, also frees it.
        var pd = (boost._bi.rq*)((nint)self + 4);
        SharedPtrDestroy((boost.bz*)pd);
        if ((flags & 1u) != 0)
        {
            delete((void*)self);
        }
        return self;
    }

    internal static unsafe boost._bi.rp* epu(std.uz* self)
    {
        // epu and epv both return the held pointer without changing ownership or clearing the
        // word.
        return (boost._bi.rp*)*(int*)self;
    }

    internal static unsafe boost._bi.rp* epv(std.uz* self)
    {
        return (boost._bi.rp*)*(int*)self;
    }

    internal static unsafe boost.detail.sp_any_pointer* epy(boost.detail.sp_any_pointer* self, boost.rk* other)
    {
        return self;
    }

    internal static unsafe boost.detail.sp_any_pointer* epz(boost.detail.sp_any_pointer* self, ITS_MessageCenter.alerts_sender.CAlertGenerator* other)
    {
        return self;
    }

    internal static unsafe IUnknownPtr* eqb(IUnknownPtr* self, ATL.up* p)
    {
        *(int*)self = 0;
        int hr = ery(self, p);
        if (hr < 0 && hr != -2147467262)
        {
            _com_issue_error(hr);
        }

        return self;
    }

    /// <summary>
    /// Same as ConstructPairAt, but the element is built with hpn.
    /// </summary>
    internal static unsafe void eqd(std.sh* _Alval, std.rf* _Pdest, std.rf* _Src)
    {
        std.rf* target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest == null)
            {
                constructed = true;
                return;
            }

            // The pair is built with hpn from the key at offset 0 and the value at offset 8 of
            // _Src; the null check and cleanup on a throw match ConstructPairAt.
            hpn((std.rm*)_Pdest, (_bstr_t*)_Src, (_variant_t*)((nint)_Src + 8));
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
    /// Same as ConstructPairAt, built with esv.
    /// </summary>
    internal static unsafe void eqe(std.sh* allocator, std.rf* _Ptr, std.rf* _Val)
    {
        std.rf* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }

            // As in ConstructPairAt, a throw from esv leaves constructed false and the finally
            // block deletes through target.
            esv((std.rm*)_Ptr, (_bstr_t*)_Val, (_variant_t*)((nint)_Val + 8));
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

    internal static unsafe ITS_MessageCenter.alerts_sender.CAlertGenerator** eqf(ITS_MessageCenter.alerts_sender.CAlertGenerator** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.sk* eqg(std.sk* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl** eqi(boost._bi.list0* list, boost._bi.qu* v)
    {
        // The list argument is unused; the bound value's own address is returned as the argument
        // pointer. The same holds for eqj, eql, eqo, eqp, eqq, esf and etb.
        return (ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl**)v;
    }

    internal static unsafe ITS_MessageCenter.alerts_sender.CAlertObj* eqj(boost._bi.list0* list, boost._bi.rj* v)
    {
        return (ITS_MessageCenter.alerts_sender.CAlertObj*)v;
    }

    internal static unsafe uint* eql(boost._bi.list0* list, boost._bi.qv* v)
    {
        return (uint*)v;
    }

    internal static unsafe boost.bz* eqo(boost._bi.list0* list, boost._bi.ru* v)
    {
        return (boost.bz*)v;
    }

    internal static unsafe int* eqp(boost._bi.list0* list, boost._bi.qx* v)
    {
        return (int*)v;
    }

    internal static unsafe _variant_t* eqq(boost._bi.list0* list, boost._bi.rz* v)
    {
        return (_variant_t*)v;
    }

    /// <summary>
    /// Same initialisation as CComSafeDeleteCriticalSection's CriticalSection_Init, but the critical section sits at offset 4 inside this object, so
    /// its flag byte is at offset 28 of the object.
    /// </summary>
    internal static unsafe int equ(ATL.lg* self)
    {
        int hr2;
        uint err2;
        // The critical section lives at offset 4 of the object, so its flag byte at offset 24 of
        // the section is offset 28 of the object, the byte that etx checks.
        var _Real1 = (ATL.CComSafeDeleteCriticalSection*)((nint)self + 4);
        int hr = 0;
        if (InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)_Real1, 0u) == 0)
        {
            err2 = GetLastError();
            // A non-positive error code is used as is. A positive one keeps its low 16 bits ORed
            // into -2147024896; error 5 becomes -2147024891, which is negative, so the function
            // returns before the flag is set.
            if ((int)err2 <= 0)
            {
                hr2 = (int)err2;
            }
            else
            {
                hr2 = (int)err2 & 65535 | -2147024896;
            }
            hr = hr2;
            if (hr2 < 0)
            {
                return hr;
            }
        }

        *(sbyte*)((nint)_Real1 + 24) = 1;
        // hr is 0 here unless GetLastError gave a non-positive value, and the flag marks the
        // section as initialised for etx.
        return hr;
    }

    internal static unsafe void eqx(std.sh* allocator, std.rf* _Ptr, std.rf* _Val)
    {
        std.rf* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }

            // Same null handling and cleanup as eqe, with the pair built by hpn instead of esv.
            hpn((std.rm*)_Ptr, (_bstr_t*)_Val, (_variant_t*)((nint)_Val + 8));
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

    internal static unsafe ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl** era(boost._bi.qu* self)
    {
        // Each of these casts returns the bound value's own address as the stored argument, with
        // no copy and no null check.
        return (ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl**)self;
    }

    internal static unsafe ITS_MessageCenter.alerts_sender.CAlertObj* erb(boost._bi.rj* self)
    {
        return (ITS_MessageCenter.alerts_sender.CAlertObj*)self;
    }

    internal static unsafe uint* erc(boost._bi.qv* self)
    {
        return (uint*)self;
    }

    internal static unsafe boost.bz* ere(boost._bi.ru* self)
    {
        return (boost.bz*)self;
    }

    internal static unsafe int* erf(boost._bi.qx* self)
    {
        return (int*)self;
    }

    internal static unsafe _variant_t* erg(boost._bi.rz* self)
    {
        return (_variant_t*)self;
    }

    internal static unsafe void erj(boost.detail.va* self)
    {
        ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl* impl;
        // The generator pointer is held at offset 12 of self. Disposal goes from the inside out:
        // the Impl named by the generator's first word is passed to DestroyAlertGeneratorImpl and
        // deleted, then the generator block is deleted. A null pointer at either level skips its
        // step.
        var generator = (ITS_MessageCenter.alerts_sender.CAlertGenerator*)*(int*)((nint)self + 12);
        if (generator != null)
        {
            impl = (ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl*)*(int*)generator;
            if (impl != null)
            {
                DestroyAlertGeneratorImpl(impl);
                delete((void*)impl);
            }
            delete((void*)generator);
        }
    }

    internal static unsafe void* erk(boost.detail.va* self, type_info* type)
    {
        // Returns null for every type asked for.
        return null;
    }

    /// <summary>
    /// Stores both argument pointers as 32-bit words at offsets 0 and 4 without copying what they
    /// point to; erv does the same, and erw stores one.
    /// </summary>
    internal static unsafe boost._bi.vb* erl(boost._bi.vb* self, int* a1, tagVARIANT* a2)
    {
        *(int*)self = (int)a1;
        *(int*)((nint)self + 4) = (int)a2;
        return self;
    }

    internal static unsafe boost._mfi.qt* erm(boost._mfi.qt* f, int unused)
    {
        return f;
    }

    /// <summary>
    /// Stores _Ptr without releasing any pointer self held before; epd is the variant that releases
    /// the old one.
    /// </summary>
    internal static unsafe std.uz* eru(std.uz* self, boost._bi.rp* _Ptr)
    {
        *(int*)self = (int)_Ptr;
        return self;
    }

    internal static unsafe boost._bi.ve* erv(boost._bi.ve* self, int* a1, tagVARIANT* a2)
    {
        *(int*)self = (int)a1;
        *(int*)((nint)self + 4) = (int)a2;
        return self;
    }

    internal static unsafe boost._bi.vf* erw(boost._bi.vf* self, int* a1)
    {
        *(int*)self = (int)a1;
        return self;
    }

    internal static unsafe void CheckedDeleteAlertGenerator(ITS_MessageCenter.alerts_sender.CAlertGenerator* x)
    {
        // A null generator is a no-op; otherwise the order matches erj: the Impl is destroyed and
        // freed, then the generator itself.
        if (x != null)
        {
            var impl = (ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl*)*(int*)x;
            if (impl != null)
            {
                DestroyAlertGeneratorImpl(impl);
                delete((void*)impl);
            }
            delete((void*)x);
        }
    }

    internal static unsafe std.rf* erz(std.rf* self, std.rf* _Right)
    {
        // Builds the pair at self through esv from the key at offset 0 and the value at offset 8
        // of _Right; hpo does the same with hpn.
        esv((std.rm*)self, (_bstr_t*)_Right, (_variant_t*)((nint)_Right + 8));
        return self;
    }

    internal static unsafe ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl** esf(boost._bi.list0* list, boost._bi.qs* v)
    {
        return (ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl**)v;
    }

    internal static unsafe std.rf* hpo(std.rf* self, std.rf* _Right)
    {
        hpn((std.rm*)self, (_bstr_t*)_Right, (_variant_t*)((nint)_Right + 8));
        return self;
    }

    internal static unsafe void* AlertGeneratorScalarDeletingDestructor(ITS_MessageCenter.alerts_sender.CAlertGenerator* self, uint flags)
    {
        // The Impl is destroyed and freed before the generator itself, since it is reached through
        // the generator's first word.
        var p = (ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl*)*(int*)self;
        if (p != null)
        {
            DestroyAlertGeneratorImpl(p);
            delete((void*)p);
        }

        // Only bit 0 of flags frees the generator block; with flags 0 the Impl is still released
        // and self remains allocated.
        if ((flags & 1u) != 0)
        {
            delete((void*)self);
        }
        return self;
    }

    internal static unsafe ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl** esk(boost._bi.qs* self)
    {
        return (ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl**)self;
    }

    internal static unsafe boost.qk* eso(boost.qk* self)
    {
        return self;
    }

    internal static unsafe boost.ql* esp(boost.ql* self)
    {
        return self;
    }

    internal static unsafe boost._mfi.qm* esr(boost._mfi.qm* f, int unused)
    {
        return f;
    }

    internal static unsafe boost._mfi.ph* ess(boost._mfi.ph* f, int unused)
    {
        return f;
    }

    internal static unsafe boost._mfi.pu* est(boost._mfi.pu* f, int unused)
    {
        return f;
    }

    internal static unsafe ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl* esw(ITS_MessageCenter.alerts_sender.CAlertGenerator.Impl* p)
    {
        return p;
    }

    internal static unsafe ZendeDor.PLDataLoader.Native.CRequestHandlerImpl* esx(boost.bz* p)
    {
        // Reads the first word of the boost.bz holder as a CRequestHandlerImpl pointer; etf does
        // the same.
        return (ZendeDor.PLDataLoader.Native.CRequestHandlerImpl*)*(int*)p;
    }

    internal static unsafe boost.bz* esy(boost._bi.vb* self, boost._bi.ru* v)
    {
        return (boost.bz*)v;
    }

    internal static unsafe _bstr_t* eta(_bstr_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint** etb(boost._bi.list0* list, boost._bi.qw* v)
    {
        return (uint**)v;
    }

    internal static unsafe _bstr_t* etd(_bstr_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint** ete(boost._bi.qw* self)
    {
        return (uint**)self;
    }

    internal static unsafe ZendeDor.PLDataLoader.Native.CRequestHandlerImpl* etf(boost.bz* self)
    {
        return (ZendeDor.PLDataLoader.Native.CRequestHandlerImpl*)*(int*)self;
    }

    internal static unsafe _bstr_t* etg(_bstr_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe _variant_t* eth(_variant_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe _variant_t* ConstructVariant(_variant_t* self, tagVARIANT* varSrc)
    {
        // VariantInit marks the destination empty first, because VariantCopy clears its
        // destination before copying and would otherwise act on uninitialised memory. A negative
        // HRESULT from the copy is raised through _com_issue_error.
        VariantInit((tagVARIANT*)self);
        int hr = VariantCopy((tagVARIANT*)self, varSrc);
        if (hr < 0)
        {
            _com_issue_error(hr);
        }

        return self;
    }

    /// <summary>
    /// Zeroes the first 32-bit word of self before returning it.
    /// </summary>
    internal static unsafe ATL.CComObjectRootBase* etm(ATL.CComObjectRootBase* self)
    {
        *(int*)self = 0;
        return self;
    }

    internal static unsafe IUnknown* etn(IUnknown* self)
    {
        return self;
    }

    /// <summary>
    /// Initialises the critical section with a spin count of 0. The flag byte at offset 24 is set
    /// only on success. That keeps TermCriticalSection from deleting a section that was never initialised.
    /// </summary>
    internal static unsafe int CriticalSection_Init(ATL.CComSafeDeleteCriticalSection* self)
    {
        int hr2;
        uint err2;
        int hr = 0;

        if (InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)self, 0u) == 0)
        {
            err2 = GetLastError();
            // A non-positive error code is kept as is; a positive one becomes its low 16 bits ORed
            // into -2147024896, so error 8 gives -2147024888.
            if ((int)err2 <= 0)
                hr2 = (int)err2;
            else
                hr2 = (int)err2 & 65535 | -2147024896;

            hr = (hr2);
            // Only a negative result returns early; if GetLastError gives 0, hr stays 0 and the
            // flag is still set below.
            if (hr2 < 0)
            {
                return (hr);
            }
        }

        *(sbyte*)((nint)self + 24) = 1;
        return (hr);
    }

    internal static unsafe void etp(ATL.CComObjectRootBase* self)
    {
    }

    internal static unsafe int etq(ATL.CComObjectRootBase* self)
    {
        // etq and etr return 0 and touch nothing.
        return 0;
    }

    internal static unsafe int etr(ATL.CComObjectRootBase* self)
    {
        return 0;
    }

    internal static unsafe void ets(ATL.CComObjectRootBase* self)
    {
    }

    internal static unsafe void ett(ATL.CComObjectRootBase* self, void* value)
    {
    }

    internal static unsafe void etu(ATL.CComObjectRootBase* self)
    {
    }

    internal static unsafe void TermCriticalSection(ATL.CComSafeDeleteCriticalSection* self)
    {
        // The flag byte at offset 24 records that CriticalSection_Init succeeded. It is cleared
        // before DeleteCriticalSection, so a second call finds 0 and does nothing.
        if (*(byte*)((nint)self + 24) != 0)
        {
            *(sbyte*)((nint)self + 24) = 0;
            DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
        }
    }

    /// <summary>
    /// Same once-only delete as CComSafeDeleteCriticalSection's TermCriticalSection. The flag is read at offset 24, but the critical section itself
    /// starts at offset 0.
    /// </summary>
    internal static unsafe void TermCriticalSection(ATL.CComAutoDeleteCriticalSection* self)
    {
        var _Real1 = (ATL.CComAutoDeleteCriticalSection*)((nint)self + 24);
        if (*(byte*)_Real1 != 0)
        {
            *(sbyte*)_Real1 = 0;
            DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
        }
    }

    internal static unsafe void etx(ATL.lg* self)
    {
        ATL.CComAutoDeleteCriticalSection* _Real1;
        // The section starts at offset 4 and its flag at offset 28 of the object, the positions
        // equ fills; the flag is cleared before the delete, so repeated calls delete once.
        var m_critsec = (ATL.CComAutoDeleteCriticalSection*)((nint)self + 4);
        _Real1 = (ATL.CComAutoDeleteCriticalSection*)((nint)m_critsec + 24);
        if (*(byte*)_Real1 != 0)
        {
            *(sbyte*)_Real1 = 0;
            DeleteCriticalSection((_RTL_CRITICAL_SECTION*)m_critsec);
        }
    }

    internal static unsafe void eua(ATL.CComObjectRootBase* self)
    {
    }

    internal static unsafe LocalRPC.m.CFakeEvent* eub(LocalRPC.m.CFakeEvent* self)
    {
        return self;
    }

    internal static void euc(boost.detail.sp_any_pointer first, boost.detail.sp_any_pointer second, boost.detail.sp_any_pointer third)
    {
    }

    internal static unsafe void eue(void* _Ptr)
    {
        // Releases with free, the counterpart of euf's malloc.
        free(_Ptr);
    }

    internal static unsafe void* euf(uint _N)
    {
        // Allocates _N bytes with malloc and returns the pointer, which eue releases.
        return malloc(_N);
    }

    internal static unsafe boost._bi.list0* eug(boost._bi.list0* self)
    {
        return self;
    }
}
