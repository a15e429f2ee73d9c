/*
 * Declares raw memory views of an ATL growable array, a safe-array holder, small-buffer narrow and
 * wide strings, and two red-black tree shapes. The helpers in Module1 walk, erase and destroy
 * these structures. Each tree is reached through a head node stored at offset 4. The head's
 * _Parent points at the root and its _Right at the rightmost node, and any node with nonzero
 * _Isnil marks the end. The strings keep text inline in _Buf until _Myres reaches the buffer size;
 * from then on _Ptr owns a heap block.
 */
using System.Runtime.InteropServices;

namespace ATL {
    /// <summary>
    /// Growable array of 16-bit items. m_nSize counts used slots and m_nAllocSize counts allocated
    /// ones, and SimpleArrayAdd grows m_aT when the two are equal.
    /// </summary>
    internal unsafe struct SimpleArrayWChar {
        internal ushort* m_aT;
        internal int m_nSize;
        internal int m_nAllocSize;
    }

    /// <summary>
    /// Holds a SAFEARRAY that ComSafeArrayDestruct and ComSafeArrayDestroy first unlock and then
    /// destroy, clearing m_psa only if both steps succeed.
    /// </summary>
    internal unsafe struct ComSafeArray {
        internal tagSAFEARRAY* m_psa;
    }
}

namespace std {
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct NarrowString {
        /// <summary>
        /// _Buf and _Ptr overlap. Text lives inline while _Myres is below 16, which allows 15 chars
        /// plus a terminator; otherwise it lives in the heap block at _Ptr, which NarrowStringTidy
        /// frees.
        /// </summary>
        [FieldOffset(0)] internal fixed sbyte _Buf[16];
        [FieldOffset(0)] internal sbyte* _Ptr;
        [FieldOffset(16)] internal uint _Mysize;
        [FieldOffset(20)] internal uint _Myres;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct WideString {
        /// <summary>
        /// Eight inline chars fill the same 16 bytes as the narrow buffer, so the inline capacity
        /// is 7; once _Myres reaches 8 the text is on the heap.
        /// </summary>
        [FieldOffset(0)] internal fixed char _Buf[8];
        [FieldOffset(0)] internal char* _Ptr;
        [FieldOffset(16)] internal uint _Mysize;
        [FieldOffset(20)] internal uint _Myres;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct NameIndexNode {
        /// <summary>
        /// The pointer fields sit 4 bytes apart, so the layout only holds with 4-byte pointers.
        /// Bytes 12 to 63 are not declared here, so only the links and flags are reachable through
        /// this struct.
        /// </summary>
        [FieldOffset(0)] internal NameIndexNode* _Left;
        [FieldOffset(4)] internal NameIndexNode* _Parent;
        [FieldOffset(8)] internal NameIndexNode* _Right;
        [FieldOffset(64)] internal sbyte _Color;
        [FieldOffset(65)] internal sbyte _Isnil;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct NameIndexTree {
        /// <summary>
        /// Head sentinel: end iterators point here, and erasure stops at any node whose _Isnil is
        /// nonzero.
        /// </summary>
        [FieldOffset(4)] internal NameIndexNode* _Myhead;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct NameIndexTreeVal {
        [FieldOffset(4)] internal NameIndexNode* _Myhead;
    }

    internal unsafe struct NameIndexConstIterator {
        internal NameIndexNode* _Ptr;
    }

    internal unsafe struct NameIndexIterator {
        internal NameIndexNode* _Ptr;
    }

    internal unsafe struct NameIndexTreeIterator {
        internal NameIndexNode* _Ptr;
    }

    internal struct NameIndexMap {}

    internal struct NameIndexNodeAllocator {}

    [StructLayout(LayoutKind.Explicit)]
    internal struct TextPair {
        [FieldOffset(0)] internal int first;
        /// <summary>
        /// second starts right after the 4-byte key, so the pair spans 4 + 24 bytes and the node's
        /// colour flag lies beyond it.
        /// </summary>
        [FieldOffset(4)] internal WideString second;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct TextNode {
        [FieldOffset(0)] internal TextNode* _Left;
        [FieldOffset(4)] internal TextNode* _Parent;
        [FieldOffset(8)] internal TextNode* _Right;
        [FieldOffset(12)] internal TextPair _Myval;
        [FieldOffset(44)] internal sbyte _Color;
        [FieldOffset(45)] internal sbyte _Isnil;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct TextTree {
        [FieldOffset(4)] internal TextNode* _Myhead;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct TextTreeVal {
        [FieldOffset(4)] internal TextNode* _Myhead;
    }

    internal unsafe struct TextConstIterator {
        internal TextNode* _Ptr;
    }

    internal unsafe struct TextIterator {
        internal TextNode* _Ptr;
    }

    internal unsafe struct TextTreeIterator {
        internal TextNode* _Ptr;
    }

    internal struct TextMap {}

    internal struct TextPairAllocator {}

    internal struct TextNodeAllocator {}
}
