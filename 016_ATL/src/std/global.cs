/*
 * Declares global-namespace structs that Module1's imports use as pointer targets for handles,
 * rectangles, sizes, points, critical sections and SAFEARRAYs. _GUID and tagVARIANT are the only
 * types here given a fixed size, 16 bytes each through StructLayout, which this using brings in.
 */
using System.Runtime.InteropServices;

internal struct _RTL_CRITICAL_SECTION {}
internal struct _variant_t {}
internal struct CButtonST {}
internal struct CButtonSTRenderer {}
internal struct cj {}
internal struct ck {}
internal struct ListenerRoot {}
internal struct CMCPropertyDialogWrap {}
internal struct dj {}
internal struct HBITMAP__ {}
internal struct HBRUSH__ {}
internal struct HDC__ {}
internal struct HFONT__ {}
internal struct HMENU__ {}
internal struct HPEN__ {}
internal struct HWND__ {}
internal struct MenuButton {}
internal struct nu {}
internal struct nv {}
internal struct tagDRAWITEMSTRUCT {}
internal struct tagMenuItemData {}
internal struct tagPOINT {}
internal struct tagRECT {}
internal struct tagSAFEARRAY {}
internal struct tagSIZE {}
internal struct type_info {}
internal struct IQtyCalculatorWndPtr {}

/// <summary>
/// A GUID, compared as four 32-bit words.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _GUID {}

/// <summary>
/// A VARIANT: 16 bytes, the type in its first two.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct tagVARIANT {}
