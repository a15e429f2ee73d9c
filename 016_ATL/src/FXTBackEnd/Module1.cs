/*
 * Works directly on 32-bit object layouts through integer offsets. It supplies heap-sort steps for
 * _bstr_t arrays, a growable array of menu handles, wide-string search and trimming, and refill
 * and put-back for a narrow string buffer. It also has red-black tree node accessors for two maps
 * and message handlers for a number edit box and a button. Every _bstr_t move in the heap helpers
 * releases the slot's old data block and adds a reference to the new one, with the count at byte
 * offset 8 of that block. BstrSortAdjustHeap finishes by calling BstrSortPushHeap, and
 * MenuArrayAdd grows storage before MenuArraySetAtIndex writes the new slot. The button handlers
 * share the flag word at int index 17, whose bit 4 is set by mouse press and key-down and cleared
 * by fqf and key-up.
 */
namespace FXTBackEnd
{
    #region Namespaces.

    using System.Runtime.InteropServices;
    using static global::Module1;
    #endregion

    internal unsafe partial class Module1
    {
        /// <summary>
        /// Sifts the hole at _Hole down toward the larger child until it reaches _Bottom, then BstrSortPushHeap
        /// bubbles _Val back up from there; the pair keeps a max-heap ordered by CompareBstr. Slots hold
        /// reference-counted _bstr_t data pointers, so every move releases the old occupant and
        /// adds a reference to the new one.
        /// </summary>
        internal static unsafe void BstrSortAdjustHeap(_bstr_t* _First, int _Hole, int _Bottom, _bstr_t* _Val)
        {
            // top keeps the starting hole, because BstrSortPushHeap stops climbing there and so
            // never lifts _Val above the subtree being fixed.
            int top = _Hole;
            // Starts at the right child; for example hole 0 gives child 2, and child - 1 is its
            // left sibling.
            int child = (_Hole * 2) + 2;
            if (child < _Bottom)
            {
                do
                {
                    // Steps to the left child when the right one compares lower, so the larger of
                    // the pair moves up; equal children keep the right one.
                    if (CompareBstr(_First + child, _First + child - 1) < 0)
                    {
                        child--;
                    }

                    if (_First + _Hole != _First + child)
                    {
                        // Releases the hole's data inline: the count at byte 8 is decremented, and
                        // at zero the wide text at offset 0 goes to SysFreeString, the narrow text
                        // at offset 4 to DeleteArray, and then the block itself is deleted.
                        uint holeData = (uint)*(int*)(_First + _Hole);
                        if (holeData != 0)
                        {
                            _bstr_t.Data_t* data = (_bstr_t.Data_t*)holeData;
                            if (InterlockedDecrement((int*)((int)data + 8)) == 0 && data != null)
                            {
                                uint wideText = (uint)*(int*)data;
                                if (wideText != 0)
                                {
                                    SysFreeString(wideText);
                                }

                                uint narrowText = (uint)*(int*)((int)data + 4);
                                if (narrowText != 0)
                                {
                                    DeleteArray(narrowText);
                                }

                                delete((void*)data);
                            }

                            *(int*)(_First + _Hole) = 0;
                        }

                        // The child's data pointer is copied into the hole and gains one
                        // reference, so both slots share the block until the child slot is
                        // overwritten.
                        int childData = *(int*)(_First + child);
                        *(int*)(_First + _Hole) = childData;
                        if (childData != 0)
                        {
                            InterlockedIncrement((int*)(childData + 8));
                        }
                    }

                    // The child becomes the new hole, and descent continues while a right child
                    // index is still below _Bottom.
                    _Hole = child;
                    child = (child * 2) + 2;
                } while (child < _Bottom);
            }

            // child equal to _Bottom means the hole has only a left child at _Bottom - 1; for
            // example hole 2 with _Bottom 6 gives child 6, and slot 5 is moved up before the push.
            if (child == _Bottom)
            {
                _bstr_t* last = _First + _Bottom - 1;
                if (_First + _Hole != last)
                {
                    uint holeData = (uint)*(int*)(_First + _Hole);
                    if (holeData != 0)
                    {
                        BstrDataRelease(holeData);
                        *(int*)(_First + _Hole) = 0;
                    }

                    int lastData = *(int*)last;
                    *(int*)(_First + _Hole) = lastData;
                    if (lastData != 0)
                    {
                        InterlockedIncrement((int*)(lastData + 8));
                    }
                }

                _Hole = _Bottom - 1;
            }

            // _Val is bubbled up from the final hole, never climbing past top.
            BstrSortPushHeap(_First, _Hole, top, _Val);
        }

        internal static unsafe void BstrSortPushHeap(_bstr_t* _First, int _Hole, int _Top, _bstr_t* _Val)
        {
            // Parent index by integer division: hole 5 gives 2, and hole 2 gives 0.
            int parent = (_Hole - 1) / 2;
            // Nothing climbs when the hole already sits at or above _Top.
            if (_Top < _Hole)
            {
                // Climbs while the parent compares below _Val, moving each such parent down into
                // the hole, so a larger _Val rises past smaller ancestors.
                while (CompareBstr(_First + parent, _Val) < 0)
                {
                    if (_First + _Hole != _First + parent)
                    {
                        uint holeData = (uint)*(int*)(_First + _Hole);
                        if (holeData != 0)
                        {
                            BstrDataRelease(holeData);
                            *(int*)(_First + _Hole) = 0;
                        }

                        int parentData = *(int*)(_First + parent);
                        *(int*)(_First + _Hole) = parentData;
                        if (parentData != 0)
                        {
                            InterlockedIncrement((int*)(parentData + 8));
                        }
                    }

                    _Hole = parent;
                    parent = (parent - 1) / 2;
                    // Stops once the hole reaches _Top; at hole 0 the parent would be (0 - 1) / 2
                    // = 0 again.
                    if (_Top >= _Hole)
                    {
                        break;
                    }
                }
            }

            _bstr_t* hole = _First + _Hole;
            // When _Val already is the final slot nothing is copied; otherwise the hole's data is
            // released in the same way as in BstrSortAdjustHeap, and _Val's block gains one
            // reference.
            if (hole != _Val)
            {
                uint holeData = (uint)*(int*)hole;
                if (holeData != 0)
                {
                    _bstr_t.Data_t* data = (_bstr_t.Data_t*)holeData;
                    if (InterlockedDecrement((int*)((int)data + 8)) == 0 && data != null)
                    {
                        uint wideText = (uint)*(int*)data;
                        if (wideText != 0)
                        {
                            SysFreeString(wideText);
                        }

                        uint narrowText = (uint)*(int*)((int)data + 4);
                        if (narrowText != 0)
                        {
                            DeleteArray(narrowText);
                        }

                        delete((void*)data);
                    }

                    *(int*)hole = 0;
                }

                int valueData = *(int*)_Val;
                *(int*)hole = valueData;
                if (valueData != 0)
                {
                    InterlockedIncrement((int*)(valueData + 8));
                }
            }
        }

        internal static unsafe void fhk(ATL.pd* _Obj, HWND__* _Wnd)
        {
        }

        internal static unsafe Gdiplus.Status GraphicsDrawImage(Gdiplus.Graphics* _This, Gdiplus.Image* image, int x, int y)
        {
            Gdiplus.GpImage* nativeImage;
            if (image != null)
            {
                // The native image handle is read from byte offset 4 of the wrapper, and a null
                // image passes a null handle on to GdipDrawImageI.
                nativeImage = *(Gdiplus.GpImage**)((int)image + 4);
            }
            else
            {
                nativeImage = null;
            }

            Gdiplus.Status status;

            // The native graphics handle is the first int of _This.
            Gdiplus.Status status2 = GdipDrawImageI(*(int*)_This, nativeImage, x, y);
            // A nonzero status is also written to int index 1 of _This before it is returned;
            // success returns 0 and leaves that field as it was.
            if (status2 != 0)
            {
                ((int*)_This)[1] = (int)status2;
                status = status2;
            }
            else
            {
                status = 0;
            }

            return status;
        }

        internal static unsafe int DcDrawEdge(WTL.DeviceContext* _This, tagRECT* lpRect, uint nEdge, uint nFlags)
        {
            // The device-context handle is the first int of the wrapper.
            return DrawEdge(*(int*)_This, lpRect, nEdge, nFlags);
        }

        /// <summary>
        /// Copies _N bytes into a buffer of _S1max bytes. Error 0 and 80 return quietly, and every
        /// other error ends in AtlThrow.
        /// </summary>
        internal static unsafe void CheckedMemmove(void* _S1, uint _S1max, void* _S2, uint _N)
        {
            // memmove_s itself checks _N against _S1max, and its error code selects the outcome
            // below.
            int error = memmove_s(_S1, _S1max, _S2, _N);
            if (error == 0 || error == 80)
            {
                return;
            }

            // Error 12 goes to AtlThrow with an out-of-memory HRESULT, and 22 and 34 with an
            // invalid-argument HRESULT. Any call that returns from AtlThrow then falls through to the
            // later calls.
            if (error == 12)
            {
                AtlThrow(HResults.E_OUTOFMEMORY);
            }

            if (error == 12 || error == 22 || error == 34)
            {
                AtlThrow(-2147024809);
            }

            AtlThrow(HResults.E_FAIL);
        }

        internal static unsafe int MenuArrayRemoveAt(ATL.MenuHandleArray* _This, int nIndex)
        {
            int result;

            // The index must lie in [0, size), with the buffer at int index 0 and the size at
            // index 1; any other index returns 0 and leaves the array unchanged.
            if ((nIndex >= 0) && (nIndex < ((int*)_This)[1]))
            {
                // Removing the last element needs no move, only the size decrement.
                if (nIndex != ((int*)_This)[1] - 1)
                {
                    // num is the byte span from the removed slot to the end and serves as the
                    // destination size, and num - 4 bytes are shifted down one slot; size 5 and
                    // nIndex 1 give num 16, moving slots 2 to 4 into slots 1 to 3.
                    uint num = (uint)((((int*)_This)[1] - nIndex) * 4);
                    int num2 = nIndex * 4 + ((int*)_This)[0];
                    CheckedMemmove((void*)num2, num, (void*)(num2 + 4), num - 4);
                }

                ((int*)_This)[1] = ((int*)_This)[1] - 1;
                result = 1;
            }
            else
            {
                result = 0;
            }

            return result;
        }

        internal static unsafe void fhx(tagMenuItemData* _This)
        {
            // Frees the array held in the first int and then nulls it, so a second call sees 0 and
            // does nothing.
            uint num = (uint)((int*)_This)[0];
            if (num != 0)
            {
                DeleteArray(num);
            }

            ((int*)_This)[0] = 0;
        }

        internal static unsafe void PlacementDelete(void* element, HMENU__** value)
        {
        }

        internal static unsafe void MenuArraySetAtIndex(ATL.MenuHandleArray* _This, int nIndex, HMENU__** t)
        {
            // The slot address is the buffer at int index 0 plus nIndex * 4; callers must pass an
            // index below the capacity at int index 2, as MenuArrayAdd does after growing.
            ATL.MenuHandleArray.Wrapper* ptr = (ATL.MenuHandleArray.Wrapper*)(nIndex * 4 + ((int*)_This)[0]);
            bool flag = false;
            try
            {
                if (ptr == null)
                {
                    flag = true;
                    return;
                }

                *(int*)ptr = *(int*)t;
                flag = true;
            }
            finally
            {
                // flag stays false only when the store was cut short by an exception, and only
                // then is PlacementDelete called on the slot.
                if (!flag)
                {
                    PlacementDelete((void*)ptr, (HMENU__**)(*(int*)_This + nIndex * 4));
                }
            }
        }

        internal static unsafe int MenuArrayAdd(ATL.MenuHandleArray* _This, HMENU__** t)
        {
            // Layout: buffer at int index 0, size at 1, capacity at 2.
            int size = ((int*)_This)[1];
            int capacity = ((int*)_This)[2];
            if (size == capacity)
            {
                uint data = (uint)((int*)_This)[0];
                // A t that points into the current buffer would be left dangling by the
                // reallocation, so such a call ends in AtlThrow.
                if (!((uint)t < data) && !((uint)t >= (uint)(capacity * 4 + (int)data)))
                {
                    AtlThrow(HResults.E_FAIL);
                }

                int newCapacity;
                // Empty storage starts with one slot; otherwise the size doubles, so 4 full slots
                // grow to 8.
                if (capacity == 0)
                {
                    newCapacity = 1;
                }
                else
                {
                    newCapacity = size << 1;
                    // A doubled count that overflowed or exceeds 536870911 is refused so that
                    // newCapacity * 4 stays below 2^31; the call then returns 0 with the array
                    // unchanged.
                    if (newCapacity < 0 || (uint)newCapacity > 536870911u)
                    {
                        return 0;
                    }
                }

                // _recalloc keeps the old contents; on a null return the old buffer stays in place
                // and 0 is returned before any field is changed.
                HMENU__** newData = (HMENU__**)_recalloc(data, (uint)newCapacity, 4u);
                if (newData == null)
                {
                    return 0;
                }

                ((int*)_This)[2] = newCapacity;
                *(int*)_This = (int)newData;
            }

            // The new element goes at index size, then size grows by one, and 1 reports success.
            MenuArraySetAtIndex(_This, ((int*)_This)[1], t);
            ((int*)_This)[1] = ((int*)_This)[1] + 1;
            return 1;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool NarrowStringIsInside(std.oy* _This, sbyte* _Ptr)
        {
            // A null _Ptr is never inside.
            if (_Ptr != null)
            {
                sbyte* ptr;
                sbyte* ptr2;

                // A capacity of 16 or more at int index 5 means the text is on the heap behind the
                // first pointer; below that it sits inline in the object itself.
                uint num = (uint)((int*)_This)[5];
                if (16u <= num)
                {
                    ptr = *(sbyte**)_This;
                }
                else
                {
                    ptr = (sbyte*)_This;
                }

                if (_Ptr >= ptr)
                {
                    if (16u <= num)
                    {
                        ptr2 = *(sbyte**)_This;
                    }
                    else
                    {
                        ptr2 = (sbyte*)_This;
                    }

                    // True only for _Ptr in [start, start + size), with size at int index 4; the
                    // terminator position is outside.
                    if (ptr2 + ((int*)_This)[4] > _Ptr)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool BstrNotEqual(_bstr_t* _This, _bstr_t* str)
        {
            return CompareBstr(_This, str) != 0;
        }

        /// <summary>
        /// Writes the child window handle, looked up through the parent handle in _This's first
        /// int, into retstr and returns retstr; a missing item stores the null that GetDlgItem
        /// returns.
        /// </summary>
        internal static unsafe ATL.CWindow* WindowGetDlgItem(ATL.CWindow* _This, ATL.CWindow* retstr, int nID)
        {
            *((int*)retstr) = (int)GetDlgItem(*(int*)_This, nID);
            return retstr;
        }

        internal static unsafe void FreeBlock(WTL.ox* _This)
        {
            // Releases the block at int index 0 with free, then zeroes indices 1 and 2 even when
            // no block was held.
            uint num = (uint)((int*)_This)[0];
            if (num != 0)
            {
                free(num);
                ((int*)_This)[0] = 0;
            }

            ((int*)_This)[1] = 0;
            ((int*)_This)[2] = 0;
        }

        internal static unsafe void MenuButtonDestruct(MenuButton* _This)
        {
            ButtonSTDestruct((CButtonST*)_This);
        }

        internal static unsafe void fjm(WTL.pn* _This)
        {
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool fkh(WTLControls.NumberEditors.INumberEditorHost* _This, int value)
        {
            return false;
        }

        internal static unsafe int fks(WTLControls.NumberEditors.CNumberEditCtrl* _This)
        {
            return 1;
        }

        internal static unsafe int fkx(WTLControls.NumberEditors.CNumberEditCtrl* _This, int __unnamed000, int id, HWND__* __unnamed002, int* _handled)
        {
            // Only commands from this control's own window, whose handle is at int index 1, are
            // processed; others are marked unhandled and return 0.
            if (GetDlgCtrlID(((int*)_This)[1]) != id)
            {
                *_handled = 0;
                return 0;
            }

            // When the box holds a number, it is taken as the value, and the parent gets message
            // 0x401 only while the window is visible.
            if (NumberEditHasNumber(_This))
            {
                NumberEditTakeValue(_This);
                if (IsWindowVisible(((int*)_This)[1]) != 0)
                {
                    NumberEditNotifyParent(_This, 0x401, 0, 0, _handled);
                }
            }

            return 0;
        }

        internal static unsafe int fky(WTLControls.NumberEditors.CNumberEditCtrl* _This, int __unnamed000, int id, HWND__* __unnamed002, int* _handled)
        {
            if (GetDlgCtrlID(((int*)_This)[1]) != id)
            {
                *_handled = 0;
            }
            else
            {
                if (!NumberEditHasNumber(_This))
                {
                    // This path runs only when NumberEditHasNumber returns false. The double at int offset 0x10 is
                    // passed to NumberEditShowValue, and the byte at 80 is cleared after NumberEditScrollToEnd.
                    NumberEditShowValue(_This, (double*)((int*)_This + 0x10));
                    NumberEditScrollToEnd(_This);
                    ((sbyte*)_This)[80] = 0;
                }
                else
                {
                    // Message 0x1504 is sent before NumberEditTakeValue; when that call returns
                    // false, no notification, scroll or reset of byte 80 follows.
                    SendMessageW(((int*)_This)[1], 0x1504, 0, 0);
                    if (NumberEditTakeValue(_This))
                    {
                        if (IsWindowVisible(((int*)_This)[1]) != 0)
                        {
                            NumberEditNotifyParent(_This, 0x401, 0, 0, _handled);
                        }

                        NumberEditScrollToEnd(_This);
                        ((sbyte*)_This)[80] = 0;
                    }
                }
            }

            return 0;
        }

        internal static unsafe void NumberEditScrollToEnd(WTLControls.NumberEditors.CNumberEditCtrl* _This)
        {
            SendMessageW(((int*)_This)[1], 0xb1, 0, -1);
            SendMessageW(((int*)_This)[1], 0xb7, 0, 0);
            SendMessageW(((int*)_This)[1], 0xb1, uint.MaxValue, 0);
            SendMessageW(((int*)_This)[1], 0xb7, 0, 0);
        }

        internal static unsafe int QuantityMultiplier(WTLControls.NumberEditors.CQuantityCalc* _This)
        {
            int num;
            // Returns 100 when the int at byte offset 232 equals 2, and 1 for any other value.
            if (2 != *(int*)((int)_This + 232))
            {
                num = 1;
            }
            else
            {
                num = 100;
            }

            return num;
        }

        internal static unsafe void DestroyStreamMember(std.ux* _This)
        {
            // The stream object starts at byte offset 96; its own destructor runs first, and then
            // DestroyIosBase tears down the base at the same address.
            std.ux* ptr = (std.ux*)((int)_This + 96);
            StreamDestruct(ptr);
            DestroyIosBase((std.jo*)ptr);
        }

        /// <summary>
        /// The first store puts aDate + 693593 whole days in ticks of 864000000000 (86400 * 10^7)
        /// per day. The second divides that back to days, scales by 86400, adds aTime and scales by
        /// 10^7, so aTime counts the unit of which a day holds 86400. For example, aDate 0 and
        /// aTime 60 give (693593 * 86400 + 60) * 10^7.
        /// </summary>
        internal static unsafe tsDateTime.SDateTime* SDateTimeFromDateAndTime(tsDateTime.SDateTime* add, int aDate, int aTime)
        {
            *((long*)add) = (aDate + 693593L) * 864000000000L;
            *((long*)add) = (((*((long*)add) / 864000000000L) * 0x15180L) + aTime) * 0x989680L;
            return add;
        }

        internal static unsafe void fmk(WTLControls.CActualCalendar* _This)
        {
        }

        internal static unsafe void GTDCalendarDestruct(WTLControls.CGTDCalendar* _This)
        {
            // Calls the same-named method on the global Module1 class rather than this one, so it
            // does not recurse.
            global::Module1.GTDCalendarDestruct(_This);
        }

        internal static unsafe void fmu(ForexBoard.COrderConfirmationDlg* _This, int _id, WTLControls.NumberEditors.INumberEditorHost.eFormats format)
        {
        }

        internal static unsafe void fmv(ForexBoard.COrderConfirmationDlg* _This, int _id, _bstr_t* text)
        {
        }

        /// <summary>
        /// Creates the dialog interface through CreatePropertyDialog only when the pointer at offset 4 is still
        /// null. If it is already set, 0 is returned.
        /// </summary>
        internal static unsafe int EnsurePropertyDialog(CMCPropertyDialogWrap* _This)
        {
            CMCPropertyDialogWrap* ptr = (CMCPropertyDialogWrap*)((int)_This + 4);
            if (*((int*)ptr) == 0)
            {
                // The slot's address is passed to CreatePropertyDialog as its output, and that
                // call's return value is passed back.
                return CreatePropertyDialog(_This, (ITS_MCPropDS.IMCPropertyDialog**)ptr);
            }

            return 0;
        }

        internal static unsafe void OrderCategoryMapDestruct(std.OrderCategoryMap* _This)
        {
            OrderCategoryTreeDestruct((std.adf*)_This);
        }

        internal static unsafe void TimeInForceMapDestruct(std.TimeInForceMap* _This)
        {
            TimeInForceTreeDestruct((std.adg*)_This);
        }

        internal static unsafe void OrderDialogOnNewData(ForexBoard.COrderConfirmationDlg* _This, int _id, double* _NewData)
        {
            // _This points 32 bytes into the dialog object, so the object's start is recovered
            // before calling OrderDialogRecalculate.
            OrderDialogRecalculate((ForexBoard.COrderConfirmationDlg*)((int)_This - 32));
        }

        internal static unsafe ATL.CStringT* StringTrimRight(ATL.CStringT* _This, char* pszTargets)
        {
            // A null or empty target set leaves the string unchanged.
            if ((pszTargets != null) && (*((ushort*)pszTargets) != 0))
            {
                char* ptr = *(char**)_This;
                char* ptr2 = null;

                ushort num = *((ushort*)ptr);
                if (num != 0)
                {
                    do
                    {
                        char ch = (char)num;
                        if (wcschr(pszTargets, ch) != null)
                        {
                            // ptr2 marks the start of the current run of target characters, and
                            // the first non-target resets it, so only a run reaching the end
                            // survives the scan.
                            if (ptr2 == null)
                            {
                                ptr2 = ptr;
                            }
                        }
                        else
                        {
                            ptr2 = null;
                        }

                        ptr = ptr + 1;
                        num = *((ushort*)ptr);
                    } while (num != 0);
                    if (ptr2 != null)
                    {
                        // The new length is the run's start offset in characters: "ab  " with a
                        // space target truncates to 2, while "a b" leaves ptr2 null and is not
                        // changed.
                        StringTruncate((ATL.CSimpleStringT*)_This, (int)(ptr2 - *(char**)_This));
                    }
                }
            }

            return _This;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool StringEquals(ATL.CStringT* str1, ATL.CStringT* str2)
        {
            char* ptr = *(char**)str2;
            if (ptr == null)
            {
                // A null second string ends in AtlThrow before the comparison.
                AtlThrow(HResults.E_FAIL);
            }

            // The first int of str1 is its text pointer and goes to StringCompare as is; equality
            // is a zero result.
            return StringCompare(*(int*)str1, ptr) == 0;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool StringEquals(ATL.CStringT* str1, char* psz2)
        {
            if (psz2 == null)
            {
                AtlThrow(HResults.E_FAIL);
            }

            return StringCompare(*(int*)str1, psz2) == 0;
        }

        internal static unsafe int DefaultWindowProc(ATL.uw* _This)
        {
            // The message being handled is read from pointer slot 6, and when none is set the
            // result is 0.
            ATL._ATL_MSG* ptr = ((ATL._ATL_MSG**)_This)[6];
            int num = 0;
            if (ptr != null)
            {
                uint num2;
                int l;

                l = ((int*)ptr)[3];
                num2 = (uint)((int*)ptr)[2];
                uint num3 = (uint)((int*)ptr)[1];

                // The saved window procedure at int index 8 gets the window handle at index 1
                // together with the message, wParam and lParam taken from the message's fields 1
                // to 3.
                int result = CallWindowProcW(((int*)_This)[8], ((int*)_This)[1], num3, num2, l);
                num = result;
            }

            return num;
        }

        internal static unsafe void WindowImplOnFinalMessage(ATL.uw* _This, HWND__* hWnd)
        {
        }

        internal static unsafe ITS_TorleLio.IQtyCalculatorWnd* QtyCalculatorPtrDeref(IQtyCalculatorWndPtr* _This)
        {
            uint num = (uint)((int*)_This)[0];
            // A null interface pointer goes to _com_issue_error with E_POINTER instead of being
            // returned.
            if (num == 0)
            {
                _com_issue_error(HResults.E_POINTER);
            }

            return (ITS_TorleLio.IQtyCalculatorWnd*)num;
        }

        internal static unsafe int StringBufPbackfail(std.StringBuf* _This, int _Meta)
        {
            // A put-back needs a get area with at least one character already read before the get
            // pointer.
            if (StreambufGptr((std.NarrowStreambuf*)_This) != null && StreambufGptr((std.NarrowStreambuf*)_This) > StreambufEback((std.NarrowStreambuf*)_This))
            {
                if (_Meta != -1)
                {
                    sbyte* previous = StreambufGptr((std.NarrowStreambuf*)_This) - 1;
                    // A different character may not replace the previous one while bit 2 of the
                    // mode word at int index 16 is set, and the call then fails with -1.
                    if ((sbyte)_Meta != *previous && (((int*)_This)[16] & 2) != 0)
                    {
                        return -1;
                    }
                }

                // Steps back one and writes a non-EOF _Meta there; "ab" read to its end with 'x'
                // put back becomes "ax" and returns 'x'.
                StreambufGbump((std.NarrowStreambuf*)_This, -1);
                if (_Meta != -1)
                {
                    *StreambufGptr((std.NarrowStreambuf*)_This) = (sbyte)_Meta;
                }

                int num;
                // EOF (-1) writes nothing and reports 0 rather than -1, so the caller sees
                // success.
                if (_Meta == -1)
                {
                    num = 0;
                }
                else
                {
                    num = _Meta;
                }

                return num;
            }

            return -1;
        }

        internal static unsafe int StringBufUnderflow(std.StringBuf* _This)
        {
            // A missing get area means end of input.
            if (StreambufGptr((std.NarrowStreambuf*)_This) == null)
            {
                return -1;
            }

            if (StreambufGptr((std.NarrowStreambuf*)_This) < StreambufEgptr((std.NarrowStreambuf*)_This))
            {
                // The byte is widened as unsigned, so 0xFF returns 255 and cannot be taken for -1.
                return (byte)*StreambufGptr((std.NarrowStreambuf*)_This);
            }

            // A refill is tried only when bit 4 of the mode word is clear and a put area exists.
            if ((((int*)_This)[16] & 4) == 0 && StreambufPptr((std.NarrowStreambuf*)_This) != null)
            {
                // New data exists when pptr or the high-water mark at int index 15 lies past gptr.
                // The mark is raised to pptr and becomes the new end of the get area, so gptr 3,
                // pptr 7 and mark 5 raise the mark to 7 and expose 4 more bytes.
                if (StreambufPptr((std.NarrowStreambuf*)_This) > StreambufGptr((std.NarrowStreambuf*)_This) || !((uint)((int*)_This)[15] <= (uint)StreambufGptr((std.NarrowStreambuf*)_This)))
                {
                    if (!((uint)((int*)_This)[15] >= (uint)StreambufPptr((std.NarrowStreambuf*)_This)))
                    {
                        ((int*)_This)[15] = (int)StreambufPptr((std.NarrowStreambuf*)_This);
                    }

                    StreambufSetg((std.NarrowStreambuf*)_This, StreambufEback((std.NarrowStreambuf*)_This), StreambufGptr((std.NarrowStreambuf*)_This), ((int*)_This)[15]);
                    return (byte)*StreambufGptr((std.NarrowStreambuf*)_This);
                }
            }

            return -1;
        }

        internal static unsafe void WindowImplOnFinalMessage(ATL.uz* _This, HWND__* hWnd)
        {
        }

        internal static unsafe int DateTimePickerSetSystemTime(WTL.vy* _This, uint dwFlags, _SYSTEMTIME* lpSysTime)
        {
            return SendMessageW(*(int*)_This, 0x1002U, dwFlags, lpSysTime);
        }

        internal static unsafe void ReleasePairWideString(std.wd* _This)
        {
            std.ib* ptr = (std.ib*)((int)_This + 4);
            // The wide string sits at byte offset 4, and a capacity of 8 or more at its int index
            // 5 means a heap buffer, which is deleted. Capacity 7, size 0 and an empty first
            // character then restore the inline empty state.
            if (8u <= (uint)((int*)ptr)[5])
            {
                delete(*(int*)ptr);
            }

            ((int*)ptr)[5] = 7;
            ((int*)ptr)[4] = 0;
            *((ushort*)ptr) = 0;
        }

        internal static unsafe void ReleasePairString(std.adh* _This)
        {
            uint num;
            _bstr_t* ptr = (_bstr_t*)((int)_This + 4);
            // Releases the _bstr_t at byte offset 4 and nulls it, so a repeat call finds 0.
            num = (uint)((int*)ptr)[0];
            if (num != 0)
            {
                BstrDataRelease(num);
                ((int*)ptr)[0] = 0;
            }
        }

        internal static unsafe void ReleasePairString(std.adi* _This)
        {
            uint num;
            _bstr_t* ptr = (_bstr_t*)((int)_This + 4);
            num = (uint)((int*)ptr)[0];
            if (num != 0)
            {
                BstrDataRelease(num);
                ((int*)ptr)[0] = 0;
            }
        }

        internal static unsafe uint FindInWideString(std.ib* _This, char* _Ptr, uint _Off, uint _Count)
        {
            // An empty pattern matches at _Off whenever _Off is within the size, including _Off
            // equal to size.
            if ((_Count == 0) && (_Off <= (uint)((int*)_This)[4]))
            {
                return _Off;
            }

            uint size = (uint)((int*)_This)[4];
            if (_Off < size)
            {
                uint remaining = size - _Off;
                // remaining becomes the number of start positions that leave room for _Count
                // characters, size - _Off - _Count + 1.
                if (_Count <= remaining)
                {
                    remaining = 1u - _Count + remaining;
                    uint capacity = (uint)((int*)_This)[5];
                    char* data;
                    if (8u <= capacity)
                    {
                        data = *(char**)_This;
                    }
                    else
                    {
                        data = (char*)_This;
                    }

                    char* start = data + _Off;
                    while (true)
                    {
                        uint left = remaining;
                        char* match = start;
                        if (remaining == 0)
                        {
                            return uint.MaxValue;
                        }

                        ushort first = *(ushort*)_Ptr;
                        // Scans for the first pattern character among those positions while
                        // counting left down; running out returns uint.MaxValue, the not-found
                        // value.
                        while (*(ushort*)match != first)
                        {
                            match = match + 1;
                            left = left - 1;
                            if (left == 0)
                            {
                                return uint.MaxValue;
                            }
                        }

                        if (match == null)
                        {
                            return uint.MaxValue;
                        }

                        // A full match at the candidate returns its offset from the string's
                        // start, not from _Off.
                        if (CharTraitsCompare(match, _Ptr, _Count) == 0)
                        {
                            char* origin;
                            if (8u <= capacity)
                            {
                                origin = *(char**)_This;
                            }
                            else
                            {
                                origin = (char*)_This;
                            }

                            return (uint)(match - origin);
                        }

                        // Otherwise the positions up to and including the candidate are dropped
                        // and the scan resumes after it; "abcab" searched for "ab" from 1 checks
                        // starts 1 to 3 and returns 3.
                        remaining = (uint)(-1 - (match - start) + (int)remaining);
                        start = match + 1;
                    }
                }
            }

            return uint.MaxValue;
        }

        internal static unsafe uint* fpu(std.wj._Node* _Pnode)
        {
            return (uint*)((int)_Pnode + 0x10);
        }

        internal static unsafe uint* GetNodeKey(std.wo._Node* _Pnode)
        {
            return (uint*)((int)_Pnode + 12);
        }

        internal static unsafe void fpw(boost.uv*** pointer)
        {
        }

        internal static unsafe int ButtonExOnFocus(WTL.vt* _This, uint uMsg, uint __unnamed001, int __unnamed002, int* bHandled)
        {
            // Bit 2 of the flag word at int index 17 is set when uMsg is 7 and cleared otherwise;
            // the xor form replaces only that bit, so flags 5 with uMsg 7 become 7.
            int num = uMsg == 7 ? 1 : 0;
            ((int*)_This)[17] = ((int*)_This)[17] ^ (((num << 1) ^ ((int*)_This)[17]) & 2);
            InvalidateRect(((int*)_This)[1], 0, 1);
            UpdateWindow(((int*)_This)[1]);
            *bHandled = 0;
            // bHandled is set to 0, so the message counts as unhandled, and the method returns 1.
            return 1;
        }

        internal static unsafe int ButtonExOnLButtonDown(WTL.vt* _This, uint uMsg, uint wParam, int lParam, int* __unnamed003)
        {
            int num = 0;
            // Unless bit 1 at int index 9 is set, the press first goes to the saved window
            // procedure at index 8, and its result is returned.
            if ((((int*)_This)[9] & 1) == 0)
            {
                num = CallWindowProcW(((int*)_This)[8], ((int*)_This)[1], uMsg, wParam, lParam);
            }

            int num2 = ((int*)_This)[1];
            // Mouse capture is taken only when this window does not already hold it.
            if ((int)GetCapture() != num2)
            {
                SetCapture(num2);
            }

            uint num3 = (uint)((int*)_This)[17];
            // Bit 4 is set and the button repainted only on the first press, so repeated presses
            // don't redraw.
            if ((num3 & 4) == 0)
            {
                ((int*)_This)[17] = (int)num3 | 4;
                InvalidateRect(((int*)_This)[1], 0, 1);
                UpdateWindow(((int*)_This)[1]);
            }

            return num;
        }

        internal static unsafe int fqf(WTL.vt* _This, uint __unnamed000, uint __unnamed001, int __unnamed002, int* bHandled)
        {
            uint num = (uint)((int*)_This)[17];
            // Clears bit 4, set by the press handlers, and repaints only when it was set; bHandled
            // is cleared either way.
            if ((num & 4) == 4)
            {
                ((int*)_This)[17] = (int)num & -5;
                InvalidateRect(((int*)_This)[1], 0, 1);
                UpdateWindow(((int*)_This)[1]);
            }

            *bHandled = 0;
            return 1;
        }

        internal static unsafe int ButtonExOnKeyDown(WTL.vt* _This, uint __unnamed000, uint wParam, int __unnamed002, int* bHandled)
        {
            // Only wParam 0x20 changes state, and with bit 1 at int index 9 set the method returns
            // 0 before touching bHandled.
            if (wParam == 0x20)
            {
                if ((((int*)_This)[9] & 1) != 0)
                {
                    return 0;
                }

                uint num = (uint)((int*)_This)[17];
                if ((num & 4) == 0)
                {
                    ((int*)_This)[17] = (int)num | 4;
                    InvalidateRect(((int*)_This)[1], 0, 1);
                    UpdateWindow(((int*)_This)[1]);
                }
            }

            *bHandled = 0;
            return 1;
        }

        internal static unsafe int ButtonExOnKeyUp(WTL.vt* _This, uint __unnamed000, uint wParam, int __unnamed002, int* bHandled)
        {
            // Mirrors ButtonExOnKeyDown: the same key clears bit 4 and repaints only if the bit
            // was set.
            if (wParam == 0x20)
            {
                if ((((int*)_This)[9] & 1) != 0)
                {
                    return 0;
                }

                uint num = (uint)((int*)_This)[17];
                if ((num & 4) == 4)
                {
                    ((int*)_This)[17] = (int)num & -5;
                    InvalidateRect(((int*)_This)[1], 0, 1);
                    UpdateWindow(((int*)_This)[1]);
                }
            }

            *bHandled = 0;
            return 1;
        }

        internal static unsafe void StringBufTidy(std.StringBuf* _This)
        {
            // Bit 1 of the mode word marks a buffer owned by this object, which is deleted through
            // the start of the get area.
            if ((((int*)_This)[16] & 1) != 0)
            {
                if (StreambufPptr((std.NarrowStreambuf*)_This) != null)
                {
                    StreambufEpptr((std.NarrowStreambuf*)_This);
                }
                else
                {
                    StreambufEgptr((std.NarrowStreambuf*)_This);
                }

                StreambufEback((std.NarrowStreambuf*)_This);
                delete((void*)StreambufEback((std.NarrowStreambuf*)_This));
            }

            // Both areas and the mark at int index 15 are reset, and bit 1 is cleared so a later
            // tidy deletes nothing.
            StreambufSetg((std.NarrowStreambuf*)_This, null, null, 0);
            StreambufSetp((std.NarrowStreambuf*)_This, null, null);
            ((int*)_This)[15] = 0;
            ((int*)_This)[16] = ((int*)_This)[16] & -2;
        }

        /// <summary>
        /// The end iterator holds the head node, which the tree stores at int index 1.
        /// </summary>
        internal static unsafe std.adk* GetTreeEnd(std.adf* _This, std.adk* retstr)
        {
            *((int*)retstr) = ((int*)_This)[1];
            return retstr;
        }

        internal static unsafe void FreeHeadNode(std.adl* _This)
        {
            // Deletes only the head node; other nodes are not touched here.
            delete(((int*)_This)[1]);
        }

        internal static unsafe ITS_TradingPluginAPI.MTPA_OrdrCtgry* OrderCategoryNodeKey(std.adm._Node* _Pnode)
        {
            return (ITS_TradingPluginAPI.MTPA_OrdrCtgry*)((int)_Pnode + 12);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool OrderCategoryLess(std.acz* _This, ITS_TradingPluginAPI.MTPA_OrdrCtgry* _Left, ITS_TradingPluginAPI.MTPA_OrdrCtgry* _Right)
        {
            // Keys order by their first int, and equal values are not-less both ways, so they
            // count as equivalent.
            return *(int*)_Left < *(int*)_Right;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool IteratorsEqual(std.acx* _This, std.acx* _Right)
        {
            // Iterators are equal when they hold the same node pointer.
            return *(int*)_This == *(int*)_Right;
        }

        internal static unsafe std.adm._Node* GetIteratorNode(std.ado* _This)
        {
            return *(std.adm._Node**)_This;
        }

        internal static unsafe std.adq* GetTreeEnd(std.adg* _This, std.adq* retstr)
        {
            *((int*)retstr) = ((int*)_This)[1];
            return retstr;
        }

        internal static unsafe void FreeHeadNode(std.adr* _This)
        {
            delete(((int*)_This)[1]);
        }

        internal static unsafe ITS_TradingPluginAPI.MTPA_OrdrTimeInForce* TimeInForceNodeKey(std.ads._Node* _Pnode)
        {
            return (ITS_TradingPluginAPI.MTPA_OrdrTimeInForce*)((int)_Pnode + 12);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool TimeInForceLess(std.ada* _This, ITS_TradingPluginAPI.MTPA_OrdrTimeInForce* _Left, ITS_TradingPluginAPI.MTPA_OrdrTimeInForce* _Right)
        {
            return *(int*)_Left < *(int*)_Right;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool IteratorsEqual(std.acy* _This, std.acy* _Right)
        {
            return *(int*)_This == *(int*)_Right;
        }

        internal static unsafe std.ads._Node* GetIteratorNode(std.adu* _This)
        {
            return *(std.ads._Node**)_This;
        }

        internal static unsafe int fre(WTL.vs* _This)
        {
            int num;
            // Returns 1 only when bit 0x1000 of int index 9 is set and int index 0x15 is nonzero.
            if ((((int*)_This)[9] & 0x1000) != 0 && ((int*)_This)[0x15] != 0)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }

            return num;
        }

        internal static unsafe std.adn* GetNodeValue(std.adm._Node* _Pnode)
        {
            return (std.adn*)((int)_Pnode + 12);
        }

        internal static unsafe void DeallocateNode(std.adv* _This, std.adm._Node* _Ptr, uint __unnamed001)
        {
            // The count argument is not read, and the one node is deleted.
            delete((void*)_Ptr);
        }

        internal static unsafe std.adt* GetNodeValue(std.ads._Node* _Pnode)
        {
            return (std.adt*)((int)_Pnode + 12);
        }

        internal static unsafe void DeallocateNode(std.adw* _This, std.ads._Node* _Ptr, uint __unnamed001)
        {
            delete((void*)_Ptr);
        }

        internal static unsafe std.adm._Node** GetRootNode(std.adf* _This)
        {
            // The root is kept in the head node's parent slot at byte offset 4.
            return (std.adm._Node**)(((int*)_This)[1] + 4);
        }

        internal static unsafe sbyte* GetNodeColor(std.adm._Node* _Pnode)
        {
            return (sbyte*)((int)_Pnode + 20);
        }

        internal static unsafe sbyte* GetNodeIsNil(std.adm._Node* _Pnode)
        {
            return (sbyte*)((int)_Pnode + 21);
        }

        /// <summary>
        /// Node layout: left at 0, parent at 4, right at 8, value at 12, color byte at 20 and
        /// is-nil byte at 21.
        /// </summary>
        internal static unsafe std.adm._Node** GetNodeLeft(std.adm._Node* _Pnode)
        {
            return (std.adm._Node**)_Pnode;
        }

        internal static unsafe std.adm._Node** GetNodeParent(std.adm._Node* _Pnode)
        {
            return (std.adm._Node**)((int*)_Pnode + 1);
        }

        internal static unsafe std.adm._Node** GetNodeRight(std.adm._Node* _Pnode)
        {
            return (std.adm._Node**)((int*)_Pnode + 2);
        }

        internal static unsafe std.ads._Node** GetRootNode(std.adg* _This)
        {
            return (std.ads._Node**)(((int*)_This)[1] + 4);
        }

        internal static unsafe sbyte* GetNodeColor(std.ads._Node* _Pnode)
        {
            return (sbyte*)((int)_Pnode + 20);
        }

        internal static unsafe sbyte* GetNodeIsNil(std.ads._Node* _Pnode)
        {
            return (sbyte*)((int)_Pnode + 21);
        }

        /// <summary>
        /// These nodes share the same layout as the order-category nodes above.
        /// </summary>
        internal static unsafe std.ads._Node** GetNodeLeft(std.ads._Node* _Pnode)
        {
            return (std.ads._Node**)_Pnode;
        }

        internal static unsafe std.ads._Node** GetNodeParent(std.ads._Node* _Pnode)
        {
            return (std.ads._Node**)((int*)_Pnode + 1);
        }

        internal static unsafe std.ads._Node** GetNodeRight(std.ads._Node* _Pnode)
        {
            return (std.ads._Node**)((int*)_Pnode + 2);
        }
    }
}
