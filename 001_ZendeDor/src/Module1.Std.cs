using System;
using ZendeDor.PLDataLoader.Native.details;

/// <summary>
/// The standard-library, comsupp, boost and COM pieces that the 001_ZendeDor code calls
/// and no file holds, at the 32-bit offsets the callers use. A std::_Tree node keeps its links at
/// 0 (left), 4 (parent) and 8 (right), its value after them, then a colour byte (0 red, 1 black)
/// and a nil byte; the tree keeps its head node at +4 and its size at +8, and every leaf link
/// points at the head.
/// </summary>
internal partial class Module1
{
    internal unsafe delegate bool TreeKeyLess(void* left, void* right);

    static readonly unsafe TreeKeyLess UIntKeyLess = (l, r) => *(uint*)l < *(uint*)r;
    static readonly unsafe TreeKeyLess IntKeyLess = (l, r) => *(int*)l < *(int*)r;
    static readonly unsafe TreeKeyLess BstrKeyLess = (l, r) => CompareBstr((_bstr_t*)l, (_bstr_t*)r) < 0;

    /// <summary>Iterator ++: the next node in key order, or the head after the last one.</summary>
    static unsafe void TreeNext(int* it, int nil)
    {
        int node = *it, next = *(int*)(node + 8);
        if (*(sbyte*)(node + nil) != 0)
        {
            return;
        }
        if (*(sbyte*)(next + nil) == 0)
        {
            while (*(sbyte*)(*(int*)next + nil) == 0)
            {
                next = *(int*)next;
            }
        }
        else
        {
            while (*(sbyte*)((next = *(int*)(node + 4)) + nil) == 0 && node == *(int*)(next + 8))
            {
                node = next;
            }
        }
        *it = next;
    }

    /// <summary>Iterator --: the previous node in key order; from the head, the last node.</summary>
    static unsafe void TreePrev(int* it, int nil)
    {
        int node = *it, prev;
        if (*(sbyte*)(node + nil) != 0)
        {
            prev = *(int*)(node + 8);
        }
        else if (*(sbyte*)((prev = *(int*)node) + nil) == 0)
        {
            while (*(sbyte*)(*(int*)(prev + 8) + nil) == 0)
            {
                prev = *(int*)(prev + 8);
            }
        }
        else
        {
            while (*(sbyte*)((prev = *(int*)(node + 4)) + nil) == 0 && node == *(int*)prev)
            {
                node = prev;
            }
        }
        *it = prev;
    }

    /// <summary>The first node whose key is not below key, or the head when there is none.</summary>
    static unsafe int TreeLowerBound(void* tree, void* key, int keyAt, TreeKeyLess less)
    {
        int head = *(int*)((byte*)tree + 4), where = head;
        for (int node = *(int*)(head + 4); node != head; )
        {
            if (less((void*)(node + keyAt), key))
            {
                node = *(int*)(node + 8);
            }
            else
            {
                where = node;
                node = *(int*)node;
            }
        }
        return where;
    }

    /// <summary>The node holding key, or the head when there is none.</summary>
    static unsafe int TreeFind(void* tree, void* key, int keyAt, TreeKeyLess less)
    {
        int head = *(int*)((byte*)tree + 4), where = TreeLowerBound(tree, key, keyAt, less);
        return where == head || less(key, (void*)(where + keyAt)) ? head : where;
    }

    /// <summary>A new node of the tree, linked to its head, red, its value still to be built.</summary>
    static unsafe int TreeBuyNode(void* tree, void* memory, int color)
    {
        int node = (int)memory, head = *(int*)((byte*)tree + 4);
        if (node == 0)
        {
            _com_issue_error(HResults.E_OUTOFMEMORY);
        }
        *(int*)node = head;
        *(int*)(node + 4) = head;
        *(int*)(node + 8) = head;
        *(byte*)(node + color) = 0;
        *(byte*)(node + color + 1) = 0;
        return node;
    }

    /// <summary>
    /// Links a node made by the tree's _Buynode unless its key is there already, and rebalances.
    /// result gets the linked node, or the node with the equal key while the new one goes to free.
    /// </summary>
    static unsafe bool TreeInsert(void* tree, int* result, int node, int keyAt, int color, TreeKeyLess less, Action<int> free)
    {
        int head = *(int*)((byte*)tree + 4), parent = head;
        bool left = true;
        for (int at = *(int*)(head + 4); at != head; at = *(int*)(at + (left ? 0 : 8)))
        {
            parent = at;
            left = less((void*)(node + keyAt), (void*)(at + keyAt));
        }
        int before = parent;
        if (left)
        {
            before = parent == *(int*)head ? head : parent;
            if (before != head)
            {
                TreePrev(&before, color + 1);
            }
        }
        if (before != head && !less((void*)(before + keyAt), (void*)(node + keyAt)))
        {
            free(node);
            *result = before;
            return false;
        }
        *(int*)(node + 4) = parent;
        if (parent == head)
        {
            *(int*)head = node;
            *(int*)(head + 4) = node;
            *(int*)(head + 8) = node;
        }
        else if (left)
        {
            *(int*)parent = node;
            if (parent == *(int*)head)
            {
                *(int*)head = node;
            }
        }
        else
        {
            *(int*)(parent + 8) = node;
            if (parent == *(int*)(head + 8))
            {
                *(int*)(head + 8) = node;
            }
        }
        for (int x = node; *(byte*)(*(int*)(x + 4) + color) == 0; )
        {
            int p = *(int*)(x + 4), g = *(int*)(p + 4);
            bool leftSide = p == *(int*)g;
            int uncle = *(int*)(g + (leftSide ? 8 : 0));
            if (*(byte*)(uncle + color) == 0)
            {
                *(byte*)(p + color) = 1;
                *(byte*)(uncle + color) = 1;
                *(byte*)(g + color) = 0;
                x = g;
                continue;
            }
            if (x == *(int*)(p + (leftSide ? 8 : 0)))
            {
                x = p;
                TreeRotate(head, x, leftSide ? 8 : 0);
            }
            p = *(int*)(x + 4);
            g = *(int*)(p + 4);
            *(byte*)(p + color) = 1;
            *(byte*)(g + color) = 0;
            TreeRotate(head, g, leftSide ? 0 : 8);
        }
        *(byte*)(*(int*)(head + 4) + color) = 1;
        *(int*)((byte*)tree + 8) += 1;
        *result = node;
        return true;
    }

    /// <summary>Lifts x's child at offset side (8: a left rotation, 0: a right one) into x's place.</summary>
    static unsafe void TreeRotate(int head, int x, int side)
    {
        int other = 8 - side, y = *(int*)(x + side), inner = *(int*)(y + other), parent = *(int*)(x + 4);
        *(int*)(x + side) = inner;
        if (inner != head)
        {
            *(int*)(inner + 4) = x;
        }
        *(int*)(y + 4) = parent;
        if (x == *(int*)(head + 4))
        {
            *(int*)(head + 4) = y;
        }
        else if (x == *(int*)parent)
        {
            *(int*)parent = y;
        }
        else
        {
            *(int*)(parent + 8) = y;
        }
        *(int*)(y + other) = x;
        *(int*)(x + 4) = y;
    }

    /// <summary>Frees every node (destroy, if given, ends each value first) and empties the tree.</summary>
    static unsafe void TreeEraseAll(void* tree, Action<int> destroy)
    {
        int head = *(int*)((byte*)tree + 4);
        TreeEraseSubtree(head, *(int*)(head + 4), destroy);
        *(int*)head = head;
        *(int*)(head + 4) = head;
        *(int*)(head + 8) = head;
        *(int*)((byte*)tree + 8) = 0;
    }

    static unsafe void TreeEraseSubtree(int head, int node, Action<int> destroy)
    {
        while (node != head)
        {
            TreeEraseSubtree(head, *(int*)(node + 8), destroy);
            int left = *(int*)node;
            destroy?.Invoke(node);
            delete((void*)node);
            node = left;
        }
    }

    /// <summary>Hands each of source's nodes, in key order, to copy (which builds and links its own).</summary>
    static unsafe void TreeForEach(void* source, int nil, Action<int> copy)
    {
        int head = *(int*)((byte*)source + 4), node = *(int*)head;
        while (node != head)
        {
            copy(node);
            TreeNext(&node, nil);
        }
    }

    // std::map<unsigned, unsigned> (gs): value at 12, colour at 20, 24-byte nodes.
    internal static unsafe std.gw._Node* FindTreeNode(std.gs* self, uint* _Keyval) => (std.gw._Node*)TreeFind(self, _Keyval, 12, UIntKeyLess);
    internal static unsafe std.gt* IncrementTreeIterator(std.gt* self) { TreeNext((int*)self, 21); return self; }
    internal static unsafe std.gt* DecrementTreeIterator(std.gt* self) { TreePrev((int*)self, 21); return self; }
    internal static unsafe std.gw._Node* dcj(uint _Count, void* _Hint) => (std.gw._Node*)@new(_Count * 24u);

    internal static unsafe std.gw._Node* BuyTreeNode(std.gy* self, std.gu* _Val)
    {
        int node = TreeBuyNode(self, dcj(1u, null), 20);
        ConstructPair(null, (std.gu*)(node + 12), _Val);
        return (std.gw._Node*)node;
    }

    internal static unsafe std.gr* InsertTreeNode(std.gs* self, std.gr* result, std.br _Where, std.gw._Node* _Newnode)
    {
        TreeInsert(self, (int*)result, (int)_Newnode, 12, 20, UIntKeyLess, node => delete((void*)node));
        return result;
    }

    internal static unsafe void DestroyTree(std.gs* self)
    {
        EraseSubtree(self, *(std.gw._Node**)(*(int*)((byte*)self + 4) + 4));
        FreeHeadNode((std.gy*)self);
    }

    // std::map<unsigned, std::set<unsigned>> (hp): the set at 16, colour at 32, 36-byte nodes.
    internal static unsafe int FindTreeNode(std.hp* self, uint* _Keyval) => TreeFind(self, _Keyval, 12, UIntKeyLess);
    internal static unsafe std.ht* IncrementTreeIterator(std.ht* self) { TreeNext((int*)self, 33); return self; }
    internal static unsafe std.ht* DecrementTreeIterator(std.ht* self) { TreePrev((int*)self, 33); return self; }
    internal static unsafe std.hn._Node* dgf(uint _Count, uint _Hint) => (std.hn._Node*)@new(_Count * 36u);

    internal static unsafe std.hn._Node* BuyTreeNode(std.ho* self, std.hz* _Val)
    {
        int node = TreeBuyNode(self, dgf(1u, 0u), 32);
        ConstructPair(null, (std.hu*)(node + 12), _Val);
        return (std.hn._Node*)node;
    }

    internal static unsafe std.hs* InsertTreeNode(std.hp* self, std.hs* result, std.bj _Where, std.hn._Node* _Newnode)
    {
        TreeInsert(self, (int*)result, (int)_Newnode, 12, 32, UIntKeyLess, node => { DestroyUIntSet((std.hy*)(node + 16)); delete((void*)node); });
        return result;
    }

    internal static unsafe void DestroyTree(std.hp* self)
    {
        TreeEraseAll(self, node => DestroyUIntSet((std.hy*)(node + 16)));
        FreeHeadNode((std.ho*)self);
    }

    // std::set<unsigned> (ia, also held as hy): key at 12, colour at 16, 20-byte nodes.
    internal static unsafe int FindTreeNode(std.ia* self, uint* _Keyval) => TreeFind(self, _Keyval, 12, UIntKeyLess);
    internal static unsafe std.il* IncrementTreeIterator(std.il* self) { TreeNext((int*)self, 17); return self; }
    internal static unsafe std.il* DecrementTreeIterator(std.il* self) { TreePrev((int*)self, 17); return self; }
    internal static unsafe std.ig._Node* djv(uint _Count, uint _Hint) => (std.ig._Node*)@new(_Count * 20u);

    internal static unsafe std.ig._Node* BuyTreeNode(std.ik* self, uint* _Val)
    {
        int node = TreeBuyNode(self, djv(1u, 0u), 16);
        ConstructUInt(null, (uint*)(node + 12), _Val);
        return (std.ig._Node*)node;
    }

    /// <summary>insert(value): a set keeps one node per key, so _Leftish, which orders equal keys, plays no part.</summary>
    internal static unsafe std.io* InsertTreeNode(std.ia* self, std.io* result, std.ig._Node* _Newnode, bool _Leftish)
    {
        *(bool*)((byte*)result + 4) = TreeInsert(self, (int*)result, (int)_Newnode, 12, 16, UIntKeyLess, node => delete((void*)node));
        return result;
    }

    /// <summary>The set's destructor: its nodes, then its head.</summary>
    internal static unsafe void DestroyUIntSet(std.hy* self)
    {
        std.ia* set = (std.ia*)self;
        EraseSubtree(set, *(std.ig._Node**)(*(int*)((byte*)set + 4) + 4));
        FreeHeadNode((std.ik*)set);
    }

    /// <summary>The set's copy constructor: a head of its own, then a node for each of _Right's keys.</summary>
    internal static unsafe void CopyConstructUIntSet(std.ia* self, std.ia* _Right)
    {
        int head = (int)djv(1u, 0u);
        if (head == 0)
        {
            _com_issue_error(HResults.E_OUTOFMEMORY);
        }
        *(int*)head = head;
        *(int*)(head + 4) = head;
        *(int*)(head + 8) = head;
        *(byte*)(head + 16) = 1;
        *(byte*)(head + 17) = 1;
        *(int*)((byte*)self + 4) = head;
        *(int*)((byte*)self + 8) = 0;
        TreeForEach(_Right, 17, node =>
        {
            long inserted;
            InsertTreeNode(self, (std.io*)&inserted, BuyTreeNode((std.ik*)self, (uint*)(node + 12)), false);
        });
    }

    /// <summary>
    /// The comparator half of swap: std::less holds nothing, so there is nothing to exchange (the
    /// release-mode library compiles it to this empty call, like drr and ContainerBaseSwapAll).
    /// </summary>
    internal static unsafe void dhz(std.ia* self)
    {
    }

    // std::map<unsigned, unsigned> (ir): value at 12, colour at 20, 24-byte nodes.
    internal static unsafe int FindTreeNode(std.ir* self, uint* _Keyval) => TreeFind(self, _Keyval, 12, UIntKeyLess);
    internal static unsafe std.it* IncrementTreeIterator(std.it* self) { TreeNext((int*)self, 21); return self; }
    internal static unsafe std.it* DecrementTreeIterator(std.it* self) { TreePrev((int*)self, 21); return self; }
    internal static unsafe std.iv._Node* dme(uint _Count, uint _Hint) => (std.iv._Node*)@new(_Count * 24u);

    internal static unsafe std.iv._Node* BuyTreeNode(std.ix* self, std.iu* _Val)
    {
        int node = TreeBuyNode(self, dme(1u, 0u), 20);
        ConstructPair(null, (std.iu*)(node + 12), _Val);
        return (std.iv._Node*)node;
    }

    internal static unsafe std.iq* InsertTreeNode(std.ir* self, std.iq* result, std.bs _Where, std.iv._Node* _Newnode)
    {
        TreeInsert(self, (int*)result, (int)_Newnode, 12, 20, UIntKeyLess, node => delete((void*)node));
        return result;
    }

    internal static unsafe void DestroyTree(std.ir* self)
    {
        EraseSubtree(self, *(std.iv._Node**)(*(int*)((byte*)self + 4) + 4));
        FreeHeadNode((std.ix*)self);
    }

    // std::map<unsigned, unsigned> (jk): value at 12, colour at 20, 24-byte nodes.
    internal static unsafe int FindTreeNode(std.jk* self, uint* _Keyval) => TreeFind(self, _Keyval, 12, UIntKeyLess);
    internal static unsafe std.jl* IncrementTreeIterator(std.jl* self) { TreeNext((int*)self, 21); return self; }
    internal static unsafe std.jl* DecrementTreeIterator(std.jl* self) { TreePrev((int*)self, 21); return self; }
    internal static unsafe std.jp._Node* dqj(uint _Count, uint _Hint) => (std.jp._Node*)@new(_Count * 24u);

    internal static unsafe std.jp._Node* BuyTreeNode(std.jr* self, std.jm* _Val)
    {
        int node = TreeBuyNode(self, dqj(1u, 0u), 20);
        ConstructPair(null, (std.jm*)(node + 12), _Val);
        return (std.jp._Node*)node;
    }

    internal static unsafe std.jj* InsertTreeNode(std.jk* self, std.jj* result, std.bt _Where, std.jp._Node* _Newnode)
    {
        TreeInsert(self, (int*)result, (int)_Newnode, 12, 20, UIntKeyLess, node => delete((void*)node));
        return result;
    }

    internal static unsafe void DestroyTree(std.jk* self)
    {
        EraseSubtree(self, *(std.jp._Node**)(*(int*)((byte*)self + 4) + 4));
        FreeHeadNode((std.jr*)self);
    }

    // std::map<_bstr_t, _variant_t> (sa, the alert's fields): key at 16, variant at 24, colour at 40, 48-byte nodes.
    static readonly unsafe Action<int> DestroyBstrVariantPair = node => { ReleaseBstr((_bstr_t*)(node + 16)); VariantClear((tagVARIANT*)(node + 24)); };

    internal static unsafe int FindTreeNode(std.sa* self, _bstr_t* _Keyval) => TreeFind(self, _Keyval, 16, BstrKeyLess);
    internal static unsafe std.sf* IncrementTreeIterator(std.sf* self) { TreeNext((int*)self, 41); return self; }
    internal static unsafe std.sf* DecrementTreeIterator(std.sf* self) { TreePrev((int*)self, 41); return self; }
    internal static unsafe std.sl._Node* egb(uint _Count, uint _Hint) => (std.sl._Node*)@new(_Count * 48u);

    internal static unsafe std.sl._Node* BuyTreeNode(std.sm* self, std.rf* _Val)
    {
        int node = TreeBuyNode(self, egb(1u, 0u), 40);
        ConstructPairAt(null, (std.rf*)(node + 16), _Val);
        return (std.sl._Node*)node;
    }

    internal static unsafe std.sk* InsertTreeNode(std.sa* self, std.sk* result, std.qr _Where, std.sl._Node* _Newnode)
    {
        TreeInsert(self, (int*)result, (int)_Newnode, 16, 40, BstrKeyLess, node => { DestroyBstrVariantPair(node); delete((void*)node); });
        return result;
    }

    /// <summary>The pair's constructor: the key shares its string, the variant is copied.</summary>
    internal static unsafe std.rm* ConstructBstrVariantPair(std.rm* self, _bstr_t* _Val1, _variant_t* _Val2)
    {
        ConstructBstr((_bstr_t*)self, _Val1);
        Variant_CopyConstruct((_variant_t*)((byte*)self + 8), _Val2);
        return self;
    }

    internal static unsafe std.rm* eke(std.rm* self, _bstr_t* _Val1, _variant_t* _Val2) => ConstructBstrVariantPair(self, _Val1, _Val2);
    internal static unsafe std.rm* esv(std.rm* self, _bstr_t* _Val1, _variant_t* _Val2) => ConstructBstrVariantPair(self, _Val1, _Val2);
    internal static unsafe std.rm* hpn(std.rm* self, _bstr_t* _Val1, _variant_t* _Val2) => ConstructBstrVariantPair(self, _Val1, _Val2);

    /// <summary>operator[]: the value of key, added as an empty variant when the key is new.</summary>
    internal static unsafe _variant_t* ead(std.re* self, _bstr_t* _Keyval)
    {
        int head = *(int*)((byte*)self + 4), node = TreeFind(self, _Keyval, 16, BstrKeyLess);
        if (node == head)
        {
            node = TreeBuyNode(self, egb(1u, 0u), 40);
            ConstructBstr((_bstr_t*)(node + 16), _Keyval);
            VariantInit((tagVARIANT*)(node + 24));
            TreeInsert(self, &node, node, 16, 40, BstrKeyLess, DestroyBstrVariantPair);
        }
        return (_variant_t*)(node + 24);
    }

    internal static unsafe void DestroyBstrVariantMap(std.sa* self)
    {
        TreeEraseAll(self, DestroyBstrVariantPair);
        FreeHeadNode((std.sm*)self);
    }

    /// <summary>operator=: self's fields are dropped, then each of _Right's is copied in.</summary>
    internal static unsafe std.sa* AssignBstrVariantMap(std.sa* self, std.sa* _Right)
    {
        if (self != _Right)
        {
            TreeEraseAll(self, DestroyBstrVariantPair);
            TreeForEach(_Right, 41, node =>
            {
                int inserted;
                InsertTreeNode(self, (std.sk*)&inserted, default, BuyTreeNode((std.sm*)self, (std.rf*)(node + 16)));
            });
        }
        return self;
    }

    // std::map<int, _variant_t> (xw): key at 16, variant at 24, colour at 40, 48-byte nodes.
    internal static unsafe int FindTreeNode(std.xw* self, int* _Keyval) => TreeFind(self, _Keyval, 16, IntKeyLess);
    internal static unsafe std.yv* IncrementTreeIterator(std.yv* self) { TreeNext((int*)self, 41); return self; }
    internal static unsafe std.yv* DecrementTreeIterator(std.yv* self) { TreePrev((int*)self, 41); return self; }
    internal static unsafe std.zj._Node* fhw(uint _Count, void* _Hint) => (std.zj._Node*)@new(_Count * 48u);

    internal static unsafe std.zj._Node* BuyTreeNode(std.zk* self, std.yw* _Val)
    {
        int node = TreeBuyNode(self, fhw(1u, null), 40);
        ConstructPair((std.yw*)(node + 16), (int*)_Val, (_variant_t*)((byte*)_Val + 8));
        return (std.zj._Node*)node;
    }

    internal static unsafe std.xx* InsertTreeNode(std.xw* self, std.xx* result, std.xc _Where, std.zj._Node* _Newnode)
    {
        TreeInsert(self, (int*)result, (int)_Newnode, 16, 40, IntKeyLess, node => { VariantClear((tagVARIANT*)(node + 24)); delete((void*)node); });
        return result;
    }

    internal static unsafe void DestroyTree(std.xw* self)
    {
        EraseSubtree(self, *(std.zj._Node**)(*(int*)((byte*)self + 4) + 4));
        FreeHeadNode((std.zk*)self);
    }

    // The symbol storage's maps keyed by int: adg (int, _bstr_t) and adi (int, int) keep the key
    // at 12 and the colour at 20 in 24-byte nodes; adj keeps its key at 16.
    internal static unsafe std.ady._Node* FindTreeNode(std.adg* self, int* _Keyval) => (std.ady._Node*)TreeFind(self, _Keyval, 12, IntKeyLess);
    internal static unsafe std.aef._Node* FindTreeNode(std.adi* self, int* _Keyval) => (std.aef._Node*)TreeFind(self, _Keyval, 12, IntKeyLess);
    internal static unsafe std.ael._Node* FindTreeNode(std.adj* self, int* _Keyval) => (std.ael._Node*)TreeFind(self, _Keyval, 16, IntKeyLess);
    internal static unsafe std.adl* ConstructIterator(std.adl* self) { *(int*)self = 0; return self; }

    internal static unsafe void DestroyTree(std.adg* self)
    {
        TreeEraseAll(self, node => ReleasePairString((std.adm*)(node + 12)));
        FreeTreeHead((std.adz*)self);
    }

    internal static unsafe void DestroyTree(std.adi* self)
    {
        TreeEraseAll(self, null);
        FreeTreeHead((std.aee*)self);
    }

    internal static unsafe void DestroyTree(std.adj* self)
    {
        TreeEraseAll(self, null);
        FreeTreeHead((std.aek*)self);
    }

    /// <summary>clear(): no node is left and the head links to itself.</summary>
    internal static unsafe void ClearTree(std.adi* self)
    {
        TreeEraseAll(self, null);
    }

    /// <summary>operator=: self's pairs are dropped, then each of _Right's is copied in.</summary>
    internal static unsafe void gen(std.adg* self, std.adg* _Right)
    {
        if (self == _Right)
        {
            return;
        }
        TreeEraseAll(self, node => ReleasePairString((std.adm*)(node + 12)));
        TreeForEach(_Right, 21, source =>
        {
            int node = TreeBuyNode(self, @new(24u), 20);
            ConstructPair((std.adm*)(node + 12), (int*)(source + 12), (_bstr_t*)(source + 16));
            TreeInsert(self, &node, node, 12, 20, IntKeyLess, copy => { ReleasePairString((std.adm*)(copy + 12)); delete((void*)copy); });
        });
    }

    /// <summary>
    /// _Container_base0 keeps no list of iterators, so swapping or orphaning them does nothing: the
    /// release-mode library compiles both to these empty calls, as drr and OrphanSymbolRange are.
    /// </summary>
    internal static unsafe void ContainerBaseSwapAll(std._Container_base0* self, std._Container_base0* _Right)
    {
    }

    /// <summary>
    /// vector&lt;raw_symbol_info&gt;::_Reserve: when fewer than _Count slots are free, the 72-byte
    /// elements move to a buffer grown as CalculateSymbolVectorGrowth says.
    /// </summary>
    internal static unsafe void ReserveSymbolVector(std.adf* self, uint _Count)
    {
        uint size = GetSymbolVectorSize(self);
        if (GetSymbolVectorCapacity(self) - size >= _Count)
        {
            return;
        }
        if (GetSymbolVectorMaxSize(self) - size < _Count)
        {
            _com_issue_error(HResults.E_OUTOFMEMORY);
        }
        uint capacity = CalculateSymbolVectorGrowth(self, size + _Count);
        int buffer = (int)@new(capacity * 72u), first = *(int*)self, last = *(int*)((byte*)self + 4);
        if (buffer == 0)
        {
            _com_issue_error(HResults.E_OUTOFMEMORY);
        }
        for (int from = first, to = buffer; from != last; from += 72, to += 72)
        {
            CopyConstructSymbolInfo((raw_symbol_info*)to, (raw_symbol_info*)from);
        }
        if (first != 0)
        {
            DestroySymbolRange(self, (raw_symbol_info*)first, (raw_symbol_info*)last);
            delete((void*)first);
        }
        *(int*)self = buffer;
        *(int*)((byte*)self + 4) = buffer + (int)size * 72;
        *(int*)((byte*)self + 8) = buffer + (int)capacity * 72;
    }

    /// <summary>vector&lt;wstring&gt;::_Reserve, over 28-byte strings: the same growth as ReserveSymbolVector, by CalculateWideStringVectorGrowth.</summary>
    internal static unsafe void ReserveWideStringVector(std.WideStringVector* self, uint _Count)
    {
        uint size = GetWideStringVectorSize(self);
        if (GetWideStringVectorCapacity(self) - size >= _Count)
        {
            return;
        }
        if (GetWideStringVectorMaxSize(self) - size < _Count)
        {
            _com_issue_error(HResults.E_OUTOFMEMORY);
        }
        uint capacity = CalculateWideStringVectorGrowth(self, size + _Count);
        std.oe* buffer = AllocateWideStrings(capacity, null), first = (std.oe*)*(int*)self, last = (std.oe*)*(int*)((byte*)self + 4);
        if (buffer == null)
        {
            _com_issue_error(HResults.E_OUTOFMEMORY);
        }
        UninitializedMoveWideStrings(self, first, last, buffer);
        if (first != null)
        {
            DestroyWideStringRange(self, first, last);
            delete((void*)first);
        }
        *(int*)self = (int)buffer;
        *(int*)((byte*)self + 4) = (int)buffer + (int)size * 28;
        *(int*)((byte*)self + 8) = (int)buffer + (int)capacity * 28;
    }

    /// <summary>uninitialized_copy of wstrings: each is built at _Dest by fid; returns the end of the copies.</summary>
    internal static unsafe std.oe* UninitializedCopyWideStrings(std.oe* _First, std.oe* _Last, std.oe* _Dest, std.yz* _Al, void* _Unused, std._Nonscalar_ptr_iterator_tag _Cat)
    {
        for (; _First != _Last; _First = (std.oe*)((byte*)_First + 28), _Dest = (std.oe*)((byte*)_Dest + 28))
        {
            fid(_Al, _Dest, _First);
        }
        return _Dest;
    }

    internal static unsafe char* AllocateWideChars(uint _Count, uint _Hint) => (char*)@new(_Count * 2u);
    internal static unsafe std.oe* AllocateWideStrings(uint _Count, void* _Hint) => (std.oe*)@new(_Count * 28u);

    /// <summary>
    /// basic_string::assign of count units of unit bytes: the text sits inline in the first 16
    /// bytes while the capacity at +20 is at most inline, else on the heap at the pointer in +0;
    /// the size is at +16. The text is copied before an old heap buffer is freed, so it may lie
    /// inside the string itself.
    /// </summary>
    static unsafe void StringAssign(void* self, void* text, uint count, uint unit, uint inline)
    {
        byte* s = (byte*)self;
        uint capacity = *(uint*)(s + 20);
        byte* data = capacity > inline ? (byte*)*(int*)s : s;
        if (count > capacity)
        {
            byte* grown = (byte*)@new((count + 1u) * unit);
            if (grown == null)
            {
                _com_issue_error(HResults.E_OUTOFMEMORY);
            }
            memmove(grown, text, count * unit);
            if (capacity > inline)
            {
                delete(data);
            }
            *(int*)s = (int)grown;
            *(uint*)(s + 20) = count;
            data = grown;
        }
        else
        {
            memmove(data, text, count * unit);
        }
        *(uint*)(s + 16) = count;
        for (uint i = 0u; i < unit; i++)
        {
            data[count * unit + i] = 0;
        }
    }

    /// <summary>The text from _Off, at most _Count units of it; an offset past the end is out of range.</summary>
    static unsafe byte* StringPart(void* source, uint _Off, uint* _Count, uint unit, uint inline)
    {
        byte* s = (byte*)source;
        uint size = *(uint*)(s + 16);
        if (_Off > size)
        {
            throw new ArgumentOutOfRangeException(nameof(_Off), "invalid string position");
        }
        if (*_Count > size - _Off)
        {
            *_Count = size - _Off;
        }
        return (*(uint*)(s + 20) > inline ? (byte*)*(int*)s : s) + _Off * unit;
    }

    internal static unsafe std.oe* WideString_Assign(std.oe* self, char* _Ptr, uint _Count)
    {
        StringAssign(self, _Ptr, _Count, 2u, 7u);
        return self;
    }

    internal static unsafe std.oe* WideString_Assign(std.oe* self, std.oe* _Right, uint _Off, uint _Count)
    {
        StringAssign(self, StringPart(_Right, _Off, &_Count, 2u, 7u), _Count, 2u, 7u);
        return self;
    }

    internal static unsafe std.ny* String_Assign(std.ny* self, sbyte* _Ptr, uint _Count)
    {
        StringAssign(self, _Ptr, _Count, 1u, 15u);
        return self;
    }

    internal static unsafe std.ny* String_Assign(std.ny* self, std.ny* _Right, uint _Off, uint _Count)
    {
        StringAssign(self, StringPart(_Right, _Off, &_Count, 1u, 15u), _Count, 1u, 15u);
        return self;
    }

    // basic_streambuf<wchar_t>: the get area through the pointers held at +16 (first), +32 (next)
    // and +48 (count), the put area through +20, +36 and +52; basic_stringbuf adds +60 and +64.
    internal static unsafe char* StreambufEback(std.zc* self) => (char*)*Slot(self, 16);
    internal static unsafe char* StreambufGptr(std.zc* self) => (char*)*Slot(self, 32);
    internal static unsafe char* StreambufEgptr(std.zc* self) => StreambufGptr(self) + *Slot(self, 48);
    internal static unsafe char* StreambufPptr(std.zc* self) => (char*)*Slot(self, 36);
    internal static unsafe char* StreambufEpptr(std.zc* self) => StreambufPptr(self) + *Slot(self, 52);

    internal static unsafe void StreambufSetg(std.zc* self, char* _First, char* _Next, char* _Last)
    {
        *Slot(self, 16) = (int)_First;
        *Slot(self, 32) = (int)_Next;
        *Slot(self, 48) = (int)(_Last - _Next);
    }

    internal static unsafe void StreambufSetp(std.zc* self, char* _First, char* _Last)
    {
        *Slot(self, 20) = (int)_First;
        *Slot(self, 36) = (int)_First;
        *Slot(self, 52) = (int)(_Last - _First);
    }

    internal static unsafe void StreambufGbump(std.zc* self, int _Off)
    {
        *Slot(self, 48) -= _Off;
        *Slot(self, 32) += _Off * 2;
    }

    // _bstr_t (comsupp): the Data_t block keeps the BSTR at 0, an ANSI copy at 4 and the count at 8.
    internal static unsafe uint ReleaseBstrData(uint A_0) => ReleaseBstrData((_bstr_t.Data_t*)A_0);

    /// <summary>operator=(const wchar_t*): unless s is already this string's text, a new block holds a copy of s.</summary>
    internal static unsafe _bstr_t* AssignBstrFromWideString(_bstr_t* self, char* s)
    {
        int data = *(int*)self;
        if (s == null || data == 0 || (char*)*(int*)data != s)
        {
            ReleaseBstr(self);
            ConstructBstr(self, s);
        }
        return self;
    }

    /// <summary>compare: the same block or two nulls are equal, a null sorts first, else BstrData_Compare.</summary>
    internal static unsafe int CompareBstr(_bstr_t* self, _bstr_t* str)
    {
        _bstr_t.Data_t* left = (_bstr_t.Data_t*)*(int*)self, right = (_bstr_t.Data_t*)*(int*)str;
        if (left == right)
        {
            return 0;
        }
        if (left == null)
        {
            return -1;
        }
        return right == null ? 1 : BstrData_Compare(left, right);
    }

    /// <summary>Data_t(s1, s2): a block whose BSTR is s1's text followed by s2's.</summary>
    internal static unsafe _bstr_t.Data_t* ConstructBstrData(_bstr_t.Data_t* A_0, _bstr_t* s1, _bstr_t* s2)
    {
        _bstr_t.Data_t* first = (_bstr_t.Data_t*)*(int*)s1, second = (_bstr_t.Data_t*)*(int*)s2;
        uint length1 = first != null ? GetBstrLength(first) : 0u, length2 = second != null ? GetBstrLength(second) : 0u;
        *(int*)((byte*)A_0 + 4) = 0;
        *(int*)((byte*)A_0 + 8) = 1;
        char* text = SysAllocStringLen(null, length1 + length2);
        *(int*)A_0 = (int)text;
        if (text == null)
        {
            _com_issue_error(HResults.E_OUTOFMEMORY);
        }
        if (length1 != 0u)
        {
            memmove(text, (void*)*(int*)first, length1 * 2u);
        }
        if (length2 != 0u)
        {
            memmove(text + length1, (void*)*(int*)second, length2 * 2u);
        }
        return A_0;
    }

    /// <summary>ConvertStringToBSTR: a BSTR of the ANSI text read in the system code page.</summary>
    internal static unsafe char* ConvertStringToBstr(sbyte* pSrc)
    {
        if (pSrc == null)
        {
            return null;
        }
        string text = new string(pSrc);
        fixed (char* chars = text)
        {
            char* bstr = SysAllocStringLen(chars, (uint)text.Length);
            if (bstr == null)
            {
                _com_issue_error(HResults.E_OUTOFMEMORY);
            }
            return bstr;
        }
    }

    // boost::shared_ptr (bz: shared_ptr<CRequestHandlerImpl>): the object at 0, its count block
    // at 4, which keeps its vtable at 0, the use count at +4 and the weak count at +8. The last use
    // disposes of the object (second virtual) and releases a weak use; the last weak use destroys
    // the count (third virtual).
    static unsafe void SharedCountRelease(int count)
    {
        if (InterlockedDecrement((int*)(count + 4)) == 0)
        {
            ((delegate* unmanaged[Thiscall]<int, void>)(*(int**)count)[1])(count);
            WeakCountRelease(count);
        }
    }

    static unsafe void WeakCountRelease(int count)
    {
        if (InterlockedDecrement((int*)(count + 8)) == 0)
        {
            ((delegate* unmanaged[Thiscall]<int, void>)(*(int**)count)[2])(count);
        }
    }

    /// <summary>shared_ptr's operator=: the new count is raised before the old one is dropped.</summary>
    static unsafe void SharedPtrAssign(void* self, void* other)
    {
        int count = *(int*)((byte*)other + 4), old = *(int*)((byte*)self + 4);
        if (count != 0)
        {
            InterlockedIncrement((int*)(count + 4));
        }
        *(int*)self = *(int*)other;
        *(int*)((byte*)self + 4) = count;
        if (old != 0)
        {
            SharedCountRelease(old);
        }
    }

    internal static unsafe void SharedPtrDestroy(boost.bz* self)
    {
        int count = *(int*)((byte*)self + 4);
        if (count != 0)
        {
            SharedCountRelease(count);
        }
    }

    /// <summary>The bound arguments hold the shared_ptr first; the placeholders after it hold nothing.</summary>
    internal static unsafe void dyw(boost._bi.rx* self) => SharedPtrDestroy((boost.bz*)self);
    internal static unsafe void eio(boost._bi.rx* self, boost._bi.rx* other) => SharedPtrAssign(self, other);
    internal static unsafe void eip(boost._bi.rs* self, boost._bi.rs* other) => SharedPtrAssign(self, other);

    /// <summary>weak_count from a shared_count: the same block, its weak count raised.</summary>
    internal static unsafe boost.detail.weak_count* WeakCount_Construct(boost.detail.weak_count* self, boost.detail.shared_count* r)
    {
        int count = *(int*)r;
        *(int*)self = count;
        if (count != 0)
        {
            InterlockedIncrement((int*)(count + 8));
        }
        return self;
    }

    /// <summary>add_ref_lock: raises the use count unless it already reached zero.</summary>
    internal static unsafe bool SharedCount_AddRefLock(int count)
    {
        for (int uses = *(int*)(count + 4); uses != 0; uses = *(int*)(count + 4))
        {
            if (InterlockedCompareExchange((int*)(count + 4), uses + 1, uses) == uses)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// enable_shared_from_this::_internal_accept_owner: a weak self-pointer (pe: object, count)
    /// that has expired takes py with ppx's count.
    /// </summary>
    internal static unsafe void EnableSharedFromThisAcceptOwner(boost.cq* pe, boost.bz* ppx, ZendeDor.PLDataLoader.Native.CRequestHandlerImpl* py)
    {
        int old = *(int*)((byte*)pe + 4);
        if (old != 0 && *(int*)(old + 4) != 0)
        {
            return;
        }
        int count = *(int*)((byte*)ppx + 4);
        if (count != 0)
        {
            InterlockedIncrement((int*)(count + 8));
        }
        if (old != 0)
        {
            WeakCountRelease(old);
        }
        *(int*)pe = (int)py;
        *(int*)((byte*)pe + 4) = count;
    }

    /// <summary>
    /// boost::exception's copy of the throw location (function at +8, file at +12, line at +16);
    /// the error-info container at +4 is cloned by its own virtual member, which is not here.
    /// </summary>
    internal static unsafe void BoostException_CopyThrowLocation(boost.exception* self, boost.exception* other)
    {
        *(int*)((byte*)self + 8) = *(int*)((byte*)other + 8);
        *(int*)((byte*)self + 12) = *(int*)((byte*)other + 12);
        *(int*)((byte*)self + 16) = *(int*)((byte*)other + 16);
    }

    // COM interface pointers: IUnknown's QueryInterface, AddRef and Release are vtable slots 0-2.
    static unsafe int ComQueryInterface(void* unknown, _GUID* iid, void** result) =>
        ((delegate* unmanaged[Stdcall]<void*, _GUID*, void**, int>)(*(void***)unknown)[0])(unknown, iid, result);


    static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
    static readonly Guid IID_IDispatch = new Guid("00020400-0000-0000-C000-000000000046");

    /// <summary>
    /// _com_ptr_t::CreateInstance: the held pointer is released, then the class is created and
    /// asked for the pointer's interface. ItsTable's id is in GUIDS; the ids of the other smart
    /// pointers are not in the tree, so each holds the object's IUnknown.
    /// </summary>
    static unsafe int ComPtrCreate(void* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext, Guid iid)
    {
        void* held = (void*)*(int*)self;
        *(int*)self = 0;
        if (held != null)
        {
            ComRelease(held);
        }
        void* created = null;
        int hr = CoCreateInstance(clsid, pOuter, dwClsContext, (_GUID*)&iid, &created);
        *(int*)self = (int)created;
        return hr;
    }

    internal static unsafe int CreateComPtrInstance(IManagePriceSeriesPtr* self, _GUID* clsid, IUnknown* pOuter, uint ctx) => ComPtrCreate(self, clsid, pOuter, ctx, IID_IUnknown);
    internal static unsafe int CreateComPtrInstance(ItsTablePtr* self, _GUID* clsid, IUnknown* pOuter, uint ctx) =>
        ComPtrCreate(self, clsid, pOuter, ctx, new Guid(IxteTo.GuidsDefinitions.GUIDS.UUID_DEFINE_ItsTable));
    internal static unsafe int CreateComPtrInstance(IqmStoragePtr* self, _GUID* clsid, IUnknown* pOuter, uint ctx) => ComPtrCreate(self, clsid, pOuter, ctx, IID_IUnknown);
    internal static unsafe int CreateComPtrInstance(ItsRequestPtr* self, _GUID* clsid, IUnknown* pOuter, uint ctx) => ComPtrCreate(self, clsid, pOuter, ctx, IID_IUnknown);
    internal static unsafe int CreateComPtrInstance(IqmExpirationDateCalculatorPtr* self, _GUID* clsid, IUnknown* pOuter, uint ctx) => ComPtrCreate(self, clsid, pOuter, ctx, IID_IUnknown);

    /// <summary>_com_ptr_t&lt;IUnknown&gt; from an ATL object: its IUnknown, through QueryInterface.</summary>
    internal static unsafe int ery(IUnknownPtr* self, ATL.up* p)
    {
        if (p == null)
        {
            return HResults.E_POINTER;
        }
        Guid unknown = IID_IUnknown;
        void* result = null;
        int hr = ComQueryInterface(p, (_GUID*)&unknown, &result);
        *(int*)self = (int)result;
        return hr;
    }

    /// <summary>CComQIPtr&lt;IDispatch&gt; from an IDispatch: the object's IDispatch, through QueryInterface.</summary>
    internal static unsafe int eat(ATL.sd* self, IDispatch* p)
    {
        if (p == null)
        {
            return 0;
        }
        Guid dispatch = IID_IDispatch;
        void* result = null;
        int hr = ComQueryInterface(p, (_GUID*)&dispatch, &result);
        *(int*)self = (int)result;
        return hr;
    }

    /// <summary>CComPtr's destructor: the held interface is released.</summary>
    internal static unsafe void eav(ATL.sd* self)
    {
        void* held = (void*)*(int*)self;
        if (held != null)
        {
            ComRelease(held);
        }
    }
}
