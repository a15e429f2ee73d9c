// Module1
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Resources;
using System.Windows.Forms;
using System.Security;
using ATCenterProxy;
using dataIOClientIPC;
using Db;
using IPCBase;

internal partial class Module1
{
	internal static unsafe void ddv(std.hf* self)
	{
		DestroyTree((std.gs*)self);
	}

	/// <summary>
	/// Reports the static flag avq. The attribute marshals it as one byte: 1 for true, 0 for false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool deb()
	{
		return Module1.avq;
	}

	/// <summary>
	/// Nothing is written into self. The comparator argument is taken by value and self comes back
	/// as it was, so the caller's bytes stay untouched.
	/// </summary>
	internal static unsafe std.hi* ConstructTreeValue(std.hi* self, std.bn _Parg)
	{
		return self;
	}

	/// <summary>
	/// No state is copied from the allocator, so self is returned unchanged and these objects carry
	/// nothing per instance.
	/// </summary>
	internal static unsafe std.hj* ConstructNodeAllocator(std.hj* self, std.hk* allocator)
	{
		return self;
	}

	/// <summary>
	/// Neither the head pointer at offset 4 nor the count at offset 8 is written here, so the
	/// caller must set both up before the tree is used.
	/// </summary>
	internal static unsafe std.hn* ConstructTreeNodes(std.hn* self, std.bn* _Parg, std.hk* _Al)
	{
		std.bn _P = *_Parg;
		return self;
	}

	/// <summary>
	/// Copying from another allocator copies no state; any two allocators of this type can be used
	/// in place of each other.
	/// </summary>
	[SpecialName]
	internal static unsafe std.hk* ConstructAllocator(std.hk* self, std.hk* other)
	{
		return self;
	}

	internal static unsafe std.hk* ConstructAllocator(std.hk* self)
	{
		return self;
	}

	/// <summary>
	/// The head node's address is read from offset 4 of the container and only that one node is
	/// freed, so the tree's other nodes must already be erased before this runs.
	/// </summary>
	internal static unsafe void FreeHeadNode(std.ho* self)
	{
		delete((void*)(*(int*)((IntPtr)self + 4)));
	}

	/// <summary>
	/// An iterator here is one node pointer held in its first int, so this is a plain pointer
	/// comparison. Iterators from two different trees compare unequal even when their keys match.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsNotEqual(std.bj* self, std.bj* _Right)
	{
		return !(*(int*)self == *(int*)_Right);
	}

	/// <summary>
	/// Like ddv, this passes the same address to DestroyTree under the tree type hp, so the
	/// object's storage is the tree itself.
	/// </summary>
	internal static unsafe void der(std.hq* self)
	{
		DestroyTree((std.hp*)self);
	}

	/// <summary>
	/// Stores the node pointer returned by FindTreeNode into result. The container itself is not changed.
	/// </summary>
	internal static unsafe std.hs* FindInTree(std.hp* self, std.hs* result, uint* _Keyval)
	{
		*(int*)result = FindTreeNode(self, _Keyval);
		return result;
	}

	/// <summary>
	/// A default iterator holds a null node pointer. It matches no node, not even the end position,
	/// which holds the head node.
	/// </summary>
	internal static unsafe std.ht* ConstructTreeConstIterator(std.ht* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe std.bj* ConstructTreeIterator(std.bj* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// The element count is kept at offset 8 of the container and is read as an int, then
	/// reinterpreted as unsigned.
	/// </summary>
	internal static unsafe uint GetTreeSize(std.hp* self)
	{
		return (uint)(*(int*)((IntPtr)self + 8));
	}

	/// <summary>
	/// Advances in place through the const-iterator overload and returns the same pointer, so a
	/// call can be nested in a loop condition.
	/// </summary>
	internal static unsafe std.bj* IncrementTreeIterator(std.bj* self)
	{
		IncrementTreeIterator((std.ht*)self);
		return self;
	}

	/// <summary>
	/// The end position is the head node itself (the pointer at offset 4), not null, so comparing a
	/// FindInTree result against this with IteratorsEqual tells whether the key was found.
	/// </summary>
	internal static unsafe std.hs* GetTreeEnd(std.hp* self, std.hs* result)
	{
		*(int*)result = *(int*)((IntPtr)self + 4);
		return result;
	}

	/// <summary>
	/// This is the same pointer test as IteratorsNotEqual; the ternary only normalises the result
	/// to true or false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.bj* self, std.bj* _Right)
	{
		return ((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Steps back in place through the const overload. Behaviour at the first element is whatever
	/// that overload does.
	/// </summary>
	internal static unsafe std.bj* DecrementTreeIterator(std.bj* self)
	{
		DecrementTreeIterator((std.ht*)self);
		return self;
	}

	internal static unsafe std.hs* DecrementTreeIterator(std.hs* self)
	{
		DecrementTreeIterator((std.ht*)self);
		return self;
	}

	/// <summary>
	/// The key is the first uint of the pair value, so the value's address is also the key's
	/// address.
	/// </summary>
	internal static unsafe uint* GetKeyOfValue(std.hu* _Val)
	{
		return (uint*)_Val;
	}

	/// <summary>
	/// Nodes hold their left, parent and right links at offsets 0, 4 and 8, so the stored value and
	/// its leading key start at offset 12.
	/// </summary>
	internal static unsafe uint* GetNodeKey(std.hn._Node* _Pnode)
	{
		return (uint*)((IntPtr)_Pnode + 12);
	}

	/// <summary>
	/// Reads back the node pointer the iterator holds; a default-built iterator yields null.
	/// </summary>
	internal static unsafe std.hn._Node* GetIteratorNode(std.ht* self)
	{
		return (std.hn._Node*)(*(int*)self);
	}

	internal static unsafe std.hs* dfl(std.hs* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// This limit does not depend on self, and GetTreeMaxSize for the same tree returns the same
	/// number, so both checks agree.
	/// </summary>
	internal static unsafe uint GetAllocatorMaxSize(std.hk* self)
	{
		return 214748364U;
	}

	internal static unsafe uint GetTreeMaxSize(std.hp* self)
	{
		return 214748364U;
	}

	/// <summary>
	/// The head node's own links are reused: its left slot (offset 0) tracks the leftmost node, its
	/// parent slot (offset 4) the root, and its right slot (offset 8) the rightmost. Slot addresses
	/// are returned so callers can rewrite them.
	/// </summary>
	internal static unsafe std.hn._Node** GetLeftmostNode(std.hp* self)
	{
		return (std.hn._Node**)(*(int*)((IntPtr)self + 4));
	}

	internal static unsafe std.hn._Node** GetRightmostNode(std.hp* self)
	{
		return (std.hn._Node**)(*(int*)((IntPtr)self + 4) + 8);
	}

	internal static unsafe std.hn._Node** GetRootNode(std.hp* self)
	{
		return (std.hn._Node**)(*(int*)((IntPtr)self + 4) + 4);
	}

	/// <summary>
	/// Only the node pointer is kept; _Plist is not stored, so an iterator carries no link back to
	/// its container.
	/// </summary>
	internal static unsafe std.ht* ConstructTreeConstIterator(std.ht* self, std.hn._Node* _Pnode, std.ho* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe std.bj* ConstructTreeIterator(std.bj* self, std.hn._Node* _Pnode, std.ho* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe std.hs* ConstructPairIterator(std.hs* self, std.hn._Node* _Pnode, std.ho* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	/// <summary>
	/// Destroys only the set member at offset 4. The leading uint key needs no cleanup, and the
	/// pair's own storage is not freed.
	/// </summary>
	internal static unsafe void dfw(std.hu* self)
	{
		DestroyUIntSet((std.hy*)((IntPtr)self + 4));
	}

	/// <summary>
	/// Bit 0 of flags decides whether the storage is freed after the set is destroyed. For example,
	/// flags 1 frees it, while 0 or 2 (2 &amp; 1 = 0) only destroy the set; self is returned either
	/// way.
	/// </summary>
	internal static unsafe void* dfx(std.hu* self, uint flags)
	{
		DestroyUIntSet((std.hy*)((IntPtr)self + 4));
		if ((flags & 1U) != 0U)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	internal static unsafe void dfy(std.hu* _Ptr)
	{
		DestroyUIntSet((std.hy*)((IntPtr)_Ptr + 4));
	}

	/// <summary>
	/// Destruction does not depend on the allocator argument; the effect is the same as dfy on
	/// _Ptr.
	/// </summary>
	internal static unsafe void DestroyPairWithAllocator(std.hk* self, std.hu* _Ptr)
	{
		DestroyUIntSet((std.hy*)((IntPtr)_Ptr + 4));
	}

	internal static unsafe void DestroyPairAt(std.hk* _Alval, std.hu* _Pdest)
	{
		DestroyUIntSet((std.hy*)((IntPtr)_Pdest + 4));
	}

	internal static unsafe std.hs* dgc(std.hs* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards the count to dgf with a second argument of 0, and the storage dgf returns becomes
	/// the new node.
	/// </summary>
	internal static unsafe std.hn._Node* AllocateNodes(std.hj* self, uint _Count)
	{
		return dgf(_Count, 0U);
	}

	internal static unsafe std.hn._Node** GetNodeLeft(std.hn._Node* _Pnode)
	{
		return (std.hn._Node**)_Pnode;
	}

	internal static unsafe std.hn._Node** GetNodeParent(std.hn._Node* _Pnode)
	{
		return (std.hn._Node**)((IntPtr)_Pnode + 4);
	}

	internal static unsafe std.hn._Node** GetNodeRight(std.hn._Node* _Pnode)
	{
		return (std.hn._Node**)((IntPtr)_Pnode + 8);
	}

	/// <summary>
	/// In this layout the color byte follows the stored value at offset 32, with the nil marker at
	/// 33. The set-element and int-pair layouts further down put these bytes at 16/17 and 20/21,
	/// because their values are smaller.
	/// </summary>
	internal static unsafe sbyte* GetNodeColor(std.hn._Node* _Pnode)
	{
		return (sbyte*)((IntPtr)_Pnode + 32);
	}

	internal static unsafe sbyte* GetNodeIsNil(std.hn._Node* _Pnode)
	{
		return (sbyte*)((IntPtr)_Pnode + 33);
	}

	/// <summary>
	/// The first int is copied directly; the second member is built by CopyConstructUIntSet from _Val2, so this pair
	/// owns its own copy.
	/// </summary>
	internal static unsafe std.hx* dgn(std.hx* self, uint* _Val1, std.hy* _Val2)
	{
		*(int*)self = *(int*)_Val1;
		// The set member begins 4 bytes in, directly after the uint key.
		std.hy* second = (std.hy*)((IntPtr)self + 4);
		CopyConstructUIntSet((std.ia*)second, (std.ia*)_Val2);
		return self;
	}

	internal static unsafe std.hy* dgo(std.hy* _Arg)
	{
		return _Arg;
	}

	internal static unsafe uint* dgp(uint* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void dgq(std.hx* self)
	{
		DestroyUIntSet((std.hy*)((IntPtr)self + 4));
	}

	/// <summary>
	/// Builds a pair from one of type hz: the key is copied bit for bit and the set at offset 4 is
	/// deep-copied through CopyConstructUIntSet.
	/// </summary>
	internal static unsafe std.hu* dgr(std.hu* self, std.hz* _Right)
	{
		*(int*)self = *(int*)_Right;
		std.hy* second = (std.hy*)((IntPtr)self + 4);
		CopyConstructUIntSet((std.ia*)second, (std.ia*)((IntPtr)_Right + 4));
		return self;
	}

	/// <summary>
	/// Copies the int key, then hands the member at offset 4 to CopyConstructUIntSet. A null destination does
	/// nothing and is not an error.
	/// </summary>
	internal static unsafe void ConstructPair(std.hk* self, std.hu* _Ptr, std.hz* _Val)
	{
		std.hu* ptr = _Ptr;
		bool flag = false;
		// flag is set only after the copy returns, so the finally block reaches the cleanup call
		// only when CopyConstructUIntSet throws. That call is the empty two-argument delete below, so the storage
		// is left as is.
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Ptr = *(int*)_Val;
				std.hy* second = (std.hy*)((IntPtr)_Ptr + 4);
				CopyConstructUIntSet((std.ia*)second, (std.ia*)((IntPtr)_Val + 4));
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Same as ConstructPair but in the static form that takes the allocator as its first argument; the null
	/// destination and failure paths match.
	/// </summary>
	internal static unsafe void ConstructPairAt(std.hk* _Alval, std.hu* _Pdest, std.hz* _Src)
	{
		// ptr keeps the original destination so the finally block can pass it on; flag turns true
		// on both the null path and the completed copy.
		std.hu* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				std.hy* second = (std.hy*)((IntPtr)_Pdest + 4);
				CopyConstructUIntSet((std.ia*)second, (std.ia*)((IntPtr)_Src + 4));
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, (void*)_Pdest);
			}
		}
	}

	internal static unsafe std.hu* dgu(std.hu* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// One node per call: the pointer is freed with delete whatever value _P1 carries.
	/// </summary>
	internal static unsafe void DeallocateNode(std.hj* self, std.hn._Node* _Ptr, uint _P1)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe std.hz* dgx(std.hz* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Builds the node with BuyTreeNode first and then links it at _Where through InsertTreeNode. If BuyTreeNode throws,
	/// nothing is linked.
	/// </summary>
	internal static unsafe std.hs* InsertWithHint(std.hp* self, std.hs* result, std.bj _Where, std.hz* _Val)
	{
		InsertTreeNode(self, result, _Where, BuyTreeNode((std.ho*)self, _Val));
		return result;
	}

	/// <summary>
	/// Returns result as passed in, without writing to it.
	/// </summary>
	internal static unsafe std.bo* dgz(std.ia* self, std.bo* result)
	{
		return result;
	}

	/// <summary>
	/// Always reports the two as equal, because these allocators hold no state that could differ.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dha(std.ib* self, std.ib* other)
	{
		return true;
	}

	/// <summary>
	/// The matching inequality test always returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dhb(std.ib* _Left, std.ib* _Right)
	{
		return false;
	}

	internal static unsafe std.ib* dhc(std.ia* self, std.ib* result)
	{
		return result;
	}

	internal static unsafe std.bo* dhd(std.bo* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Empty body: the two objects hold nothing to exchange.
	/// </summary>
	internal static unsafe void dhe(std.bo* _Left, std.bo* _Right)
	{
	}

	internal static unsafe void dhf(std.bo* _Left, std.bo* _Right)
	{
	}

	internal static unsafe std.ig._Node** dhg(std.ig._Node** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchanges two node pointers through a temporary, so each slot ends up with the other's
	/// original value.
	/// </summary>
	internal static unsafe void dhh(std.ig._Node** _Left, std.ig._Node** _Right)
	{
		std.ig._Node* pnode = (std.ig._Node*)(*(int*)_Left);
		*(int*)_Left = *(int*)_Right;
		*(int*)_Right = (int)pnode;
	}

	internal static unsafe uint* dhi(uint* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchanges two uints through a temporary. Going through int keeps the bits unchanged, so
	/// 4294967295 stays 4294967295.
	/// </summary>
	internal static unsafe void dhj(uint* _Left, uint* _Right)
	{
		uint num = (uint)(*(int*)_Left);
		*(int*)_Left = *(int*)_Right;
		*(int*)_Right = (int)num;
	}

	/// <summary>
	/// Swapping a container with itself is a no-op. Otherwise the head pointer at offset 4 and the
	/// count at offset 8 are exchanged, after dhz and ContainerBaseSwapAll run on the pair. No nodes are copied, so
	/// node pointers held elsewhere now belong to the other container.
	/// </summary>
	internal static unsafe void dhk(std.ia* self, std.ia* _Right)
	{
		if ((void*)self != (void*)_Right)
		{
			dhz(self);
			ContainerBaseSwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
			std.ig._Node* pnode = (std.ig._Node*)(*(int*)((IntPtr)self + 4));
			*(int*)((IntPtr)self + 4) = *(int*)((IntPtr)_Right + 4);
			*(int*)((IntPtr)_Right + 4) = (int)pnode;
			uint num = (uint)(*(int*)((IntPtr)self + 8));
			*(int*)((IntPtr)self + 8) = *(int*)((IntPtr)_Right + 8);
			*(int*)((IntPtr)_Right + 8) = (int)num;
		}
	}

	internal static unsafe std.ia* dhl(std.ia* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copying a set is delegated to CopyConstructUIntSet through the ia view of both addresses, so
	/// hy and ia are read with the same layout here.
	/// </summary>
	internal static unsafe std.hy* dhn(std.hy* self, std.hy* _Right)
	{
		CopyConstructUIntSet((std.ia*)self, (std.ia*)_Right);
		return self;
	}

	internal static unsafe std.ih* dho(std.ih* self, uint* _Val1, std.hy* _Val2)
	{
		*(int*)self = *(int*)_Val1;
		std.hy* second = (std.hy*)((IntPtr)self + 4);
		CopyConstructUIntSet((std.ia*)second, (std.ia*)_Val2);
		return self;
	}

	internal static unsafe std.hy* dhp(std.hy* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.hz* dhq(std.hz* self, uint* _Val1, std.hy* _Val2)
	{
		*(int*)self = *(int*)_Val1;
		std.hy* second = (std.hy*)((IntPtr)self + 4);
		CopyConstructUIntSet((std.ia*)second, (std.ia*)_Val2);
		return self;
	}

	internal static unsafe std.ii* ConstructTreeValue(std.ii* self, std.bo _Parg)
	{
		return self;
	}

	internal static unsafe std.ij* ConstructNodeAllocator(std.ij* self, std.ib* allocator)
	{
		return self;
	}

	/// <summary>
	/// As with the other tree-node constructors, neither the head pointer nor the count is written,
	/// so both must be set elsewhere before use.
	/// </summary>
	internal static unsafe std.ig* ConstructTreeNodes(std.ig* self, std.bo* _Parg, std.ib* _Al)
	{
		std.bo _P = *_Parg;
		return self;
	}

	[SpecialName]
	internal static unsafe std.ib* ConstructAllocator(std.ib* self, std.ib* other)
	{
		return self;
	}

	internal static unsafe std.ib* ConstructAllocator(std.ib* self)
	{
		return self;
	}

	internal static unsafe uint* dhw(uint* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Frees only the head node whose address sits at offset 4; the set's other nodes must be
	/// erased first.
	/// </summary>
	internal static unsafe void FreeHeadNode(std.ik* self)
	{
		delete((void*)(*(int*)((IntPtr)self + 4)));
	}

	/// <summary>
	/// Frees a whole subtree. The right child is erased recursively, then the loop steps to the
	/// left child and deletes the current node, so recursion depth follows right links only.
	/// Example: root A with left B and right C erases C's subtree, moves to B, deletes A, then
	/// repeats on B.
	/// </summary>
	internal static unsafe void EraseSubtree(std.ia* self, std.ig._Node* _Rootnode)
	{
		std.ig._Node* pnode = _Rootnode;
		// The byte at offset 17 is the nil marker. If the given root already is the nil node,
		// nothing is deleted, and the nil node itself is never freed.
		if (*(sbyte*)((IntPtr)_Rootnode + 17) == 0)
		{
			do
			{
				EraseSubtree(self, (std.ig._Node*)(*(int*)((IntPtr)pnode + 8)));
				// The left link at offset 0 must be read before delete frees the node it lives in.
				pnode = (std.ig._Node*)(*(int*)pnode);
				delete((void*)_Rootnode);
				_Rootnode = pnode;
			}
			while (*(sbyte*)((IntPtr)pnode + 17) == 0);
		}
	}

	/// <summary>
	/// Same in-place advance as the other overloads, but through the set's iterator type il.
	/// </summary>
	internal static unsafe std.bm* IncrementTreeIterator(std.bm* self)
	{
		IncrementTreeIterator((std.il*)self);
		return self;
	}

	internal static unsafe void dih(std.ih* self)
	{
		DestroyUIntSet((std.hy*)((IntPtr)self + 4));
	}

	internal static unsafe void dii(std.hz* self)
	{
		DestroyUIntSet((std.hy*)((IntPtr)self + 4));
	}

	internal static unsafe std.hu* GetNodeValue(std.hn._Node* _Pnode)
	{
		return (std.hu*)((IntPtr)_Pnode + 12);
	}

	/// <summary>
	/// The iterator's first int is a node address, and the value sits 12 bytes into that node.
	/// </summary>
	internal static unsafe std.hu* GetIteratorValue(std.bj* self)
	{
		return (std.hu*)(*(int*)self + 12);
	}

	internal static unsafe std.hu* GetPairIteratorValue(std.hs* self)
	{
		return (std.hu*)(*(int*)self + 12);
	}

	internal static unsafe std.bm* FindInTree(std.ia* self, std.bm* result, uint* _Keyval)
	{
		*(int*)result = FindTreeNode(self, _Keyval);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsNotEqual(std.bm* self, std.bm* _Right)
	{
		return !(*(int*)self == *(int*)_Right);
	}

	internal static unsafe std.bm* GetTreeEnd(std.ia* self, std.bm* result)
	{
		*(int*)result = *(int*)((IntPtr)self + 4);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.bm* self, std.bm* _Right)
	{
		return ((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
	}

	internal static unsafe std.bm* DecrementTreeIterator(std.bm* self)
	{
		DecrementTreeIterator((std.il*)self);
		return self;
	}

	/// <summary>
	/// Strict less-than on keys read as unsigned. For example, 4294967295 against 1 gives false,
	/// where a signed compare of the same bits (-1 &lt; 1) would give true. Equal keys give false
	/// in both orders.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dix(std.bo* self, uint* _Left, uint* _Right)
	{
		return (uint)(*(int*)_Left) < (uint)(*(int*)_Right);
	}

	/// <summary>
	/// For the uint set the stored value is the key itself, so the pointer is returned unchanged.
	/// </summary>
	internal static unsafe uint* GetKeyOfValue(uint* _Val)
	{
		return _Val;
	}

	internal static unsafe uint* GetNodeKey(std.ig._Node* _Pnode)
	{
		return (uint*)((IntPtr)_Pnode + 12);
	}

	internal static unsafe std.ig._Node* GetIteratorNode(std.il* self)
	{
		return (std.ig._Node*)(*(int*)self);
	}

	internal static unsafe std.bm* djc(std.bm* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// A fixed limit for the set's allocator; GetTreeMaxSize on the set returns the same value.
	/// </summary>
	internal static unsafe uint GetAllocatorMaxSize(std.ib* self)
	{
		return 1073741823U;
	}

	internal static unsafe uint GetTreeMaxSize(std.ia* self)
	{
		return 1073741823U;
	}

	/// <summary>
	/// Same head-slot scheme as the pair tree: offset 0 of the head tracks the leftmost node, 4 the
	/// root and 8 the rightmost.
	/// </summary>
	internal static unsafe std.ig._Node** GetLeftmostNode(std.ia* self)
	{
		return (std.ig._Node**)(*(int*)((IntPtr)self + 4));
	}

	internal static unsafe std.ig._Node** GetRightmostNode(std.ia* self)
	{
		return (std.ig._Node**)(*(int*)((IntPtr)self + 4) + 8);
	}

	internal static unsafe std.ig._Node** GetRootNode(std.ia* self)
	{
		return (std.ig._Node**)(*(int*)((IntPtr)self + 4) + 4);
	}

	internal static unsafe std.il* ConstructTreeConstIterator(std.il* self, std.ig._Node* _Pnode, std.ik* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe std.bm* ConstructTreeIterator(std.bm* self, std.ig._Node* _Pnode, std.ik* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	/// <summary>
	/// A uint needs no destruction, so this and the two overloads after it have empty bodies.
	/// </summary>
	internal static unsafe void djo(uint* _Ptr)
	{
	}

	internal static unsafe void djp(std.ib* self, uint* _Ptr)
	{
	}

	internal static unsafe void djq(std.ib* _Alval, uint* _Pdest)
	{
	}

	internal static unsafe std.bm* djs(std.bm* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards the count to djv with a second argument of 0 to obtain storage for a set node.
	/// </summary>
	internal static unsafe std.ig._Node* AllocateNodes(std.ij* self, uint _Count)
	{
		return djv(_Count, 0U);
	}

	internal static unsafe std.ig._Node** GetNodeLeft(std.ig._Node* _Pnode)
	{
		return (std.ig._Node**)_Pnode;
	}

	internal static unsafe std.ig._Node** GetNodeParent(std.ig._Node* _Pnode)
	{
		return (std.ig._Node**)((IntPtr)_Pnode + 4);
	}

	internal static unsafe std.ig._Node** GetNodeRight(std.ig._Node* _Pnode)
	{
		return (std.ig._Node**)((IntPtr)_Pnode + 8);
	}

	/// <summary>
	/// The value is a single uint at offset 12, so the color byte is at 16 and the nil marker at
	/// 17, the byte EraseSubtree tests.
	/// </summary>
	internal static unsafe sbyte* GetNodeColor(std.ig._Node* _Pnode)
	{
		return (sbyte*)((IntPtr)_Pnode + 16);
	}

	internal static unsafe sbyte* GetNodeIsNil(std.ig._Node* _Pnode)
	{
		return (sbyte*)((IntPtr)_Pnode + 17);
	}

	/// <summary>
	/// Follows the same null-skipping pattern as ConstructPair, but the value is one int write with
	/// no call in between, so flag is set straight after it.
	/// </summary>
	internal static unsafe void ConstructUInt(std.ib* self, uint* _Ptr, uint* _Val)
	{
		uint* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Ptr = *(int*)_Val;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe void ConstructUIntAt(std.ib* _Alval, uint* _Pdest, uint* _Src)
	{
		uint* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, (void*)_Pdest);
			}
		}
	}

	internal static unsafe uint* dkf(uint* _Val)
	{
		return _Val;
	}

	internal static unsafe uint* GetNodeValue(std.ig._Node* _Pnode)
	{
		return (uint*)((IntPtr)_Pnode + 12);
	}

	internal static unsafe void DeallocateNode(std.ij* self, std.ig._Node* _Ptr, uint _P1)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe uint* dkj(uint* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// InsertTreeNode is passed false as its last argument on every call from here.
	/// </summary>
	internal static unsafe std.io* dkk(std.ia* self, std.io* result, uint* _Val)
	{
		InsertTreeNode(self, result, BuyTreeNode((std.ik*)self, _Val), false);
		return result;
	}

	/// <summary>
	/// Passes code on to dkl with false as the second argument and returns dkl's answer unchanged.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool dkm(uint code)
	{
		return dkl(code, false);
	}

	/// <summary>
	/// This and GetConstIteratorPointer return the same address, node plus 12, where the two-int
	/// pair is stored.
	/// </summary>
	internal static unsafe std.iu* GetConstIteratorValue(std.it* self)
	{
		return (std.iu*)(*(int*)self + 12);
	}

	internal static unsafe std.iu* GetConstIteratorPointer(std.it* self)
	{
		return (std.iu*)(*(int*)self + 12);
	}

	internal static unsafe std.iq* FindInTree(std.ir* self, std.iq* result, uint* _Keyval)
	{
		*(int*)result = FindTreeNode(self, _Keyval);
		return result;
	}

	internal static unsafe std.it* ConstructTreeConstIterator(std.it* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe std.bs* ConstructTreeIterator(std.bs* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// The element count for this tree is also kept at offset 8.
	/// </summary>
	internal static unsafe uint GetTreeSize(std.ir* self)
	{
		return (uint)(*(int*)((IntPtr)self + 8));
	}

	internal static unsafe std.bs* IncrementTreeIterator(std.bs* self)
	{
		IncrementTreeIterator((std.it*)self);
		return self;
	}

	/// <summary>
	/// The iterator types bs and iq are both advanced through the it overload, so they share one
	/// node-pointer layout.
	/// </summary>
	internal static unsafe std.iq* IncrementTreeIterator(std.iq* self)
	{
		IncrementTreeIterator((std.it*)self);
		return self;
	}

	internal static unsafe uint* GetKeyOfValue(std.iu* _Val)
	{
		return (uint*)_Val;
	}

	/// <summary>
	/// The pair's first int is the key, at node offset 12.
	/// </summary>
	internal static unsafe uint* GetNodeKey(std.iv._Node* _Pnode)
	{
		return (uint*)((IntPtr)_Pnode + 12);
	}

	internal static unsafe std.iq* dle(std.iq* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// This tree and its allocator share one fixed limit, matching GetTreeMaxSize below.
	/// </summary>
	internal static unsafe uint GetAllocatorMaxSize(std.ja* self)
	{
		return 536870911U;
	}

	internal static unsafe uint GetTreeMaxSize(std.ir* self)
	{
		return 536870911U;
	}

	internal static unsafe std.iq* dlk(std.iq* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// A pair here is two 32-bit fields copied one after the other, so the copy is shallow and
	/// needs no later cleanup; DestroyPair for this type is empty.
	/// </summary>
	internal static unsafe std.iu* CopyPair(std.iu* self, std.iu* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((IntPtr)self + 4) = *(int*)((IntPtr)_Right + 4);
		return self;
	}

	/// <summary>
	/// Same shape as the set-pair ConstructPair, but both fields are plain ints, so nothing between
	/// the two writes can fail part-way through a copy.
	/// </summary>
	internal static unsafe void ConstructPair(std.ja* self, std.iu* _Ptr, std.iu* _Val)
	{
		std.iu* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Ptr = *(int*)_Val;
				*(int*)((IntPtr)_Ptr + 4) = *(int*)((IntPtr)_Val + 4);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe void ConstructPairAt(std.ja* _Alval, std.iu* _Pdest, std.iu* _Src)
	{
		std.iu* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				*(int*)((IntPtr)_Pdest + 4) = *(int*)((IntPtr)_Src + 4);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, (void*)_Pdest);
			}
		}
	}

	internal static unsafe std.iu* dlu(std.iu* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Node creation by BuyTreeNode happens before InsertTreeNode links it at the hint.
	/// </summary>
	internal static unsafe std.iq* InsertWithHint(std.ir* self, std.iq* result, std.bs _Where, std.iu* _Val)
	{
		InsertTreeNode(self, result, _Where, BuyTreeNode((std.ix*)self, _Val));
		return result;
	}

	internal static unsafe std.iu* GetIteratorValue(std.bs* self)
	{
		return (std.iu*)(*(int*)self + 12);
	}

	internal static unsafe std.iu* GetPairIteratorValue(std.iq* self)
	{
		return (std.iu*)(*(int*)self + 12);
	}

	internal static unsafe std.iw* ConstructTreeValue(std.iw* self, std.bn _Parg)
	{
		return self;
	}

	internal static unsafe std.jf* ConstructNodeAllocator(std.jf* self, std.ja* allocator)
	{
		return self;
	}

	internal static unsafe std.iv* ConstructTreeNodes(std.iv* self, std.bn* _Parg, std.ja* _Al)
	{
		std.bn _P = *_Parg;
		return self;
	}

	/// <summary>
	/// Forwards the count to dme with a second argument of 0 for this tree's node storage.
	/// </summary>
	internal static unsafe std.iv._Node* AllocateNodes(std.jf* self, uint _Count)
	{
		return dme(_Count, 0U);
	}

	[SpecialName]
	internal static unsafe std.ja* ConstructAllocator(std.ja* self, std.ja* other)
	{
		return self;
	}

	internal static unsafe std.ja* ConstructAllocator(std.ja* self)
	{
		return self;
	}

	internal static unsafe void FreeHeadNode(std.ix* self)
	{
		delete((void*)(*(int*)((IntPtr)self + 4)));
	}

	/// <summary>
	/// Same subtree walk as the set's EraseSubtree, but for this node layout the stop marker is the byte at offset 21
	/// rather than 17.
	/// </summary>
	internal static unsafe void EraseSubtree(std.ir* self, std.iv._Node* _Rootnode)
	{
		std.iv._Node* pnode = _Rootnode;
		if (*(sbyte*)((IntPtr)_Rootnode + 21) == 0)
		{
			do
			{
				EraseSubtree(self, (std.iv._Node*)(*(int*)((IntPtr)pnode + 8)));
				// The left link is read first because the delete on the next line frees the node
				// that holds it.
				pnode = (std.iv._Node*)(*(int*)pnode);
				delete((void*)_Rootnode);
				_Rootnode = pnode;
			}
			while (*(sbyte*)((IntPtr)pnode + 21) == 0);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.bs* self, std.bs* _Right)
	{
		return ((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsNotEqual(std.bs* self, std.bs* _Right)
	{
		return !(*(int*)self == *(int*)_Right);
	}

	internal static unsafe std.iv._Node* GetIteratorNode(std.it* self)
	{
		return (std.iv._Node*)(*(int*)self);
	}

	internal static unsafe std.iv._Node** GetRightmostNode(std.ir* self)
	{
		return (std.iv._Node**)(*(int*)((IntPtr)self + 4) + 8);
	}

	internal static unsafe std.iv._Node** GetRootNode(std.ir* self)
	{
		return (std.iv._Node**)(*(int*)((IntPtr)self + 4) + 4);
	}

	/// <summary>
	/// The two-int value occupies offsets 12 to 19, so the color byte is at 20 and the nil marker
	/// at 21.
	/// </summary>
	internal static unsafe sbyte* GetNodeColor(std.iv._Node* _Pnode)
	{
		return (sbyte*)((IntPtr)_Pnode + 20);
	}

	/// <summary>
	/// An int pair owns nothing, so this and the allocator-based destroy methods below do no work.
	/// </summary>
	internal static unsafe void DestroyPair(std.iu* _Ptr)
	{
	}

	internal static unsafe void DestroyPairWithAllocator(std.ja* self, std.iu* _Ptr)
	{
	}

	internal static unsafe void DestroyPairAt(std.ja* _Alval, std.iu* _Pdest)
	{
	}

	internal static unsafe std.iu* dmz(std.iu* _Val)
	{
		return _Val;
	}

	internal static unsafe std.iu* GetNodeValue(std.iv._Node* _Pnode)
	{
		return (std.iu*)((IntPtr)_Pnode + 12);
	}

	internal static unsafe void DeallocateNode(std.jf* self, std.iv._Node* _Ptr, uint _P1)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe sbyte* GetNodeIsNil(std.iv._Node* _Pnode)
	{
		return (sbyte*)((IntPtr)_Pnode + 21);
	}

	internal static unsafe std.iv._Node** GetNodeParent(std.iv._Node* _Pnode)
	{
		return (std.iv._Node**)((IntPtr)_Pnode + 4);
	}

	internal static unsafe std.iv._Node** GetNodeRight(std.iv._Node* _Pnode)
	{
		return (std.iv._Node**)((IntPtr)_Pnode + 8);
	}

	internal static unsafe std.bs* DecrementTreeIterator(std.bs* self)
	{
		DecrementTreeIterator((std.it*)self);
		return self;
	}

	internal static unsafe std.iq* GetTreeEnd(std.ir* self, std.iq* result)
	{
		*(int*)result = *(int*)((IntPtr)self + 4);
		return result;
	}

	internal static unsafe std.it* ConstructTreeConstIterator(std.it* self, std.iv._Node* _Pnode, std.ix* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe std.bs* ConstructTreeIterator(std.bs* self, std.iv._Node* _Pnode, std.ix* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe std.iq* ConstructPairIterator(std.iq* self, std.iv._Node* _Pnode, std.ix* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	internal static unsafe std.iv._Node** GetNodeLeft(std.iv._Node* _Pnode)
	{
		return (std.iv._Node**)_Pnode;
	}

	internal static unsafe std.iv._Node** GetLeftmostNode(std.ir* self)
	{
		return (std.iv._Node**)(*(int*)((IntPtr)self + 4));
	}

	/// <summary>
	/// Passes the same address to DestroyTree under the tree type ir.
	/// </summary>
	internal static unsafe void dnq(std.je* self)
	{
		DestroyTree((std.ir*)self);
	}

	/// <summary>
	/// Stores object_ in the static auj, which every caller shares, and returns self unchanged; a
	/// later call overwrites the earlier pointer.
	/// </summary>
	internal static unsafe BugSlayerUtil.jg* dnw(BugSlayerUtil.jg* self, BugSlayerUtil.BugSlayerClient* object_)
	{
		auj = object_;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool dnx()
	{
		return avr;
	}

	/// <summary>
	/// Only two fields are written: the 16-bit type tag at offset 0 (set to 22) and iSrc at offset
	/// 8. Any other bytes of self keep whatever they held before.
	/// </summary>
	internal static unsafe _variant_t* ConstructVariant(_variant_t* self, int iSrc)
	{
		*(short*)self = 22;
		*(int*)((IntPtr)self + 8) = iSrc;
		return self;
	}

	/// <summary>
	/// Reads the int saved at offset 4 of self and gives it to SetLastError, so that value becomes
	/// the thread's last-error code again.
	/// </summary>
	internal static unsafe void RestoreLastError(BugSlayerUtil.BuilderHelp.ji* self)
	{
		SetLastError((uint)(*(int*)((IntPtr)self + 4)));
	}

	internal static unsafe std.jm* GetConstIteratorValue(std.jl* self)
	{
		return (std.jm*)(*(int*)self + 12);
	}

	internal static unsafe std.jm* GetConstIteratorPointer(std.jl* self)
	{
		return (std.jm*)(*(int*)self + 12);
	}

	/// <summary>
	/// The attribute lets the bare catch also see corrupted-state exceptions, so a failure inside
	/// InitializeCriticalSection is returned as an HRESULT. A normal completion returns 0.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	internal static unsafe int CriticalSection_Init(BugSlayerUtil.CComCriticalSection* self)
	{
		int result = 0;
		try
		{
			InitializeCriticalSection((_RTL_CRITICAL_SECTION*)self);
		}
		catch
		{
			// The native exception code chooses the result: one specific code maps to
			// E_OUTOFMEMORY, and every other code maps to E_FAIL.
			int exceptionCode = Marshal.GetExceptionCode();
			int num;
			if (-1073741801 != exceptionCode)
			{
				num = HResults.E_FAIL;
			}
			else
			{
				num = HResults.E_OUTOFMEMORY;
			}
			result = num;
		}
		return result;
	}

	internal static unsafe std.jj* FindInTree(std.jk* self, std.jj* result, uint* _Keyval)
	{
		*(int*)result = FindTreeNode(self, _Keyval);
		return result;
	}

	/// <summary>
	/// A default iterator again holds a null node pointer, distinct from the end position.
	/// </summary>
	internal static unsafe std.jl* ConstructTreeConstIterator(std.jl* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe std.bt* ConstructTreeIterator(std.bt* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// This tree's count is also read from offset 8.
	/// </summary>
	internal static unsafe uint GetTreeSize(std.jk* self)
	{
		return (uint)(*(int*)((IntPtr)self + 8));
	}

	internal static unsafe std.bt* IncrementTreeIterator(std.bt* self)
	{
		IncrementTreeIterator((std.jl*)self);
		return self;
	}

	internal static unsafe std.jj* IncrementTreeIterator(std.jj* self)
	{
		IncrementTreeIterator((std.jl*)self);
		return self;
	}

	/// <summary>
	/// The same unsigned strict less-than as dix, provided for the bn comparator type.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool doy(std.bn* self, uint* _Left, uint* _Right)
	{
		return (uint)(*(int*)_Left) < (uint)(*(int*)_Right);
	}

	internal static unsafe uint* GetKeyOfValue(std.jm* _Val)
	{
		return (uint*)_Val;
	}

	internal static unsafe uint* GetNodeKey(std.jp._Node* _Pnode)
	{
		return (uint*)((IntPtr)_Pnode + 12);
	}

	internal static unsafe bool* dpc(bool* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.jj* dpd(std.jj* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// This allocator and the jk tree report the same fixed limit.
	/// </summary>
	internal static unsafe uint GetAllocatorMaxSize(std.ju* self)
	{
		return 536870911U;
	}

	internal static unsafe uint GetTreeMaxSize(std.jk* self)
	{
		return 536870911U;
	}

	internal static unsafe bool* dpj(bool* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.jj* dpk(std.jj* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Placement form of new: no memory is obtained, the size is ignored and the given address is
	/// returned, so construction happens in storage the caller already owns.
	/// </summary>
	internal static unsafe void* @new(uint _P0, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// Matching placement delete: there is nothing to free because placement new obtained nothing.
	/// </summary>
	internal static unsafe void delete(void* first, void* second)
	{
	}

	internal static unsafe uint* dpo(uint* _Arg)
	{
		return _Arg;
	}

	internal static unsafe uint* dpr(uint* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Shallow copy of both 32-bit fields; nothing is owned, so there is no cleanup counterpart.
	/// </summary>
	internal static unsafe std.jm* CopyPair(std.jm* self, std.jm* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((IntPtr)self + 4) = *(int*)((IntPtr)_Right + 4);
		return self;
	}

	/// <summary>
	/// The null-destination and copy behaviour match the pair ConstructPair for the ja allocator
	/// above.
	/// </summary>
	internal static unsafe void ConstructPair(std.ju* self, std.jm* _Ptr, std.jm* _Val)
	{
		std.jm* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Ptr = *(int*)_Val;
				*(int*)((IntPtr)_Ptr + 4) = *(int*)((IntPtr)_Val + 4);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe void ConstructPairAt(std.ju* _Alval, std.jm* _Pdest, std.jm* _Src)
	{
		std.jm* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest == null)
			{
				flag = true;
			}
			else
			{
				*(int*)_Pdest = *(int*)_Src;
				*(int*)((IntPtr)_Pdest + 4) = *(int*)((IntPtr)_Src + 4);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete((void*)ptr, (void*)_Pdest);
			}
		}
	}

	internal static unsafe std.jm* dpw(std.jm* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Node creation by BuyTreeNode happens before InsertTreeNode links it at the hint.
	/// </summary>
	internal static unsafe std.jj* InsertWithHint(std.jk* self, std.jj* result, std.bt _Where, std.jm* _Val)
	{
		InsertTreeNode(self, result, _Where, BuyTreeNode((std.jr*)self, _Val));
		return result;
	}

	/// <summary>
	/// The iterator's node address plus 12 gives the stored two-int pair.
	/// </summary>
	internal static unsafe std.jm* GetIteratorValue(std.bt* self)
	{
		return (std.jm*)(*(int*)self + 12);
	}
}
