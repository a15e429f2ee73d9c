/*
 * Declares the reference-counted string record, COM error codes, interface holders, and the
 * vector, pair, node and tree shapes behind the appearance map. A _bstr_t points to a Data_t that
 * several values may share: copies add to m_RefCount, and the last release frees both text buffers
 * and the record. AppearanceNode reuses the head-sentinel tree layout, keyed by
 * eAppearanceSettings.
 */
using System.Runtime.InteropServices;

internal unsafe struct _bstr_t {
    internal Data_t* m_Data;

    internal unsafe struct Data_t {
        /// <summary>
        /// m_wstr holds the BSTR text. m_str is a narrow copy that stays null until BstrLessNoCase
        /// builds it.
        /// </summary>
        internal char* m_wstr;
        internal sbyte* m_str;
        /// <summary>
        /// The shown helpers change this count only through Interlocked calls.
        /// </summary>
        internal int m_RefCount;
    }
}

/// <summary>
/// Failure HRESULTs that are returned directly or raised through AtlThrow and _com_issue_error.
/// </summary>
internal static class HResults {
    internal const int E_FAIL = unchecked((int)0x80004005);
    internal const int E_POINTER = unchecked((int)0x80004003);
    internal const int E_OUTOFMEMORY = unchecked((int)0x8007000E);
}

/// <summary>
/// Holds a raw interface pointer; TradingProfilePtrDeref raises E_POINTER instead of returning
/// null.
/// </summary>
internal unsafe struct TradingProfilePtr {
    internal ITS_TradingCenter.ITC_TradingProfile* m_pInterface;
}

internal unsafe struct ManualTradingPtr {
    internal ITS_TradingCenter.ITC_ManualTrading* m_pInterface;
}

namespace std {
    internal struct BstrAllocator {}

    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct BstrVector {
        /// <summary>
        /// _Myfirst == _Mylast marks an empty vector, which is the test BstrVectorEmpty uses.
        /// </summary>
        [FieldOffset(0)] internal _bstr_t* _Myfirst;
        [FieldOffset(4)] internal _bstr_t* _Mylast;
        [FieldOffset(8)] internal _bstr_t* _Myend;
        [FieldOffset(12)] internal BstrAllocator _Alval;
    }

    internal unsafe struct BstrVectorIterator {
        internal _bstr_t* _Ptr;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal struct AppearancePair {
        [FieldOffset(0)] internal appearance_settings.eAppearanceSettings first;
        [FieldOffset(4)] internal _bstr_t second;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal struct AppearanceSourcePair {
        [FieldOffset(0)] internal appearance_settings.eAppearanceSettings first;
        [FieldOffset(4)] internal _bstr_t second;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct AppearanceNode {
        [FieldOffset(0)] internal AppearanceNode* _Left;
        [FieldOffset(4)] internal AppearanceNode* _Parent;
        [FieldOffset(8)] internal AppearanceNode* _Right;
        /// <summary>
        /// The pair occupies 8 bytes, a 4-byte key followed by the _bstr_t's single data pointer,
        /// so the colour flag sits at 20.
        /// </summary>
        [FieldOffset(12)] internal AppearancePair _Myval;
        [FieldOffset(20)] internal sbyte _Color;
        [FieldOffset(21)] internal sbyte _Isnil;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct AppearanceTree {
        [FieldOffset(4)] internal AppearanceNode* _Myhead;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct AppearanceTreeVal {
        [FieldOffset(4)] internal AppearanceNode* _Myhead;
    }

    internal unsafe struct AppearanceConstIterator {
        internal AppearanceNode* _Ptr;
    }

    internal unsafe struct AppearanceIterator {
        internal AppearanceNode* _Ptr;
    }

    internal unsafe struct AppearanceTreeIterator {
        internal AppearanceNode* _Ptr;
    }

    internal struct AppearanceMap {}

    internal struct AppearanceLess {}

    internal struct AppearancePairAllocator {}

    internal struct AppearanceNodeAllocator {}
}
