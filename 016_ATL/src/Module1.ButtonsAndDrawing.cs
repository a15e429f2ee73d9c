internal partial class Module1
{
	/// <summary>
	/// Returns the element VARTYPE of a SAFEARRAY, but reports VT_DISPATCH (9) in place of
	/// VT_UNKNOWN (13) when the array's feature flags carry both FADF_HAVEIID (0x40) and
	/// FADF_DISPATCH (0x400). A failing HRESULT from SafeArrayGetVartype is passed back at once,
	/// leaving *pvtType as that call wrote it.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int GetActualVartype(tagSAFEARRAY* psaArray, ushort* pvtType)
	{
		int hr = SafeArrayGetVartype(psaArray, pvtType);
		if (hr < 0)
		{
			return hr;
		}
		if (pvtType != null && *pvtType == 13 && psaArray != null)
		{
			// The 16-bit fFeatures field sits two bytes into SAFEARRAY, after cDims. For example,
			// features 0x0440 with type 13 becomes 9, while features 0x0040 alone keeps 13.
			ushort features = *(ushort*)((nuint)psaArray + (nuint)2);
			if (((uint)features & 0x40u) != 0 && ((uint)features & 0x400u) != 0)
			{
				*(short*)pvtType = 9;
			}
		}
		return hr;
	}

	/// <summary>
	/// Wraps memcpy_s so that a failed copy throws through AtlThrow and does not return an error
	/// number. The destination capacity _S1max must be at least _N, or memcpy_s reports an error.
	/// </summary>
	internal static unsafe void CheckedMemcpy(void* _S1, uint _S1max, void* _S2, uint _N)
	{
		// memcpy_s error codes become HRESULTs passed to AtlThrow. 80 (STRUNCATE) counts as success, 12
		// (ENOMEM) becomes E_OUTOFMEMORY, 22 and 34 (EINVAL, ERANGE) become E_INVALIDARG, and
		// anything else becomes E_FAIL.
		switch (memcpy_s(_S1, _S1max, _S2, _N))
		{
		case 0:
		case 80:
			break;
		case 12:
			AtlThrow(HResults.E_OUTOFMEMORY);
			break;
		case 22:
		case 34:
			AtlThrow(-2147024809);
			break;
		default:
			AtlThrow(HResults.E_FAIL);
			break;
		}
	}

	/// <summary>
	/// Moves the 16 bytes of the variant into pDest after clearing what pDest held, so ownership of
	/// any contained value passes to pDest. Returns E_POINTER for a null destination. It passes
	/// back a VariantClear failure unchanged, and in that case the source is left untouched.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int VariantDetach(ATL.CComVariant* variant, tagVARIANT* pDest)
	{
		if (pDest == null)
		{
			return HResults.E_POINTER;
		}
		int num = VariantClear(pDest);
		if (num >= 0)
		{
			// 16 bytes is the size of a VARIANT. The error mapping matches CheckedMemcpy.
			switch (memcpy_s((void*)pDest, 16u, (void*)variant, 16u))
			{
			case 0:
			case 80:
				break;
			case 12:
				AtlThrow(HResults.E_OUTOFMEMORY);
				break;
			case 22:
			case 34:
				AtlThrow(-2147024809);
				break;
			default:
				AtlThrow(HResults.E_FAIL);
				break;
			}
			*(short*)variant = 0;
			num = 0;
		}
		return num;
	}

	/// <summary>
	/// Tears down the range_error through DestroyException as its base std.exception.
	/// </summary>
	internal static unsafe void RangeErrorDestroy(std.range_error* error)
	{
		DestroyException((std.exception*)error);
	}

	/// <summary>
	/// Handles focus loss. It forwards the current message to the previous window procedure first.
	/// Then, if the flag that ButtonIsTrackingEnabled reads (bit 0 at offset 40) and bit 0 of the
	/// state byte at offset 60 are both set, it clears that state bit and repaints the button.
	/// Returns 0 on every path.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int ButtonOnKillFocus(CButtonST* button, HWND__* hWnd)
	{
		// Offset 24 holds a pointer to the current message, whose message, wParam and lParam sit
		// at offsets 4, 8 and 12. When this pointer is null, nothing is forwarded.
		ATL._ATL_MSG* wndMsg = (ATL._ATL_MSG*)(*(int*)((nuint)button + (nuint)24));
		if (wndMsg != null)
		{
			// Offset 32 holds the previous window procedure and offset 4 the window handle, so
			// this call runs the default handling for the subclassed button.
			CallWindowProcW((delegate* unmanaged[Stdcall]<HWND__*, uint, uint, nint, nint>)(*(int*)((nuint)button + (nuint)32)), *(int*)((nuint)button + (nuint)4), (uint)(*(int*)((nuint)wndMsg + (nuint)4)), (uint)(*(int*)((nuint)wndMsg + (nuint)8)), *(int*)((nuint)wndMsg + (nuint)12));
		}
		if (((uint)(*(int*)((nuint)button + (nuint)40)) & 1u) != 0)
		{
			byte flags = *(byte*)((nuint)button + (nuint)60);
			if ((flags & 1) != 0)
			{
				*(sbyte*)((nuint)button + (nuint)60) = (sbyte)(flags & 0xFE);
				// A null rectangle with bErase 1 invalidates the whole client area and has the
				// background erased on the next paint.
				InvalidateRect(*(int*)((nuint)button + (nuint)4), null, 1);
			}
		}
		return 0;
	}

	/// <summary>
	/// Does the same state-bit clearing and repaint as ButtonOnKillFocus, without forwarding any
	/// message.
	/// </summary>
	internal static unsafe void ButtonCancelHover(CButtonST* button)
	{
		if (((uint)(*(int*)((nuint)button + (nuint)40)) & 1u) != 0)
		{
			byte flags = *(byte*)((nuint)button + (nuint)60);
			if ((flags & 1) != 0)
			{
				*(sbyte*)((nuint)button + (nuint)60) = (sbyte)(flags & 0xFE);
				InvalidateRect(*(int*)((nuint)button + (nuint)4), null, 1);
			}
		}
	}

	/// <summary>
	/// Matches ButtonOnKillFocus step for step, but returns no result.
	/// </summary>
	internal static unsafe void ButtonOnCancelMode(CButtonST* button)
	{
		ATL._ATL_MSG* wndMsg = (ATL._ATL_MSG*)(*(int*)((nuint)button + (nuint)24));
		if (wndMsg != null)
		{
			CallWindowProcW((delegate* unmanaged[Stdcall]<HWND__*, uint, uint, nint, nint>)(*(int*)((nuint)button + (nuint)32)), *(int*)((nuint)button + (nuint)4), (uint)(*(int*)((nuint)wndMsg + (nuint)4)), (uint)(*(int*)((nuint)wndMsg + (nuint)8)), *(int*)((nuint)wndMsg + (nuint)12));
		}
		if (((uint)(*(int*)((nuint)button + (nuint)40)) & 1u) != 0)
		{
			byte flags = *(byte*)((nuint)button + (nuint)60);
			if ((flags & 1) != 0)
			{
				*(sbyte*)((nuint)button + (nuint)60) = (sbyte)(flags & 0xFE);
				InvalidateRect(*(int*)((nuint)button + (nuint)4), null, 1);
			}
		}
	}

	/// <summary>
	/// Releases mouse capture and repaints only while bit 0 of the state byte is set. Note that it
	/// does not clear that bit. The handled flag at offset 36, which ButtonIsMsgHandled reads, is
	/// reset to 0 in every case.
	/// </summary>
	internal static unsafe void ButtonOnCaptureChanged(CButtonST* button, HWND__* pWnd)
	{
		if ((*(byte*)((nuint)button + (nuint)60) & 1) != 0)
		{
			ReleaseCapture();
			InvalidateRect(*(int*)((nuint)button + (nuint)4), null, 1);
		}
		*(int*)((nuint)button + (nuint)36) = 0;
	}

	/// <summary>
	/// If a cursor handle is stored at offset 52, it is made current and 1 is returned, which tells
	/// the system the cursor has been set. Otherwise the handled flag is cleared and 0 is returned.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int ButtonOnSetCursor(CButtonST* button, HWND__* pWnd, uint nHitTest, uint message)
	{
		uint dwCursor = (uint)(*(int*)((nuint)button + (nuint)52));
		if (dwCursor != 0)
		{
			SetCursor(dwCursor);
			return 1;
		}
		*(int*)((nuint)button + (nuint)36) = 0;
		return 0;
	}

	/// <summary>
	/// Forwards the current message, then frees the DC at offset 64 and the GDI object at offset
	/// 68. Each field is zeroed only when its delete succeeds, so a failed delete leaves the old
	/// handle in place.
	/// </summary>
	internal static unsafe void ButtonOnDestroy(CButtonST* button)
	{
		ATL._ATL_MSG* wndMsg = (ATL._ATL_MSG*)(*(int*)((nuint)button + (nuint)24));
		if (wndMsg != null)
		{
			CallWindowProcW((delegate* unmanaged[Stdcall]<HWND__*, uint, uint, nint, nint>)(*(int*)((nuint)button + (nuint)32)), *(int*)((nuint)button + (nuint)4), (uint)(*(int*)((nuint)wndMsg + (nuint)4)), (uint)(*(int*)((nuint)wndMsg + (nuint)8)), *(int*)((nuint)wndMsg + (nuint)12));
		}
		uint hMask = (uint)(*(int*)((nuint)button + (nuint)64));
		if (((hMask != 0) && (DeleteDC(hMask) != 0)))
		{
			*(int*)((nuint)button + (nuint)64) = 0;
		}
		if (DeleteObject(*(int*)((nuint)button + (nuint)68)) != 0)
		{
			*(int*)((nuint)button + (nuint)68) = 0;
		}
	}

	/// <summary>
	/// Forwards the current message to the previous procedure and returns its result, or returns 0
	/// when no message pointer is set. It reads offsets 4, 24 and 32 with the same layout as the
	/// button.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int DefaultWindowProc(ATL.pb* window)
	{
		ATL._ATL_MSG* wndMsg = (ATL._ATL_MSG*)(*(int*)((nuint)window + (nuint)24));
		int result = 0;
		if (wndMsg != null)
		{
			int lParam = *(int*)((nuint)wndMsg + (nuint)12);
			uint wParam = (uint)(*(int*)((nuint)wndMsg + (nuint)8));
			uint Msg = (uint)(*(int*)((nuint)wndMsg + (nuint)4));
			result = CallWindowProcW((delegate* unmanaged[Stdcall]<HWND__*, uint, uint, nint, nint>)(*(int*)((nuint)window + (nuint)32)), *(int*)((nuint)window + (nuint)4), Msg, wParam, lParam);
		}
		return result;
	}

	/// <summary>
	/// The memory-DC layout is: offset 0 memory DC, 8 target DC, 12 to 24 the bounds (left, top,
	/// right, bottom), 28 the off-screen bitmap, 32 the bitmap selected before, and 36 the active
	/// flag. Releasing discards the drawing without copying it to the target, and does nothing when
	/// the flag is clear.
	/// </summary>
	internal static unsafe void MemoryDCRelease(CustomDraw.CMemoryDCEx* memDC)
	{
		if (*(byte*)((nuint)memDC + (nuint)36) != 0)
		{
			// The original bitmap must be reselected first, because GDI refuses to delete a bitmap
			// that is still selected into a DC.
			SelectObject(*(int*)memDC, *(int*)((nuint)memDC + (nuint)32));
			int hMemDC = *(int*)memDC;
			if (((hMemDC != 0) && (DeleteDC(hMemDC) != 0)))
			{
				*(int*)memDC = 0;
			}
			*(int*)memDC = 0;
			*(int*)((nuint)memDC + (nuint)8) = 0;
			// The off-screen bitmap field is zeroed only on a successful delete, while both DC
			// fields are zeroed regardless.
			if (DeleteObject(*(int*)((nuint)memDC + (nuint)28)) != 0)
			{
				*(int*)((nuint)memDC + (nuint)28) = 0;
			}
			*(sbyte*)((nuint)memDC + (nuint)36) = 0;
		}
	}

	/// <summary>
	/// Copies the bounds rectangle from the memory DC to the same coordinates on the target. For
	/// example, bounds (10,20)-(110,70) blit a 100x50 block from (10,20) to (10,20).
	/// </summary>
	internal static unsafe void MemoryDCFlush(CustomDraw.CMemoryDCEx* memDC)
	{
		if (*(byte*)((nuint)memDC + (nuint)36) != 0)
		{
			int left = *(int*)((nuint)memDC + (nuint)12);
			int top = *(int*)((nuint)memDC + (nuint)16);
			// 13369376 is SRCCOPY (0x00CC0020), a plain copy of the source pixels.
			BitBlt(*(int*)((nuint)memDC + (nuint)8), left, top, *(int*)((nuint)memDC + (nuint)20) - left, *(int*)((nuint)memDC + (nuint)24) - top, *(int*)memDC, left, top, 13369376u);
			// After flushing, the off-screen bitmap and the memory DC are freed, since clearing the
			// flag makes a later flush or release do nothing.
			SelectObject(*(int*)memDC, *(int*)((nuint)memDC + (nuint)32));
			if (DeleteObject(*(int*)((nuint)memDC + (nuint)28)) != 0)
			{
				*(int*)((nuint)memDC + (nuint)28) = 0;
			}
			// DcDeleteDC zeroes the memory-DC field only when DeleteDC succeeds.
			DcDeleteDC((WTL.DeviceContext*)memDC);
			*(sbyte*)((nuint)memDC + (nuint)36) = 0;
		}
	}

	/// <summary>
	/// Fills rcDraw with a temporary solid brush, which is deleted on both the success and failure
	/// paths. It returns E_INVALIDARG for an empty rectangle or for clrFill 0xFFFFFFFF
	/// (CLR_INVALID). Otherwise it returns S_OK on success or the last Win32 error as an HRESULT.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int MemoryDCFillSolidRect(CustomDraw.CMemoryDCEx* memDC, tagRECT* rcDraw, uint clrFill)
	{
		if (((IsRectEmpty(rcDraw) == 0)) && (clrFill != uint.MaxValue))
		{
			HBRUSH__* hBrush = CreateSolidBrush(clrFill);
			int hr;
			if (FillRect(*(int*)memDC, rcDraw, hBrush) != 0)
			{
				hr = 0;
			}
			else
			{
				uint error = GetLastError();
				// This is the HRESULT_FROM_WIN32 rule. A positive code gains facility 7 and the
				// failure bit, so error 6 becomes 0x80070006. A zero or negative code passes
				// through unchanged.
				hr = ((int)error > 0) ? ((int)(error & 0xFFFFu | 0x80070000u)) : ((int)error);
			}
			DeleteObject(hBrush);
			return hr;
		}
		return -2147024809;
	}

	/// <summary>
	/// Orders keys by the enum's integer value with a strict less-than, so equal keys compare false
	/// both ways.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ColorTypeLess(std.ColorTypeLess* comparer, WTLControls.eColorType* _Left, WTLControls.eColorType* _Right)
	{
		return ((byte)((*(int*)_Left < *(int*)_Right) ? 1u : 0u)) != 0;
	}

	internal static unsafe WTLControls.eColorType* ColorTypeKeyOfPair(std.ColorTypePair* _Val)
	{
		return (WTLControls.eColorType*)_Val;
	}

	/// <summary>
	/// In a node the key lies 12 bytes in, after the link fields at 0, 4 and 8. The color byte is
	/// at 20 and the nil marker at 21.
	/// </summary>
	internal static unsafe WTLControls.eColorType* ColorTypeKeyOfNode(std.ColorTypeMap._Node* _Pnode)
	{
		return (WTLControls.eColorType*)((nuint)_Pnode + (nuint)12);
	}

	/// <summary>
	/// Converts a COLORREF (0x00BBGGRR) to 0xAARRGGBB. Trace with clr 0x00336699 and alpha 0xFF:
	/// 0xFF99, then 0xFF9966, then 0xFF996633, giving A=FF, R=99, G=66, B=33.
	/// </summary>
	internal static unsafe CustomDraw.CColorEx* ColorExFromColorRef(CustomDraw.CColorEx* color, uint clr, byte btAlpha)
	{
		uint argb = (((uint)btAlpha << 8 | (clr & 0xFFu)) << 8) | ((clr >> 8) & 0xFFu);
		*(int*)color = (int)((argb << 8) | ((clr >> 16) & 0xFFu));
		return color;
	}

	/// <summary>
	/// Reverses ColorExFromColorRef and drops alpha. For example, 0xFF996633 yields 0x3366, then
	/// 0x336600, then 0x00336699.
	/// </summary>
	internal static unsafe uint ColorExToColorRef(CustomDraw.CColorEx* color)
	{
		uint argb = (uint)(*(int*)color);
		return ((((argb >> 8) & 0xFFu) | ((argb & 0xFFu) << 8)) << 8) | ((argb >> 16) & 0xFFu);
	}

	internal static unsafe void GraphicsPathDestroy(Gdiplus.GraphicsPath* path)
	{
		GdipDeletePath(*(int*)path);
	}

	/// <summary>
	/// A failing GDI+ status is stored at offset 4 of the path as its last error. A success does
	/// not overwrite it, so an earlier failure in a build sequence stays recorded.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe Gdiplus.Status GraphicsPathAddLine(Gdiplus.GraphicsPath* path, int x1, int y1, int x2, int y2)
	{
		Gdiplus.Status status = GdipAddPathLineI(*(int*)path, x1, y1, x2, y2);
		if (status != 0)
		{
			*(int*)((nuint)path + (nuint)4) = (int)status;
		}
		return status;
	}

	/// <summary>
	/// Builds one closed figure clockwise: top edge, top-right arc, right edge, bottom-right arc,
	/// bottom edge, bottom-left arc, left edge, top-left arc. A failing call records its status at
	/// offset 4 but does not stop the remaining steps. With a radius of 0 no arcs are added, and
	/// the path is a plain rectangle.
	/// </summary>
	internal static unsafe void BuildRoundRectPath(tagRECT* rect, byte bRadius, Gdiplus.GraphicsPath* path)
	{
		int radius = bRadius;
		// The radius is capped at one third of the height only, with the division truncating. For
		// example, rect (0,0)-(90,30) with bRadius 20 gives radius 10, a top line from (10,0) to
		// (80,0), and an arc box at (70,0) of size 20x20.
		int maxRadius = (*(int*)((nuint)rect + (nuint)12) - *(int*)((nuint)rect + (nuint)4)) / 3;
		if (radius > maxRadius)
		{
			radius = maxRadius;
		}
		Gdiplus.Status status = GdipStartPathFigure(*(int*)path);
		if (status != 0)
		{
			*(int*)((nuint)path + (nuint)4) = (int)status;
		}
		int topY = *(int*)((nuint)rect + (nuint)4);
		int topEndX = *(int*)((nuint)rect + (nuint)8) - radius;
		int topStartX = *(int*)rect + radius;
		status = GdipAddPathLineI(*(int*)path, topStartX, topY, topEndX, topY);
		if (status != 0)
		{
			*(int*)((nuint)path + (nuint)4) = (int)status;
		}
		if (radius > 0)
		{
			int diameter = radius * 2;
			int arcX = *(int*)((nuint)rect + (nuint)8) - diameter;
			int arcY = *(int*)((nuint)rect + (nuint)4);
			// GDI+ angles run clockwise from the positive x axis in y-down coordinates. A start of
			// 270 sweeping 90 therefore turns from the top edge to the right edge.
			status = GdipAddPathArcI(*(int*)path, arcX, arcY, diameter, diameter, 270f, 90f);
			if (status != 0)
			{
				*(int*)((nuint)path + (nuint)4) = (int)status;
			}
		}
		int rightX = *(int*)((nuint)rect + (nuint)8);
		int rightEndY = *(int*)((nuint)rect + (nuint)12) - radius;
		int rightStartY = *(int*)((nuint)rect + (nuint)4) + radius;
		status = GdipAddPathLineI(*(int*)path, rightX, rightStartY, rightX, rightEndY);
		if (status != 0)
		{
			*(int*)((nuint)path + (nuint)4) = (int)status;
		}
		if (radius > 0)
		{
			int diameter = radius * 2;
			int arcX = *(int*)((nuint)rect + (nuint)8) - diameter;
			int arcY = *(int*)((nuint)rect + (nuint)12) - diameter;
			status = GdipAddPathArcI(*(int*)path, arcX, arcY, diameter, diameter, 0f, 90f);
			if (status != 0)
			{
				*(int*)((nuint)path + (nuint)4) = (int)status;
			}
		}
		int bottomY = *(int*)((nuint)rect + (nuint)12);
		int bottomStartX = *(int*)((nuint)rect + (nuint)8) - radius;
		int bottomEndX = *(int*)rect + radius;
		status = GdipAddPathLineI(*(int*)path, bottomStartX, bottomY, bottomEndX, bottomY);
		if (status != 0)
		{
			*(int*)((nuint)path + (nuint)4) = (int)status;
		}
		if (radius > 0)
		{
			int arcX = *(int*)rect;
			int diameter = radius * 2;
			int arcY = *(int*)((nuint)rect + (nuint)12) - diameter;
			status = GdipAddPathArcI(*(int*)path, arcX, arcY, diameter, diameter, 90f, 90f);
			if (status != 0)
			{
				*(int*)((nuint)path + (nuint)4) = (int)status;
			}
		}
		int leftX = *(int*)rect;
		// This edge goes through GraphicsPathAddLine, which records a failure the same way as the
		// inline checks.
		GraphicsPathAddLine(path, leftX, *(int*)((nuint)rect + (nuint)12) - radius, leftX, *(int*)((nuint)rect + (nuint)4) + radius);
		if (radius > 0)
		{
			int arcX = *(int*)rect;
			int arcY = *(int*)((nuint)rect + (nuint)4);
			int diameter = radius * 2;
			status = GdipAddPathArcI(*(int*)path, arcX, arcY, diameter, diameter, 180f, 90f);
			if (status != 0)
			{
				*(int*)((nuint)path + (nuint)4) = (int)status;
			}
		}
		status = GdipClosePathFigure(*(int*)path);
		if (status != 0)
		{
			*(int*)((nuint)path + (nuint)4) = (int)status;
		}
	}

	/// <summary>
	/// Makes sure the DPI fields are read, then scales from 96 DPI to the vertical DPI at offset 4
	/// with MulDiv, which rounds. For example, 10 at 144 DPI gives 15. If either field is still -1,
	/// nValue is returned unchanged.
	/// </summary>
	internal static unsafe int ScaleY(DPIAware.ScaleHelper* scale, int nValue)
	{
		InitDpi(scale);
		return ((((*(int*)scale != -1) && (*(int*)((nuint)scale + (nuint)4) != -1))) ? MulDiv(nValue, *(int*)((nuint)scale + (nuint)4), 96) : nValue);
	}

	/// <summary>
	/// Calls DeleteObject only when GetObjectType reports OBJ_FONT (6), so a zero or non-font
	/// handle is never deleted. The field is zeroed in every case.
	/// </summary>
	internal static unsafe void FontDestroy(CustomDraw.CFont* font)
	{
		uint hFont = (uint)(*(int*)font);
		if ((hFont != 0) && (GetObjectType(hFont) == 6))
		{
			DeleteObject(*(int*)font);
		}
		*(int*)font = 0;
	}

	/// <summary>
	/// Measures pText in hFont, borrowing the screen DC when hDC is null and releasing it on every
	/// return path. Returns S_OK on success, S_FALSE (1) for an empty string with sz left 0x0,
	/// E_INVALIDARG when the DC, font or text is missing, or the last Win32 error as an HRESULT.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int MeasureText(HDC__* hDC, HFONT__* hFont, char* pText, tagSIZE* sz)
	{
		*(int*)((nuint)sz + (nuint)4) = 0;
		*(int*)sz = 0;
		HDC__* dc;
		if (hDC == null)
		{
			dc = GetDC(0);
		}
		else
		{
			dc = hDC;
		}
		if (((dc != null) && (hFont != null)) && (pText != null))
		{
			char* ptr = pText;
			// Counts the UTF-16 units up to the terminator, taking half the byte distance as the
			// length. "OK" gives 2.
			while (*(short*)ptr != 0)
			{
				ptr = (char*)((nuint)ptr + (nuint)2);
			}
			int length = (int)(((long)ptr - (long)pText) >> 1);
			if (length >= 1)
			{
				int hr = 0;
				// SaveDC and RestoreDC put the caller's original font and DC state back after
				// measuring.
				int savedDC = SaveDC(dc);
				SelectObject(dc, hFont);
				if (GetTextExtentPoint32W(dc, pText, length, sz) == 0)
				{
					uint error = GetLastError();
					hr = ((int)error > 0) ? ((int)(error & 0xFFFFu | 0x80070000u)) : ((int)error);
				}
				RestoreDC(dc, savedDC);
				if (hDC == null)
				{
					ReleaseDC(0, dc);
				}
				return hr;
			}
			if (hDC == null)
			{
				ReleaseDC(0, dc);
			}
			return 1;
		}
		if (hDC == null && dc != null)
		{
			ReleaseDC(0, dc);
		}
		return -2147024809;
	}

	internal static unsafe void DrawRendererText(WTLControls.CButtonSTRendererEx* renderer, HDC__* hDC, HFONT__* hFont, tagRECT* rcDraw, char* pText, uint uState, uint clrText)
	{
		DrawRendererText(renderer, hDC, hFont, rcDraw, pText, uState, clrText, 0);
	}

	/// <summary>
	/// Reduces the state byte to a single flag by priority: 0x10 gives 2, else 0x04 gives 4, else
	/// 0x08 gives 8, and otherwise 0. For example, 0x14 yields 2.
	/// </summary>
	internal static unsafe uint ButtonGetStateFlags(CButtonST* button)
	{
		uint result = 0u;
		uint flags = *(byte*)((nuint)button + (nuint)60);
		if ((flags & 0x10) != 0)
		{
			result = 2u;
		}
		else if ((flags & 4) != 0)
		{
			result = 4u;
		}
		else if ((flags & 8) != 0)
		{
			result = 8u;
		}
		return result;
	}

	internal static unsafe uint GetScalePercent(DPIAware.ScaleHelper* scale)
	{
		// 120 DPI gives 125 percent, and unknown DPI reports 100. Unlike ScaleX and ScaleY, InitDpi is
		// not called first.
		return ((((*(int*)scale != -1) && (*(int*)((nuint)scale + (nuint)4) != -1))) ? ((uint)MulDiv(*(int*)((nuint)scale + (nuint)4), 100, 96)) : 100u);
	}

	/// <summary>
	/// Returns the vertical DPI, or 96 while either DPI field is -1. Like GetScalePercent, it does
	/// not call InitDpi.
	/// </summary>
	internal static unsafe uint GetDpiY(DPIAware.ScaleHelper* scale)
	{
		return ((((*(int*)scale != -1) && (*(int*)((nuint)scale + (nuint)4) != -1))) ? ((uint)(*(int*)((nuint)scale + (nuint)4))) : 96u);
	}

	/// <summary>
	/// Uses the horizontal DPI at offset 0, but, like ScaleY, requires both fields to be known. For
	/// example, 20 at 120 DPI gives 25.
	/// </summary>
	internal static unsafe int ScaleX(DPIAware.ScaleHelper* scale, int nValue)
	{
		InitDpi(scale);
		int dpiX = *(int*)scale;
		return ((((dpiX != -1) && (*(int*)((nuint)scale + (nuint)4) != -1))) ? MulDiv(nValue, dpiX, 96) : nValue);
	}

	internal static unsafe void PenDestroy(Gdiplus.Pen* pen)
	{
		GdipDeletePen(*(int*)pen);
	}

	/// <summary>
	/// Packs the channels as 0xAARRGGBB, so (255, 0, 128, 255) becomes 0xFF0080FF.
	/// </summary>
	internal static unsafe Gdiplus.Color* ColorFromArgb(Gdiplus.Color* color, byte a, byte r, byte g, byte b)
	{
		int argb = ((a << 8 | r) << 8 | g) << 8 | b;
		*(int*)color = argb;
		return color;
	}

	internal static unsafe void GdiplusFree(void* in_pVoid)
	{
		GdipFree(in_pVoid);
	}

	internal static unsafe void GraphicsDestroy(Gdiplus.Graphics* graphics)
	{
		GdipDeleteGraphics(*(int*)graphics);
	}

	internal static unsafe void PenHandleDestroy(WTL.PenView* pen)
	{
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int DcFrameRect(WTL.DeviceContext* dc, tagRECT* lpRect, HBRUSH__* hBrush)
	{
		return FrameRect(*(int*)dc, lpRect, hBrush);
	}

	internal static unsafe WTL.PenView* PenHandleAttach(WTL.PenView* pen, HPEN__* hPen)
	{
		*(int*)pen = (int)hPen;
		return pen;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int DcMoveTo(WTL.DeviceContext* dc, int x, int y, tagPOINT* lpPoint)
	{
		return MoveToEx(*(int*)dc, x, y, lpPoint);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int DcLineTo(WTL.DeviceContext* dc, int x, int y)
	{
		return LineTo(*(int*)dc, x, y);
	}

	internal static unsafe HPEN__* DcSelectPen(WTL.DeviceContext* dc, HPEN__* hPen)
	{
		return (HPEN__*)SelectObject(*(int*)dc, hPen);
	}

	internal static unsafe WTL.CRect* RectAssign(WTL.CRect* rect, tagRECT* srcRect)
	{
		CopyRect((tagRECT*)rect, srcRect);
		return rect;
	}

	/// <summary>
	/// Deletes the previously held bitmap unless it is the handle being assigned, so reassigning
	/// the same handle keeps it alive.
	/// </summary>
	internal static unsafe WTL.BitmapHandle* BitmapHandleAssign(WTL.BitmapHandle* bitmapHandle, HBITMAP__* hBitmap)
	{
		uint current = (uint)(*(int*)bitmapHandle);
		if ((current != 0) && ((int)current != (nint)hBitmap))
		{
			DeleteObject(current);
		}
		*(int*)bitmapHandle = (int)hBitmap;
		return bitmapHandle;
	}

	/// <summary>
	/// Stores and returns the new bitmap, which is null if creation fails.
	/// </summary>
	internal static unsafe HBITMAP__* BitmapCreateCompatible(WTL.BitmapHandle* bitmapHandle, HDC__* hDC, int nWidth, int nHeight)
	{
		HBITMAP__* bitmap = CreateCompatibleBitmap(hDC, nWidth, nHeight);
		*(int*)bitmapHandle = (int)bitmap;
		return bitmap;
	}

	internal static unsafe HBITMAP__* BitmapCreate(WTL.BitmapHandle* bitmapHandle, int nWidth, int nHeight, uint nPlanes, uint nBitsPerPixel, void* lpBits)
	{
		HBITMAP__* bitmap = CreateBitmap(nWidth, nHeight, nPlanes, nBitsPerPixel, lpBits);
		*(int*)bitmapHandle = (int)bitmap;
		return bitmap;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
	internal static unsafe uint MemDcSetBkColor(WTL.MemoryDc* memDC, uint crColor)
	{
		return SetBkColor(*(int*)memDC, crColor);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int MemDcBitBlt(WTL.MemoryDc* memDC, int x, int y, int nWidth, int nHeight, HDC__* hSrcDC, int xSrc, int ySrc, uint dwRop)
	{
		return BitBlt(*(int*)memDC, x, y, nWidth, nHeight, hSrcDC, xSrc, ySrc, dwRop);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int DcBitBlt(WTL.DeviceContext* dc, int x, int y, int nWidth, int nHeight, HDC__* hSrcDC, int xSrc, int ySrc, uint dwRop)
	{
		return BitBlt(*(int*)dc, x, y, nWidth, nHeight, hSrcDC, xSrc, ySrc, dwRop);
	}

	internal static unsafe HBITMAP__* DcSelectBitmap(WTL.DeviceContext* dc, HBITMAP__* hBitmap)
	{
		return (HBITMAP__*)SelectObject(*(int*)dc, hBitmap);
	}

	/// <summary>
	/// Deletes the DC and zeroes the field only on success. A zero handle returns 0 without calling
	/// DeleteDC.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int DcDeleteDC(WTL.DeviceContext* dc)
	{
		uint hDC = (uint)(*(int*)dc);
		if (hDC == 0)
		{
			return 0;
		}
		int result = DeleteDC(hDC);
		if (result != 0)
		{
			*(int*)dc = 0;
		}
		return result;
	}

	/// <summary>
	/// Does nothing for a null lpDIS. Otherwise it stores the image index at offset 4, unless the
	/// index is -1, which keeps the current one. It stores the animate flag at offset 12, then
	/// chooses the drawing path.
	/// </summary>
	internal static unsafe void RendererDrawItem(CButtonSTRenderer* renderer, tagDRAWITEMSTRUCT* lpDIS, int iIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bAnimate)
	{
		if (lpDIS != null)
		{
			if (iIndex != -1)
			{
				*(int*)((nuint)renderer + (nuint)4) = iIndex;
			}
			*(bool*)((nuint)renderer + (nuint)12) = bAnimate;
			// Bit 4 of itemState (offset 16 of DRAWITEMSTRUCT) is ODS_DISABLED. Disabled items go
			// to RendererDrawDisabled, all others to RendererDrawNormal.
			if ((((int)(*(uint*)((nuint)lpDIS + (nuint)16))) >> 2 & 1) != 0)
			{
				RendererDrawDisabled(renderer, lpDIS);
			}
			else
			{
				RendererDrawNormal(renderer, lpDIS);
			}
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int DcSetBkMode(WTL.DeviceContext* dc, int nBkMode)
	{
		return SetBkMode(*(int*)dc, nBkMode);
	}

	internal static unsafe void RectOffset(WTL.CRect* rect, int x, int y)
	{
		OffsetRect((tagRECT*)rect, x, y);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
	internal static unsafe uint DcSetTextColor(WTL.DeviceContext* dc, uint crColor)
	{
		return SetTextColor(*(int*)dc, crColor);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
	internal static unsafe uint DcSetBkColor(WTL.DeviceContext* dc, uint crColor)
	{
		return SetBkColor(*(int*)dc, crColor);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int DcDrawText(WTL.DeviceContext* dc, char* lpstrText, int cchText, tagRECT* lpRect, uint uFormat)
	{
		return DrawTextW(*(int*)dc, lpstrText, cchText, lpRect, uFormat);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ButtonIsTrackingEnabled(CButtonST* button)
	{
		// Only bit 0 of the flags at offset 40 is tested.
		return ((((byte)(*(uint*)((nuint)button + (nuint)40))) & 1) != 0) ? true : false;
	}

	internal static unsafe void RectDeflate(WTL.CRect* rect, int x, int y)
	{
		InflateRect((tagRECT*)rect, -x, -y);
	}

	internal static unsafe void DcDrawFocusRect(WTL.DeviceContext* dc, tagRECT* lpRect)
	{
		DrawFocusRect(*(int*)dc, lpRect);
	}

	/// <summary>
	/// Sets the flag that ButtonProcessWindowMessage saves and restores around each dispatch.
	/// </summary>
	internal static unsafe void ButtonSetMsgHandled(CButtonST* button, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int bHandled)
	{
		*(int*)((nuint)button + (nuint)36) = bHandled;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int ButtonIsMsgHandled(CButtonST* button)
	{
		return *(int*)((nuint)button + (nuint)36);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int ButtonProcessWindowMessage(CButtonST* button, HWND__* hWnd, uint uMsg, uint wParam, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lParam, int* lResult, uint dwMsgMapID)
	{
		// The handled flag at offset 36 is saved and restored around ButtonMessageMap, so a nested message does
		// not overwrite the flag of the message the caller is handling.
		int savedHandled = *(int*)((nuint)button + (nuint)36);
		int result = ButtonMessageMap(button, hWnd, uMsg, wParam, lParam, lResult, dwMsgMapID);
		*(int*)((nuint)button + (nuint)36) = savedHandled;
		return result;
	}

	internal static unsafe void ThunkDestroy(ATL.CWndProcThunk* thunk)
	{
		// Offset 12 of the thunk holds its allocated code block. A zero value means nothing was
		// allocated, and no free is attempted.
		uint code = (uint)(*(int*)((nuint)thunk + (nuint)12));
		if (code != 0)
		{
			FreeStdCallThunk(code);
		}
	}

	internal static unsafe void WindowImplDestroy(ATL.qk* window)
	{
		// The thunk is embedded at offset 8 of the window object and is freed in the same way as
		// in ThunkDestroy.
		ATL.CWndProcThunk* thunk = (ATL.CWndProcThunk*)((nuint)window + (nuint)8);
		uint code = (uint)(*(int*)((nuint)thunk + (nuint)12));
		if (code != 0)
		{
			FreeStdCallThunk(code);
		}
	}

	internal static unsafe void WindowImplBaseDestroy(ATL.pa* window)
	{
		ATL.CWndProcThunk* thunk = (ATL.CWndProcThunk*)((nuint)window + (nuint)8);
		uint code = (uint)(*(int*)((nuint)thunk + (nuint)12));
		if (code != 0)
		{
			FreeStdCallThunk(code);
		}
	}

	internal static unsafe HDC__* MemDcGetHandle(WTL.MemoryDc* memDC)
	{
		return (HDC__*)(*(int*)memDC);
	}

	internal static unsafe HBITMAP__* MemDcSelectBitmap(WTL.MemoryDc* memDC, HBITMAP__* hBitmap)
	{
		return (HBITMAP__*)SelectObject(*(int*)memDC, hBitmap);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
	internal static unsafe int ButtonWindowProc(HWND__* hWnd, uint uMsg, uint wParam, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lParam)
	{
		// Turns a double-click (WM_LBUTTONDBLCLK, 515) into a plain press (WM_LBUTTONDOWN, 513),
		// so each of two quick clicks acts as a separate press.
		if (uMsg == 515)
		{
			uMsg = 513u;
		}
		return ButtonBaseWindowProc(hWnd, uMsg, wParam, lParam);
	}

	internal static unsafe void WindowImplOnFinalMessage(ATL.pb* window, HWND__* hWnd)
	{
	}

	internal static unsafe void ButtonDrawItem(CButtonST* button, tagDRAWITEMSTRUCT* lpDIS)
	{
	}

	internal static unsafe HDC__* DcGetHandle(WTL.DeviceContext* dc)
	{
		return (HDC__*)(*(int*)dc);
	}

	internal static unsafe void DcDraw3dRect(WTL.DeviceContext* dc, tagRECT* lpRect, uint clrTopLeft, uint clrBottomRight)
	{
		int left = *(int*)lpRect;
		int top = *(int*)((nuint)lpRect + (nuint)4);
		int right = *(int*)((nuint)lpRect + (nuint)8);
		int bottom = *(int*)((nuint)lpRect + (nuint)12);
		// Converts corner form to origin and size. For example, (10,10)-(50,30) becomes x 10, y
		// 10, width 40, height 20.
		DcDraw3dRect(dc, left, top, right - left, bottom - top, clrTopLeft, clrBottomRight);
	}

	internal static unsafe WTL.MemoryDc* MemDcAttach(WTL.MemoryDc* memDC, HDC__* hDC)
	{
		*(int*)memDC = (int)hDC;
		return memDC;
	}

	internal static unsafe void MemDcDestroy(WTL.MemoryDc* memDC)
	{
		// The field is zeroed before DeleteDC, so the object drops the handle whether or not the
		// delete succeeds.
		uint hDC = (uint)(*(int*)memDC);
		if (hDC != 0)
		{
			uint hMemDC = hDC;
			*(int*)memDC = 0;
			DeleteDC(hMemDC);
		}
	}

	internal static unsafe void SelectorDestroy(WTL.pi* selector)
	{
	}

	internal static unsafe void CriticalSectionLockRelease(WTL.CStaticDataInitCriticalSectionLock* lockHolder)
	{
		// Offset 0 holds the critical section and offset 4 a held flag. The section is left only
		// while the flag is set, and clearing the flag makes a second release do nothing.
		WTL.CStaticDataInitCriticalSectionLock* locked = (WTL.CStaticDataInitCriticalSectionLock*)((nuint)lockHolder + (nuint)4);
		if (*(byte*)locked != 0)
		{
			LeaveCriticalSection(*(int*)lockHolder);
			*(sbyte*)locked = 0;
		}
	}

	internal static unsafe void TreeNodeHolderDestroy(std.qr* holder)
	{
		// The holder keeps the pending node pointer at offset 4.
		delete(*(std.ColorTypeMap._Node**)((nuint)holder + (nuint)4));
	}

	/// <summary>
	/// Frees a subtree by recursing into each right child (offset 8) while walking left links
	/// (offset 0) in a loop. Each node is deleted after its left link has been read. It stops at a
	/// node whose nil marker at offset 21 is set, so a nil root frees nothing.
	/// </summary>
	internal static unsafe void TreeEraseSubtree(std.ColorTypeTree* tree, std.ColorTypeMap._Node* _Rootnode)
	{
		std.ColorTypeMap._Node* node = _Rootnode;
		if (*(sbyte*)((nuint)_Rootnode + (nuint)21) == 0)
		{
			do
			{
				TreeEraseSubtree(tree, *(std.ColorTypeMap._Node**)((nuint)node + (nuint)8));
				node = *(std.ColorTypeMap._Node**)node;
				delete(_Rootnode);
				_Rootnode = node;
			}
			while (*(sbyte*)((nuint)node + (nuint)21) == 0);
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IteratorEquals(std.ar* iterator, std.ar* _Right)
	{
		return *(int*)iterator == *(int*)_Right;
	}

	internal static unsafe std.ColorTypeMap._Node* IteratorNode(std.ColorTypeIterator* iterator)
	{
		return *(std.ColorTypeMap._Node**)iterator;
	}

	internal static unsafe std.ColorTypeMap._Node** TreeRightmostRef(std.ColorTypeTree* tree)
	{
		// Offset 4 of the tree holds its head node. This returns the address of the head's link at
		// offset 8.
		return (std.ColorTypeMap._Node**)(*(int*)((nuint)tree + (nuint)4) + 8);
	}

	internal static unsafe std.ColorTypeMap._Node** TreeRootRef(std.ColorTypeTree* tree)
	{
		// Returns the address of the head node's link at offset 4.
		return (std.ColorTypeMap._Node**)(*(int*)((nuint)tree + (nuint)4) + 4);
	}

	internal static unsafe sbyte* NodeColorRef(std.ColorTypeMap._Node* _Pnode)
	{
		// The color byte sits at offset 20, just before the nil marker at 21.
		return (sbyte*)((nuint)_Pnode + (nuint)20);
	}

	internal static unsafe void NodeDeallocate(std.ColorTypeNodeAllocator* allocator, std.ColorTypeMap._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}
}
