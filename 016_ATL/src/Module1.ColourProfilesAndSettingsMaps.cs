/*
 * Supplies the low-level helpers behind colour handling, GDI handle wrappers, trading-profile
 * properties and the ordered maps of names, texts and appearance settings. A packed RGB colour
 * goes into RgbToHls, has its luminance and saturation bytes shifted in AdjustLuminanceSaturation,
 * and comes back through HlsToRgb and HueToRgb. The tree helpers share one pattern: a head
 * sentinel reached through _Myhead, recursive erasure down each right branch and looping down the
 * left, and per-node cleanup of the stored value before the node is deleted. _bstr_t data is
 * shared by reference count, so each copy increments m_RefCount and each release decrements it; at
 * zero the wide and narrow buffers and the data block are freed.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// Appends *t and returns 1 on success. It returns 0, leaving the array unchanged, when the new
    /// capacity would overflow or reallocation fails. Growth doubles the used count, so a full
    /// array of 4 becomes 8, and an empty one starts at 1.
    /// </summary>
    internal static unsafe int SimpleArrayAdd(ATL.SimpleArrayWChar* array, ushort* t) {
        if (array->m_nSize == array->m_nAllocSize) {
            ushort* items = array->m_aT;
            // Reallocation may move the buffer, so an item pointing into the current storage would
            // dangle. That case raises E_FAIL through AtlThrow instead.
            if (t >= items && t < items + array->m_nAllocSize) {
                AtlThrow(HResults.E_FAIL);
            }
            int newAllocSize;
            if (array->m_nAllocSize == 0) {
                newAllocSize = 1;
            } else {
                newAllocSize = array->m_nSize * 2;
                // Rejects doubled sizes that went negative or exceed int.MaxValue / 2, before any
                // memory is touched.
                if (newAllocSize < 0 || newAllocSize > int.MaxValue / 2) {
                    return 0;
                }
            }
            // _recalloc resizes to newAllocSize elements of 2 bytes each. On null, the old buffer
            // and both counts stay as they were.
            ushort* grown = (ushort*)_recalloc(items, (uint)newAllocSize, 2u);
            if (grown == null) {
                return 0;
            }
            array->m_nAllocSize = newAllocSize;
            array->m_aT = grown;
        }
        // Writes into slot m_nSize, which the growth step has made sure is allocated, and counts
        // the item only after the write.
        SimpleArraySetAtIndex(array, array->m_nSize, t);
        array->m_nSize++;
        return 1;
    }

    /// <summary>
    /// Takes over hBitmap as is; BitmapDestruct later deletes it.
    /// </summary>
    internal static unsafe WTL.BitmapHandle* BitmapConstruct(WTL.BitmapHandle* bitmap, HBITMAP__* hBitmap) {
        bitmap->m_hBitmap = hBitmap;
        return bitmap;
    }

    internal static unsafe void BitmapDestruct(WTL.BitmapHandle* bitmap) {
        HBITMAP__* handle = bitmap->m_hBitmap;
        // The handle is cleared only when DeleteObject reports success, so a failed delete leaves
        // it in place. The pen, brush and font destructors follow the same rule.
        if (handle != null && DeleteObject(handle) != 0) {
            bitmap->m_hBitmap = null;
        }
    }

    internal static unsafe HBITMAP__* BitmapGetHandle(WTL.BitmapHandle* bitmap) {
        return bitmap->m_hBitmap;
    }

    /// <summary>
    /// Frees the heap block only when the capacity has outgrown the 15-char inline buffer. It then
    /// resets to an empty inline string with capacity 15.
    /// </summary>
    internal static unsafe void NarrowStringTidy(std.NarrowString* text) {
        if (16u <= text->_Myres) {
            @delete(text->_Ptr);
        }
        text->_Myres = 15;
        text->_Mysize = 0;
        text->_Buf[0] = 0;
    }

    internal static unsafe WTL.DcView* DcConstruct(WTL.DcView* dc, HDC__* hDC) {
        dc->m_hDC = hDC;
        return dc;
    }

    /// <summary>
    /// Leaves m_hDC untouched; the DC is not released here.
    /// </summary>
    internal static unsafe void DcDestruct(WTL.DcView* dc) {
    }

    internal static unsafe WTL.PenHandle* PenConstruct(WTL.PenHandle* pen, HPEN__* hPen) {
        pen->m_hPen = hPen;
        return pen;
    }

    internal static unsafe void PenDestruct(WTL.PenHandle* pen) {
        HPEN__* handle = pen->m_hPen;
        if (handle != null && DeleteObject(handle) != 0) {
            pen->m_hPen = null;
        }
    }

    /// <summary>
    /// Stores whatever CreatePen returns, null on failure included, and returns the same handle so
    /// the caller can test it.
    /// </summary>
    internal static unsafe HPEN__* PenCreate(WTL.PenHandle* pen, int nPenStyle, int nWidth, uint crColor) {
        HPEN__* handle = CreatePen(nPenStyle, nWidth, crColor);
        pen->m_hPen = handle;
        return handle;
    }

    internal static unsafe WTL.BrushHandle* BrushConstruct(WTL.BrushHandle* brush, HBRUSH__* hBrush) {
        brush->m_hBrush = hBrush;
        return brush;
    }

    internal static unsafe void BrushDestruct(WTL.BrushHandle* brush) {
        HBRUSH__* handle = brush->m_hBrush;
        if (handle != null && DeleteObject(handle) != 0) {
            brush->m_hBrush = null;
        }
    }

    /// <summary>
    /// As with PenCreate, the stored and returned handle is null when CreateSolidBrush fails.
    /// </summary>
    internal static unsafe HBRUSH__* BrushCreateSolid(WTL.BrushHandle* brush, uint crColor) {
        HBRUSH__* handle = CreateSolidBrush(crColor);
        brush->m_hBrush = handle;
        return handle;
    }

    /// <summary>
    /// Copies the item into slot nIndex without bounds checks. Callers such as SimpleArrayAdd must
    /// make sure the slot lies inside m_aT's allocation.
    /// </summary>
    internal static unsafe void SimpleArraySetAtIndex(ATL.SimpleArrayWChar* array, int nIndex, ushort* t) {
        ushort* slot = array->m_aT + nIndex;
        bool constructed = false;
        try {
            if (slot != null) {
                *slot = *t;
            }
            constructed = true;
        } finally {
            // constructed stays false only if the copy throws. In that case the slot is handed to
            // PlacementDelete, whose body is empty.
            if (!constructed) {
                PlacementDelete(slot, array->m_aT + nIndex);
            }
        }
    }

    /// <summary>
    /// Empty body: the font handle is left alone, unlike in FontHandleDestruct, which deletes it.
    /// </summary>
    internal static unsafe void FontViewDestruct(WTL.FontView* font) {
    }

    internal static unsafe void FontHandleDestruct(WTL.FontHandle* font) {
        HFONT__* handle = font->m_hFont;
        if (handle != null && DeleteObject(handle) != 0) {
            font->m_hFont = null;
        }
    }

    internal static unsafe void PlacementDelete(void* pointer, ushort* place) {
    }

    /// <summary>
    /// Converts a packed colour (red in the low byte, green in the next, blue in the third) to a
    /// packed HLS value with hue low, luminance next and saturation third, each scaled to 0..255.
    /// Pure red 0x0000FF gives hue 0, luminance 127 and saturation 255, that is 0xFF7F00.
    /// </summary>
    internal static uint RgbToHls(uint rgb) {
        byte red = (byte)rgb;
        byte green = (byte)(rgb >> 8);
        byte blue = (byte)(rgb >> 16);
        byte minGreenBlue = green < blue ? green : blue;
        byte maxGreenBlue = green > blue ? green : blue;
        byte min = red < minGreenBlue ? red : minGreenBlue;
        byte max = red > maxGreenBlue ? red : maxGreenBlue;
        double maxValue = max;
        double minValue = min;
        float delta = (float)(maxValue - minValue);
        float sum = (float)(minValue + maxValue);
        // Luminance is the mean of the largest and smallest channel on a 0..1 scale: (max + min) /
        // 510.
        float luminance = (float)(sum / 510.0);
        float saturation = 0f;
        float hue = 0f;
        // Greys, where all channels match, keep hue and saturation at 0, which also avoids
        // dividing by a zero delta.
        if (max != min) {
            float redDistance = (float)(max - red) / delta;
            float greenDistance = (float)(max - green) / delta;
            float blueDistance = (float)(max - blue) / delta;
            // In the darker half, saturation is the spread divided by the sum; in the lighter
            // half, it is the spread divided by 510 minus the sum. This keeps it within 0..1.
            if (luminance <= 0.5f) {
                saturation = delta / sum;
            } else {
                saturation = (float)(delta / (510.0 - sum));
            }
            // Each distance is 0 for the largest channel and 1 for the smallest. The branches run
            // in order, so when channels tie for the maximum the later one sets the hue: green
            // over red, blue over both. For pure red, (1 + 6 - 1) * 60 gives 360, which the wrap
            // below turns into 0.
            if (red == max) {
                hue = (float)((blueDistance + 6.0 - greenDistance) * 60.0);
            }
            if (green == max) {
                hue = (float)((redDistance + 2.0 - blueDistance) * 60.0);
            }
            if (blue == max) {
                hue = (float)((greenDistance + 4.0 - redDistance) * 60.0);
            }
            if (hue >= 360f) {
                hue -= 360f;
            }
        }
        // Each component is scaled to 0..255 and truncated, so luminance 0.5 becomes 127. Hue
        // degrees map onto 0..255 through * 255 / 360.
        return (((uint)(saturation * 255.0) & 255u) << 8 | (uint)(luminance * 255.0) & 255u) << 8 | (uint)(hue * 255.0 / 360.0) & 255u;
    }

    /// <summary>
    /// Returns one channel byte for a hue angle, given the low value rm1 and the high value rm2.
    /// The channel ramps from rm1 to rm2 over 0..60 degrees, holds rm2 up to 180, ramps back down
    /// over 180..240, and stays at rm1 beyond that.
    /// </summary>
    internal static byte HueToRgb(float rm1, float rm2, float rh) {
        // Only one wrap is applied, so angles must lie within -360..720; HlsToRgb passes hue ± 120
        // with hue in 0..360.
        if (rh > 360f) {
            rh -= 360f;
        } else if (rh < 0f) {
            rh += 360f;
        }
        if (rh < 60.0) {
            rm1 = (float)(((double)rm2 - rm1) * rh / 60.0 + rm1);
        } else if (rh < 180f) {
            rm1 = rm2;
        } else if (rh < 240.0) {
            rm1 = (float)(((double)rm2 - rm1) * (240.0 - rh) / 60.0 + rm1);
        }
        return (byte)((uint)(rm1 * 255.0) & 255u);
    }

    /// <summary>
    /// Reverses RgbToHls: it unpacks the hue, luminance and saturation bytes and builds red from
    /// hue + 120, green from hue and blue from hue - 120 through HueToRgb. Unpacking pure red's
    /// 0xFF7F00 gives rm2 about 0.996 and rm1 about 0, so red comes out near 254 rather than 255,
    /// because luminance was truncated to 127 on the way in.
    /// </summary>
    internal static uint HlsToRgb(uint hls) {
        float hue = (float)((byte)hls * 360 / 255.0);
        byte luminanceByte = (byte)(hls >> 8);
        float luminance = (float)(luminanceByte / 255.0);
        float saturation = (float)((byte)(hls >> 16) / 255.0);
        // Zero saturation means grey, so every channel takes the luminance byte.
        if (saturation == 0f) {
            return ((uint)luminanceByte << 8 | luminanceByte) << 8 | luminanceByte;
        }
        float rm2;
        // rm2 is the top of the channel range and rm1 = 2L - rm2 its bottom, placed symmetrically
        // around L.
        if (luminance <= 0.5f) {
            rm2 = (float)((double)saturation * luminance + luminance);
        } else {
            rm2 = (float)((double)saturation + luminance - (double)saturation * luminance);
        }
        float rm1 = (float)(luminance * 2.0 - rm2);
        return ((uint)HueToRgb(rm1, rm2, (float)(hue - 120.0)) << 8 | HueToRgb(rm1, rm2, hue)) << 8 | HueToRgb(rm1, rm2, (float)(hue + 120.0));
    }

    /// <summary>
    /// Shifts luminance and saturation by percentages in HLS space, keeps hue, and converts back. A
    /// positive value moves a component that fraction of its remaining distance to 255; a negative
    /// value scales it down; zero leaves it alone. For luminance 100, +50 gives 100 + 155 * 50 /
    /// 100 = 177 and -50 gives 50 * 100 / 100 = 50. Results are cast to byte, so percentages
    /// outside -100..100 wrap rather than clamp.
    /// </summary>
    internal static uint AdjustLuminanceSaturation(uint rgb, int percent_L, int percent_S) {
        uint hls = RgbToHls(rgb);
        byte hue = (byte)hls;
        byte luminance = (byte)(hls >> 8);
        byte saturation = (byte)(hls >> 16);
        if (percent_L > 0) {
            luminance = (byte)((255 - luminance) * percent_L / 100 + luminance);
        } else if (percent_L < 0) {
            luminance = (byte)((percent_L + 100) * luminance / 100);
        }
        if (percent_S > 0) {
            saturation = (byte)((255 - saturation) * percent_S / 100 + saturation);
        } else if (percent_S < 0) {
            saturation = (byte)((percent_S + 100) * saturation / 100);
        }
        return HlsToRgb(((uint)saturation << 8 | luminance) << 8 | hue);
    }

    /// <summary>
    /// Reinterprets the map as its tree, so the map must begin with the tree's layout.
    /// TextMapDestruct and AppearanceMapDestruct rely on the same cast.
    /// </summary>
    internal static unsafe void NameIndexMapDestruct(std.NameIndexMap* map) {
        NameIndexTreeDestruct((std.NameIndexTree*)map);
    }

    internal static unsafe void TextMapDestruct(std.TextMap* map) {
        TextTreeDestruct((std.TextTree*)map);
    }

    internal static unsafe void NumberEditWindowImplDestruct(ATL.NumberEditWindowImpl* window) {
        void* thunk = window->m_thunk.pThunk;
        if (thunk != null) {
            FreeStdCallThunk(thunk);
        }
    }

    /// <summary>
    /// Treats the editor as a CNumberEditCtrl and tears it down through NumberEditDestruct.
    /// </summary>
    internal static unsafe void NaturalNumbersEditorDestruct(WTLControls.NumberEditors.CNaturalNumbersEditorCtrl* editor) {
        NumberEditDestruct((WTLControls.NumberEditors.CNumberEditCtrl*)editor);
    }

    internal static unsafe void ButtonExDestruct(WTL.CButtonEx* button) {
        ButtonExImplRootDestruct((WTL.ButtonExImplRoot*)button);
    }

    internal static unsafe void ButtonWindowImplDestruct(ATL.ButtonWindowImpl* window) {
        void* thunk = window->m_thunk.pThunk;
        if (thunk != null) {
            FreeStdCallThunk(thunk);
        }
    }

    internal static unsafe void ActualCalendarDestruct(WTLControls.CActualCalendar* calendar) {
        // Reaches the embedded window thunk through byte offset 8 rather than a typed field,
        // matching the offset of m_thunk in the window implementation structs. GTDCalendarDestruct
        // routes through here.
        ATL.CWndProcThunk* procThunk = (ATL.CWndProcThunk*)((byte*)calendar + 8);
        void* thunk = procThunk->pThunk;
        if (thunk != null) {
            FreeStdCallThunk(thunk);
        }
    }

    internal static unsafe void AppearanceMapDestruct(std.AppearanceMap* map) {
        AppearanceTreeDestruct((std.AppearanceTree*)map);
    }

    /// <summary>
    /// Fills the placer for a manual order of Qty units. The action follows Type; prices, slippage,
    /// m_magic and expiration are zeroed; kind, fill mode and expiration mode are set to 1. Any
    /// Type other than pending or market leaves the action at its default value.
    /// </summary>
    internal static unsafe void SetManualOrderProps(ForexBoard.COrderPlacer* placer, int Qty, ForexBoard.eFXOrderType Type) {
        ITS_TradingPluginAPI.MTPA_OrdrActn action = default(ITS_TradingPluginAPI.MTPA_OrdrActn);
        if (Type == ForexBoard.eFXOrderType.FXOT_PENDING) {
            action = ITS_TradingPluginAPI.MTPA_OrdrActn.MTPA_PLACE_PEND_ORD;
        } else if (Type == ForexBoard.eFXOrderType.FXOT_MARKET) {
            action = ITS_TradingPluginAPI.MTPA_OrdrActn.MTPA_PLACE_MARKET_ORD;
        }
        placer->m_action = action;
        placer->m_orderKind = 1;
        placer->m_fillMode = 1;
        placer->m_quantity = Qty;
        placer->m_price = 0d;
        placer->m_stopPrice = 0d;
        placer->m_slippage = 0;
        placer->m_magic = 0;
        placer->m_expiration = 0L;
        placer->m_expirationMode = 1;
        placer->m_limitPrice = 0d;
    }

    internal static unsafe void CalendarWindowImplDestruct(ATL.CalendarWindowImpl* window) {
        void* thunk = window->m_thunk.pThunk;
        if (thunk != null) {
            FreeStdCallThunk(thunk);
        }
    }

    internal static unsafe void GTDCalendarDestruct(WTLControls.CGTDCalendar* calendar) {
        ActualCalendarDestruct((WTLControls.CActualCalendar*)calendar);
    }

    internal static unsafe void BuyButtonDestruct(WTLControls.CButtonSTForBuyAction* button) {
        ButtonSTDestruct((CButtonST*)button);
    }

    internal static unsafe void SellButtonDestruct(WTLControls.CButtonSTForSellAction* button) {
        ButtonSTDestruct((CButtonST*)button);
    }

    /// <summary>
    /// Exposes the _profiles field at offset 28 as an IProfiles pointer, with no copy or reference
    /// counting, so the result is valid only while trading is.
    /// </summary>
    internal static unsafe ForexBoard.IProfiles* GetProfilesInterface(ForexBoard.CFXTTrading* trading) {
        return (ForexBoard.IProfiles*)&trading->_profiles;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BstrLessNoCase(_bstr_t* elem1, _bstr_t* elem2) {
        sbyte* right = null;
        _bstr_t.Data_t* rightData = elem2->m_Data;
        if (rightData != null) {
            if (rightData->m_str == null) {
                rightData->m_str = ConvertBstrToString(rightData->m_wstr);
            }
            right = rightData->m_str;
        }
        sbyte* left = null;
        _bstr_t.Data_t* leftData = elem1->m_Data;
        if (leftData != null) {
            if (leftData->m_str == null) {
                leftData->m_str = ConvertBstrToString(leftData->m_wstr);
            }
            left = leftData->m_str;
        }
        return strnicmp(left, right, 10u) < 0;
    }

    /// <summary>
    /// Both list getters forward to the profiles object embedded in trading; the named variant also
    /// passes the files directory.
    /// </summary>
    internal static unsafe int GetProfilesList(ForexBoard.CFXTTrading* trading, tagVARIANT* List) {
        return ProfilesGetList(&trading->_profiles, List);
    }

    internal static unsafe int GetNamedProfilesList(ForexBoard.CFXTTrading* trading, tagVARIANT* List) {
        return ProfilesGetNamedList(&trading->_profiles, &trading->_filesDir, List);
    }

    /// <summary>
    /// Returns a new BSTR copy of the profile name through pValue, copied by byte length, for the
    /// caller to free. A null pValue gives E_POINTER. An empty _bstr_t gives null and still returns
    /// 0. Allocation failure is raised through _com_issue_error with E_OUTOFMEMORY.
    /// </summary>
    internal static unsafe int GetProfileName(ForexBoard.CFXTTrading* trading, char** pValue) {
        if (pValue == null) {
            return HResults.E_POINTER;
        }
        char* copy = null;
        _bstr_t.Data_t* data = trading->_profileName.m_Data;
        if (data != null) {
            char* wide = data->m_wstr;
            if (wide != null) {
                copy = SysAllocStringByteLen((sbyte*)wide, SysStringByteLen(wide));
                if (copy == null) {
                    _com_issue_error(HResults.E_OUTOFMEMORY);
                }
            }
        }
        *pValue = copy;
        return 0;
    }

    /// <summary>
    /// Stores Value as the profile name, then calls ApplyProfile only when NeedSetProfile is
    /// nonzero. The return value is 0 either way.
    /// </summary>
    internal static unsafe int PutProfileName(ForexBoard.CFXTTrading* trading, char* Value, int NeedSetProfile) {
        BstrAssign(&trading->_profileName, Value);
        if (NeedSetProfile != 0) {
            // ApplyProfile receives the address 4 bytes before trading, so trading must point 4
            // bytes into the object ApplyProfile works on.
            ApplyProfile((ForexBoard.CFXTTrading*)((byte*)trading - 4));
        }
        return 0;
    }

    /// <summary>
    /// Same copy-out rules as GetProfileName, applied to the saver name.
    /// </summary>
    internal static unsafe int GetSaverName(ForexBoard.CFXTTrading* trading, char** pValue) {
        if (pValue == null) {
            return HResults.E_POINTER;
        }
        char* copy = null;
        _bstr_t.Data_t* data = trading->_saverName.m_Data;
        if (data != null) {
            char* wide = data->m_wstr;
            if (wide != null) {
                copy = SysAllocStringByteLen((sbyte*)wide, SysStringByteLen(wide));
                if (copy == null) {
                    _com_issue_error(HResults.E_OUTOFMEMORY);
                }
            }
        }
        *pValue = copy;
        return 0;
    }

    /// <summary>
    /// Same copy-out rules as GetProfileName, applied to the files directory that
    /// GetNamedProfilesList passes on.
    /// </summary>
    internal static unsafe int GetFilesDir(ForexBoard.CFXTTrading* trading, char** pValue) {
        if (pValue == null) {
            return HResults.E_POINTER;
        }
        char* copy = null;
        _bstr_t.Data_t* data = trading->_filesDir.m_Data;
        if (data != null) {
            char* wide = data->m_wstr;
            if (wide != null) {
                copy = SysAllocStringByteLen((sbyte*)wide, SysStringByteLen(wide));
                if (copy == null) {
                    _com_issue_error(HResults.E_OUTOFMEMORY);
                }
            }
        }
        *pValue = copy;
        return 0;
    }

    /// <summary>
    /// Replaces the files directory; unlike PutProfileName, no profile call follows.
    /// </summary>
    internal static unsafe int PutFilesDir(ForexBoard.CFXTTrading* trading, char* Value) {
        BstrAssign(&trading->_filesDir, Value);
        return 0;
    }

    /// <summary>
    /// Unlocks, then destroys, the SAFEARRAY. m_psa is cleared only when both calls succeed; after
    /// a failure the pointer is kept and the error is dropped.
    /// </summary>
    internal static unsafe void ComSafeArrayDestruct(ATL.ComSafeArray* array) {
        tagSAFEARRAY* psa = array->m_psa;
        if (psa != null && SafeArrayUnlock(psa) >= 0 && SafeArrayDestroy(array->m_psa) >= 0) {
            array->m_psa = null;
        }
    }

    /// <summary>
    /// Returns the wrapped interface, raising E_POINTER through _com_issue_error when it is null.
    /// ManualTradingPtrDeref does the same for its interface.
    /// </summary>
    internal static unsafe ITS_TradingCenter.ITC_TradingProfile* TradingProfilePtrDeref(TradingProfilePtr* pointer) {
        ITS_TradingCenter.ITC_TradingProfile* profile = pointer->m_pInterface;
        if (profile == null) {
            _com_issue_error(HResults.E_POINTER);
        }
        return profile;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BstrVectorEmpty(std.BstrVector* vector) {
        // A vector is empty when its first and last pointers coincide, whatever its capacity.
        return vector->_Myfirst == vector->_Mylast;
    }

    internal static unsafe std.NameIndexTreeIterator* NameIndexTreeEnd(std.NameIndexTree* tree, std.NameIndexTreeIterator* end) {
        // The end iterator is the head sentinel itself, not a null pointer; TextTreeEnd and
        // AppearanceTreeEnd do the same.
        end->_Ptr = tree->_Myhead;
        return end;
    }

    internal static unsafe void ContainerWindowImplDestruct(ATL.ContainerWindowImpl* window) {
        void* thunk = window->m_thunk.pThunk;
        if (thunk != null) {
            FreeStdCallThunk(thunk);
        }
    }

    internal static unsafe void ButtonExImplDestruct(WTL.ButtonExImpl* button) {
        ButtonExImplRootDestruct((WTL.ButtonExImplRoot*)button);
    }

    internal static unsafe void PanelWindowImplDestruct(ATL.PanelWindowImpl* window) {
        void* thunk = window->m_thunk.pThunk;
        if (thunk != null) {
            FreeStdCallThunk(thunk);
        }
    }

    internal static unsafe ITS_TradingCenter.ITC_ManualTrading* ManualTradingPtrDeref(ManualTradingPtr* pointer) {
        ITS_TradingCenter.ITC_ManualTrading* trading = pointer->m_pInterface;
        if (trading == null) {
            _com_issue_error(HResults.E_POINTER);
        }
        return trading;
    }

    /// <summary>
    /// Frees the wide text's heap block when capacity is 8 or more, then resets it to an empty
    /// inline string of capacity 7. The int key needs no cleanup.
    /// </summary>
    internal static unsafe void TextPairDestruct(std.TextPair* pair) {
        std.WideString* text = &pair->second;
        if (8u <= text->_Myres) {
            @delete(text->_Ptr);
        }
        text->_Myres = 7;
        text->_Mysize = 0;
        text->_Buf[0] = '\0';
    }

    internal static unsafe void ViewWindowImplDestruct(ATL.ViewWindowImpl* window) {
        void* thunk = window->m_thunk.pThunk;
        if (thunk != null) {
            FreeStdCallThunk(thunk);
        }
    }

    /// <summary>
    /// Drops this pair's reference to the shared _bstr_t data and clears the pointer, so a repeated
    /// call finds null and does nothing.
    /// </summary>
    internal static unsafe void AppearanceSourcePairDestruct(std.AppearanceSourcePair* pair) {
        _bstr_t* value = &pair->second;
        _bstr_t.Data_t* data = value->m_Data;
        if (data != null) {
            BstrDataRelease(data);
            value->m_Data = null;
        }
    }

    /// <summary>
    /// Same steps as ComSafeArrayDestruct, but returns the HRESULT of the first failing call, or 0
    /// when both succeed or m_psa is already null.
    /// </summary>
    internal static unsafe int ComSafeArrayDestroy(ATL.ComSafeArray* array) {
        int result = 0;
        tagSAFEARRAY* psa = array->m_psa;
        if (psa != null) {
            result = SafeArrayUnlock(psa);
            if (result >= 0) {
                result = SafeArrayDestroy(array->m_psa);
                if (result >= 0) {
                    array->m_psa = null;
                }
            }
        }
        return result;
    }

    internal static unsafe void NameIndexTreeValDestruct(std.NameIndexTreeVal* tree) {
        // Deletes only the head sentinel, so the other nodes must be erased first. The text and
        // appearance versions below work the same way.
        @delete(tree->_Myhead);
    }

    internal static unsafe std.TextTreeIterator* TextTreeEnd(std.TextTree* tree, std.TextTreeIterator* end) {
        end->_Ptr = tree->_Myhead;
        return end;
    }

    internal static unsafe void TextTreeValDestruct(std.TextTreeVal* tree) {
        @delete(tree->_Myhead);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NameIndexIteratorEquals(std.NameIndexIterator* iterator, std.NameIndexIterator* _Right) {
        return iterator->_Ptr == _Right->_Ptr;
    }

    internal static unsafe std.NameIndexNode* NameIndexIteratorNode(std.NameIndexConstIterator* iterator) {
        return iterator->_Ptr;
    }

    internal static unsafe std.AppearanceTreeIterator* AppearanceTreeEnd(std.AppearanceTree* tree, std.AppearanceTreeIterator* end) {
        end->_Ptr = tree->_Myhead;
        return end;
    }

    internal static unsafe void AppearanceTreeValDestruct(std.AppearanceTreeVal* tree) {
        @delete(tree->_Myhead);
    }

    internal static unsafe appearance_settings.eAppearanceSettings* AppearanceNodeKey(std.AppearanceNode* _Pnode) {
        return &_Pnode->_Myval.first;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AppearanceKeyLess(std.AppearanceLess* less, appearance_settings.eAppearanceSettings* _Left, appearance_settings.eAppearanceSettings* _Right) {
        // Orders appearance keys by their enum values.
        return *_Left < *_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TextIteratorEquals(std.TextIterator* iterator, std.TextIterator* _Right) {
        return iterator->_Ptr == _Right->_Ptr;
    }

    internal static unsafe std.TextNode* TextIteratorNode(std.TextConstIterator* iterator) {
        return iterator->_Ptr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AppearanceIteratorEquals(std.AppearanceIterator* iterator, std.AppearanceIterator* _Right) {
        return iterator->_Ptr == _Right->_Ptr;
    }

    internal static unsafe std.AppearanceNode* AppearanceIteratorNode(std.AppearanceConstIterator* iterator) {
        return iterator->_Ptr;
    }

    internal static unsafe std.NameIndexNode** NameIndexNodeLeft(std.NameIndexNode* _Pnode) {
        return &_Pnode->_Left;
    }

    internal static unsafe void NameIndexNodeDeallocate(std.NameIndexNodeAllocator* allocator, std.NameIndexNode* _Ptr, uint count) {
        // count is ignored; each call frees one node.
        @delete(_Ptr);
    }

    internal static unsafe std.TextPair* TextNodeValue(std.TextNode* _Pnode) {
        return &_Pnode->_Myval;
    }

    internal static unsafe void TextNodeDeallocate(std.TextNodeAllocator* allocator, std.TextNode* _Ptr, uint count) {
        @delete(_Ptr);
    }

    internal static unsafe std.NameIndexIterator* NameIndexIteratorPreIncrement(std.NameIndexIterator* iterator) {
        // Advances through the const iterator's increment and returns the same iterator for
        // chaining.
        NameIndexConstIteratorIncrement((std.NameIndexConstIterator*)iterator);
        return iterator;
    }

    internal static unsafe std.AppearancePair* AppearanceNodeValue(std.AppearanceNode* _Pnode) {
        return &_Pnode->_Myval;
    }

    internal static unsafe void AppearanceNodeDeallocate(std.AppearanceNodeAllocator* allocator, std.AppearanceNode* _Ptr, uint count) {
        @delete(_Ptr);
    }

    /// <summary>
    /// Deletes the subtree under _Rootnode, with right subtrees handled by recursion and left
    /// children by the loop, so recursion depth follows right-branch depth. Erasure stops at nil
    /// nodes, so passing the head sentinel deletes nothing.
    /// </summary>
    internal static unsafe void NameIndexTreeErase(std.NameIndexTree* tree, std.NameIndexNode* _Rootnode) {
        std.NameIndexNode* node = _Rootnode;
        while (node->_Isnil == 0) {
            NameIndexTreeErase(tree, node->_Right);
            std.NameIndexNode* left = node->_Left;
            @delete(node);
            node = left;
        }
    }

    internal static unsafe std.NameIndexNode** NameIndexTreeRightmost(std.NameIndexTree* tree) {
        // The head's _Right holds the rightmost node and its _Parent the root.
        return &tree->_Myhead->_Right;
    }

    internal static unsafe std.NameIndexNode** NameIndexTreeRoot(std.NameIndexTree* tree) {
        return &tree->_Myhead->_Parent;
    }

    internal static unsafe sbyte* NameIndexNodeColor(std.NameIndexNode* _Pnode) {
        return &_Pnode->_Color;
    }

    internal static unsafe sbyte* NameIndexNodeIsNil(std.NameIndexNode* _Pnode) {
        return &_Pnode->_Isnil;
    }

    internal static unsafe std.NameIndexNode** NameIndexNodeParent(std.NameIndexNode* _Pnode) {
        return &_Pnode->_Parent;
    }

    internal static unsafe std.NameIndexNode** NameIndexNodeRight(std.NameIndexNode* _Pnode) {
        return &_Pnode->_Right;
    }

    internal static unsafe std.TextNode** TextTreeRoot(std.TextTree* tree) {
        return &tree->_Myhead->_Parent;
    }

    internal static unsafe sbyte* TextNodeColor(std.TextNode* _Pnode) {
        return &_Pnode->_Color;
    }

    internal static unsafe sbyte* TextNodeIsNil(std.TextNode* _Pnode) {
        return &_Pnode->_Isnil;
    }

    internal static unsafe std.TextNode** TextNodeLeft(std.TextNode* _Pnode) {
        return &_Pnode->_Left;
    }

    internal static unsafe std.TextNode** TextNodeParent(std.TextNode* _Pnode) {
        return &_Pnode->_Parent;
    }

    internal static unsafe std.TextNode** TextNodeRight(std.TextNode* _Pnode) {
        return &_Pnode->_Right;
    }

    internal static unsafe std.AppearanceNode** AppearanceTreeRoot(std.AppearanceTree* tree) {
        return &tree->_Myhead->_Parent;
    }

    internal static unsafe sbyte* AppearanceNodeColor(std.AppearanceNode* _Pnode) {
        return &_Pnode->_Color;
    }

    internal static unsafe sbyte* AppearanceNodeIsNil(std.AppearanceNode* _Pnode) {
        return &_Pnode->_Isnil;
    }

    internal static unsafe std.AppearanceNode** AppearanceNodeLeft(std.AppearanceNode* _Pnode) {
        return &_Pnode->_Left;
    }

    internal static unsafe std.AppearanceNode** AppearanceNodeParent(std.AppearanceNode* _Pnode) {
        return &_Pnode->_Parent;
    }

    internal static unsafe std.AppearanceNode** AppearanceNodeRight(std.AppearanceNode* _Pnode) {
        return &_Pnode->_Right;
    }

    /// <summary>
    /// Works like NameIndexTreeErase, but first resets each node's wide string, freeing its heap
    /// block, before the node is deleted.
    /// </summary>
    internal static unsafe void TextTreeErase(std.TextTree* tree, std.TextNode* _Rootnode) {
        std.TextNode* node = _Rootnode;
        while (node->_Isnil == 0) {
            TextTreeErase(tree, node->_Right);
            std.TextNode* left = node->_Left;
            std.WideString* text = &node->_Myval.second;
            if (8u <= text->_Myres) {
                @delete(text->_Ptr);
            }
            text->_Myres = 7;
            text->_Mysize = 0;
            text->_Buf[0] = '\0';
            @delete(node);
            node = left;
        }
    }

    internal static unsafe std.TextNode** TextTreeRightmost(std.TextTree* tree) {
        return &tree->_Myhead->_Right;
    }

    /// <summary>
    /// Works like the other erasers, but each node drops its reference to the shared _bstr_t data.
    /// When the count reaches zero, the wide BSTR, the cached narrow copy and the data block itself
    /// are freed.
    /// </summary>
    internal static unsafe void AppearanceTreeErase(std.AppearanceTree* tree, std.AppearanceNode* _Rootnode) {
        std.AppearanceNode* node = _Rootnode;
        while (node->_Isnil == 0) {
            AppearanceTreeErase(tree, node->_Right);
            std.AppearanceNode* left = node->_Left;
            _bstr_t* value = &node->_Myval.second;
            _bstr_t.Data_t* data = value->m_Data;
            if (data != null) {
                if (InterlockedDecrement(&data->m_RefCount) == 0) {
                    if (data->m_wstr != null) {
                        SysFreeString(data->m_wstr);
                    }
                    if (data->m_str != null) {
                        DeleteArray(data->m_str);
                    }
                    @delete(data);
                }
                value->m_Data = null;
            }
            @delete(node);
            node = left;
        }
    }

    internal static unsafe std.AppearanceNode** AppearanceTreeRightmost(std.AppearanceTree* tree) {
        return &tree->_Myhead->_Right;
    }

    internal static unsafe std.TextIterator* TextIteratorPreIncrement(std.TextIterator* iterator) {
        TextConstIteratorIncrement((std.TextConstIterator*)iterator);
        return iterator;
    }

    internal static unsafe std.AppearanceIterator* AppearanceIteratorPreIncrement(std.AppearanceIterator* iterator) {
        AppearanceConstIteratorIncrement((std.AppearanceConstIterator*)iterator);
        return iterator;
    }

    internal static unsafe _bstr_t* BstrVectorUninitCopy(std.BstrVector* vector, std.BstrVectorIterator _First, std.BstrVectorIterator _Last, _bstr_t* _Ptr) {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        // Copies [_First, _Last) into raw storage at _Ptr with the vector's allocator and returns
        // what BstrUninitializedCopy returns.
        return BstrUninitializedCopy(_First, _Last, _Ptr, &vector->_Alval, category);
    }

    internal static unsafe appearance_settings.eAppearanceSettings* AppearancePairKey(std.AppearancePair* _Val) {
        return &_Val->first;
    }

    internal static unsafe std.TextPair* TextPairForward(std.TextPair* _Val) {
        return _Val;
    }

    /// <summary>
    /// Resets the destination pair's string exactly as TextPairDestruct does; the allocator
    /// argument is unused.
    /// </summary>
    internal static unsafe void TextPairAllocatorDestroy(std.TextPairAllocator* _Alval, std.TextPair* _Pdest) {
        std.WideString* text = &_Pdest->second;
        if (8u <= text->_Myres) {
            @delete(text->_Ptr);
        }
        text->_Myres = 7;
        text->_Mysize = 0;
        text->_Buf[0] = '\0';
    }

    internal static unsafe std.AppearancePair* AppearancePairForward(std.AppearancePair* _Val) {
        return _Val;
    }

    internal static unsafe void AppearancePairAllocatorDestroy(std.AppearancePairAllocator* _Alval, std.AppearancePair* _Pdest) {
        _bstr_t* value = &_Pdest->second;
        _bstr_t.Data_t* data = value->m_Data;
        if (data != null) {
            BstrDataRelease(data);
            value->m_Data = null;
        }
    }

    internal static unsafe std.AppearanceIterator* AppearanceIteratorPreDecrement(std.AppearanceIterator* iterator) {
        // Steps the iterator back one node and returns it.
        AppearanceConstIteratorDecrement((std.AppearanceConstIterator*)iterator);
        return iterator;
    }

    internal static unsafe void AppearancePairDestruct(std.AppearancePair* pair) {
        _bstr_t* value = &pair->second;
        _bstr_t.Data_t* data = value->m_Data;
        if (data != null) {
            BstrDataRelease(data);
            value->m_Data = null;
        }
    }

    internal static unsafe void AppearancePairAllocatorConstruct(std.AppearancePairAllocator* _Alval, std.AppearancePair* _Pdest, std.AppearanceSourcePair* _Src) {
        AppearancePairConstruct(_Alval, _Pdest, _Src);
    }

    internal static unsafe void BstrIterSwap(_bstr_t* _Left, _bstr_t* _Right) {
        BstrSwap(_Left, _Right);
    }

    /// <summary>
    /// Builds a pair in place from a source pair. The key is copied, and the _bstr_t data block is
    /// shared rather than duplicated by incrementing m_RefCount. A null _Ptr writes nothing, and if
    /// the copy throws, the storage goes to the placement form of delete.
    /// </summary>
    internal static unsafe void AppearancePairConstruct(std.AppearancePairAllocator* allocator, std.AppearancePair* _Ptr, std.AppearanceSourcePair* _Val) {
        std.AppearancePair* place = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                _Ptr->first = _Val->first;
                _bstr_t.Data_t* data = _Val->second.m_Data;
                _Ptr->second.m_Data = data;
                if (data != null) {
                    InterlockedIncrement(&data->m_RefCount);
                }
            }
            constructed = true;
        } finally {
            if (!constructed) {
                @delete(place, _Ptr);
            }
        }
    }

    internal static unsafe void AppearancePairAllocatorCopy(std.AppearancePairAllocator* _Alval, std.AppearancePair* _Pdest, std.AppearancePair* _Src) {
        AppearancePairCopyConstruct(_Alval, _Pdest, _Src);
    }

    /// <summary>
    /// Makes the same shared-data copy as AppearancePairConstruct, taking an existing pair as the
    /// source.
    /// </summary>
    internal static unsafe void AppearancePairCopyConstruct(std.AppearancePairAllocator* allocator, std.AppearancePair* _Ptr, std.AppearancePair* _Val) {
        std.AppearancePair* place = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                _Ptr->first = _Val->first;
                _bstr_t.Data_t* data = _Val->second.m_Data;
                _Ptr->second.m_Data = data;
                if (data != null) {
                    InterlockedIncrement(&data->m_RefCount);
                }
            }
            constructed = true;
        } finally {
            if (!constructed) {
                @delete(place, _Ptr);
            }
        }
    }

    /// <summary>
    /// Assigns [_First, _Last) to the range ending at _Dest, walking backwards so overlapping
    /// ranges with _Dest after _First copy correctly, and returns the start of the written range.
    /// With _First = a, _Last = a + 3 and _Dest = a + 4, it fills a + 3, a + 2 and a + 1 from a +
    /// 2, a + 1 and a, in that order, and returns a + 1.
    /// </summary>
    internal static unsafe _bstr_t* BstrCopyBackward(_bstr_t* _First, _bstr_t* _Last, _bstr_t* _Dest, std._Nonscalar_ptr_iterator_tag category) {
        if (_First != _Last) {
            _bstr_t* source = _Last;
            do {
                _Dest--;
                source--;
                // Self-assignment is skipped. Otherwise the old data loses a reference, and is
                // freed at zero, before the source's data gains one.
                if (_Dest != source) {
                    _bstr_t.Data_t* old = _Dest->m_Data;
                    if (old != null) {
                        if (InterlockedDecrement(&old->m_RefCount) == 0) {
                            if (old->m_wstr != null) {
                                SysFreeString(old->m_wstr);
                            }
                            if (old->m_str != null) {
                                DeleteArray(old->m_str);
                            }
                            @delete(old);
                        }
                        _Dest->m_Data = null;
                    }
                    _bstr_t.Data_t* data = source->m_Data;
                    _Dest->m_Data = data;
                    if (data != null) {
                        InterlockedIncrement(&data->m_RefCount);
                    }
                }
            } while (source != _First);
        }
        return _Dest;
    }

    internal static unsafe void ComVariantDestruct(ATL.CComVariant* variant) {
        // Treats the CComVariant as a VARIANT and clears it with VariantClear.
        VariantClear((tagVARIANT*)variant);
    }
}
