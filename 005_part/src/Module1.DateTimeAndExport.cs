/*
 * Low-level helpers that work on raw structure memory through fixed byte offsets, with pointers
 * stored as 32-bit ints. Date-times are single signed 64-bit tick counts. Time-zone records are
 * read field by field to build the summer and winter transition dates and the per-season biases. A
 * convertor that holds two zones (at offsets 0 and 32) fills a 2x2 table of offsets, and
 * GetConvertorOffset later reads that table back, so FillConvertorOffsetTable must run first. The
 * remaining code manages a vector of export-field pointers held as first, last and end (offsets 0,
 * 4 and 8), string assignment, overflow-checked arithmetic, Win32 event handles, and filling the
 * export field helper from task settings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Compares the first 8 bytes of each value as a signed 64-bit tick count, so ordering is
    /// purely numeric. For any pair it returns the opposite of IsDateTimeAtOrAfter.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDateTimeBefore(tsDateTime.SDateTime* self, tsDateTime.SDateTime* dt)
    {
        int num;
        if (*(long*)self < *(long*)dt)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    /// <summary>
    /// Uses &gt;= on the raw ticks, so two equal values count as at-or-after and not as before.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDateTimeAtOrAfter(tsDateTime.SDateTime* self, tsDateTime.SDateTime* dt)
    {
        int num;
        if (*(long*)self >= *(long*)dt)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    /// <summary>
    /// Accepts ticks in the closed range between the two large constants, so both ends pass. It
    /// also accepts one value below that range, which is the same base ClampDateTime subtracts to
    /// get its day index.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsValidDateTime(tsDateTime.SDateTime* self)
    {
        long num = *(long*)self;
        int num2;
        if (num >= 599266080000000000L && num <= 655754400000000000L || num == 599264352000000000L)
        {
            num2 = 1;
        }
        else
        {
            num2 = 0;
        }
        return (byte)num2 != 0;
    }

    /// <summary>
    /// Prefix form: increments the underlying int in place and returns the same pointer. There is
    /// no range check, so stepping from sSummer yields a value past the last season.
    /// </summary>
    internal static unsafe tsDateTime.ESeason* IncrementSeason(tsDateTime.ESeason* aSeason)
    {
        *(int*)aSeason = *(int*)aSeason + 1;
        return aSeason;
    }

    /// <summary>
    /// Postfix form: returns the value from before the increment. The int parameter only selects
    /// this overload.
    /// </summary>
    internal static unsafe tsDateTime.ESeason IncrementSeason(tsDateTime.ESeason* aSeason, int unused)
    {
        int num = *(int*)aSeason;
        int num2 = num;
        *(int*)aSeason = num + 1;
        return (tsDateTime.ESeason)num2;
    }

    /// <summary>
    /// Both season windows are half-open, with the start included and the end excluded. Example
    /// with summer at 100 and winter at 300: 100 and 299 are summer, 300 and 50 are winter. If
    /// winter comes first (winter 100, summer 300), 150 is winter and 300 is summer. When the two
    /// dates are equal, the else branch gets an empty window, so every value is summer.
    /// </summary>
    internal static unsafe tsDateTime.ESeason GetSeasonFromTransitions(tsDateTime.SDateTime* aValue, tsDateTime.SDateTime* aWinterDate, tsDateTime.SDateTime* aSummerDate)
    {
        tsDateTime.ESeason result;
        long num;
        long num2;
        long num3;
        if (*(long*)aSummerDate < *(long*)aWinterDate)
        {
            num = *(long*)aValue;
            num2 = *(long*)aSummerDate;
            num3 = *(long*)aWinterDate;
            if (num >= num2 && num < num3)
            {
                result = tsDateTime.ESeason.sSummer;
            }
            else
            {
                result = tsDateTime.ESeason.sWinter;
            }
        }
        else
        {
            num = *(long*)aValue;
            num3 = *(long*)aWinterDate;
            num2 = *(long*)aSummerDate;
            if (num >= num3 && num < num2)
            {
                result = tsDateTime.ESeason.sWinter;
            }
            else
            {
                result = tsDateTime.ESeason.sSummer;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns true only when the byte at offset 13 and the 16-bit field at offset 0 are both
    /// non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasSummerTime(tsDateTime.STZI* aValue)
    {
        int num;
        // Same validity test that GetTransitionDates applies before it computes any transition dates.
        if (*(sbyte*)((IntPtr)aValue + 13) == 0 || *(short*)aValue == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return (byte)num != 0;
    }

    /// <summary>
    /// Fills aSummerDate from the first transition record and aWinterDate from the second. Each
    /// record is either a fixed date (non-zero year field) or a computed weekday-of-month rule for
    /// aYear. aYear is used only in the computed case. When the validity test fails it returns
    /// false and writes neither output.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetTransitionDates(tsDateTime.STZI* aTimeZoneInformation, int aYear, tsDateTime.SDateTime* aWinterDate, tsDateTime.SDateTime* aSummerDate)
    {
        // b feeds the validity test and is also passed to both summer computations as an argument.
        sbyte b = *(sbyte*)((IntPtr)aTimeZoneInformation + 13);
        short num;
        short num2;
        bool result = b != 0 && *(short*)aTimeZoneInformation != 0;
        if (result)
        {
            num2 = *(short*)((IntPtr)aTimeZoneInformation + 4);
            if (num2 != 0)
            {
                // A non-zero year field means the transition is a fixed date, so SetDateTimeFromParts builds it
                // directly. The trailing 0 is SetDateTimeFromParts's milliseconds.
                SetDateTimeFromParts(aSummerDate, *(sbyte*)((IntPtr)aTimeZoneInformation + 10), b, num2, *(sbyte*)((IntPtr)aTimeZoneInformation + 12), *(sbyte*)((IntPtr)aTimeZoneInformation + 6), *(sbyte*)((IntPtr)aTimeZoneInformation + 14), 0u);
            }
            else
            {
                // Computed rule: GetNthDayOfWeekInMonth takes aYear, b, the field at offset 10 and
                // the day of week at offset 11, and returns a day number. The next statement adds
                // 693593 to that number and scales by TicksPerDay.
                int num4 = GetNthDayOfWeekInMonth(aYear, b, *(sbyte*)((IntPtr)aTimeZoneInformation + 10), (tsDateTime.EDayOfWeek)(*(sbyte*)((IntPtr)aTimeZoneInformation + 11)), true);
                *(long*)aSummerDate = (num4 + 693593L) * TicksPerDay + *(long*)aSummerDate % TicksPerDay;
                // The previous statement keeps the output's old remainder modulo TicksPerDay. The
                // assignment below divides that away again, keeping only whole days, and then adds
                // num5 from ToSecondsOfDay before scaling by 10000000. So the final value depends
                // only on the record, not on what aSummerDate held before.
                sbyte b2 = *(sbyte*)((IntPtr)aTimeZoneInformation + 14);
                sbyte b3 = *(sbyte*)((IntPtr)aTimeZoneInformation + 6);
                int num5 = ToSecondsOfDay(*(sbyte*)((IntPtr)aTimeZoneInformation + 12), b3, b2);
                long* intPtr = (long*)aSummerDate;
                *intPtr = (*(long*)aSummerDate / TicksPerDay * 86400L + num5) * 10000000L;
            }
            // The winter record mirrors the summer one at 14 bytes further on: year at 18 instead
            // of 4, and fields at 20, 24, 25, 26, 27 and 28 instead of 6, 10, 11, 12, 13 and 14.
            num = *(short*)((IntPtr)aTimeZoneInformation + 18);
            if (num != 0)
            {
                SetDateTimeFromParts(aWinterDate, *(sbyte*)((IntPtr)aTimeZoneInformation + 24), *(sbyte*)((IntPtr)aTimeZoneInformation + 27), num, *(sbyte*)((IntPtr)aTimeZoneInformation + 26), *(sbyte*)((IntPtr)aTimeZoneInformation + 20), *(sbyte*)((IntPtr)aTimeZoneInformation + 28), 0u);
            }
            else
            {
                // Same two-step day-then-time computation as the summer branch, using the winter
                // fields.
                int num6 = GetNthDayOfWeekInMonth(aYear, *(sbyte*)((IntPtr)aTimeZoneInformation + 27), *(sbyte*)((IntPtr)aTimeZoneInformation + 24), (tsDateTime.EDayOfWeek)(*(sbyte*)((IntPtr)aTimeZoneInformation + 25)), true);
                *(long*)aWinterDate = (num6 + 693593L) * TicksPerDay + *(long*)aWinterDate % TicksPerDay;
                sbyte b4 = *(sbyte*)((IntPtr)aTimeZoneInformation + 28);
                sbyte b5 = *(sbyte*)((IntPtr)aTimeZoneInformation + 20);
                int num7 = ToSecondsOfDay(*(sbyte*)((IntPtr)aTimeZoneInformation + 26), b5, b4);
                long* intPtr2 = (long*)aWinterDate;
                *intPtr2 = (*(long*)aWinterDate / TicksPerDay * 86400L + num7) * 10000000L;
            }
        }
        return result;
    }

    /// <summary>
    /// Reads a flag byte at offset 30. FillConvertorOffsetTable tests offsets 30 and 62, which is
    /// this same flag for the zones at offsets 0 and 32 of the convertor.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTimeZoneSet(tsDateTime.TimeZoneInformation* self)
    {
        return *(byte*)((IntPtr)self + 30) != 0;
    }

    /// <summary>
    /// Casts straight to STZI, so a TimeZoneInformation must begin with the STZI layout the other
    /// overload reads.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetTransitionDates(tsDateTime.TimeZoneInformation* self, int aYear, tsDateTime.SDateTime* aWinterDate, tsDateTime.SDateTime* aSummerDate)
    {
        return GetTransitionDates((tsDateTime.STZI*)self, aYear, aWinterDate, aSummerDate);
    }

    /// <summary>
    /// Adds the 16-bit base value at offset 2 to a season value: offset 16 for winter, offset 0 for
    /// any other season. Example: base 300 and a summer field of -60 give 240.
    /// </summary>
    internal static unsafe int GetSeasonBias(tsDateTime.TimeZoneInformation* self, tsDateTime.ESeason aSeason)
    {
        short num;
        if (tsDateTime.ESeason.sWinter == aSeason)
        {
            num = *(short*)((IntPtr)self + 16);
        }
        else
        {
            num = *(short*)self;
        }
        return (int)(*(short*)((IntPtr)self + 2)) + (int)num;
    }

    /// <summary>
    /// Runs only when both zones have their set flag. Otherwise the table is left as it was. Each
    /// entry is (source bias - destination bias) * 60, because the destination's base at 32+2 plus
    /// its season field at 32+16 or 32 is exactly GetSeasonBias of the zone at offset 32. Example:
    /// a source winter bias of 300 and a destination summer bias of 240 give (300-240)*60 = 3600.
    /// </summary>
    internal static unsafe void FillConvertorOffsetTable(tsDateTime.DateTimeConvertor* self)
    {
        if (*(byte*)((IntPtr)self + 30) != 0 && *(byte*)((IntPtr)self + 62) != 0)
        {
            tsDateTime.ESeason eSeason = tsDateTime.ESeason.sWinter;
            do
            {
                tsDateTime.ESeason eSeason2 = tsDateTime.ESeason.sWinter;
                // The table holds 2x2 ints starting at offset 64, one per (source season,
                // destination season). Each row is 8 bytes and each entry 4 bytes, so the layout
                // has to stay the same as the index math in GetConvertorOffset.
                int num = (int)eSeason * 8;
                do
                {
                    // The source bias depends only on eSeason, the outer season, so it is
                    // recomputed identically on each inner pass.
                    int num2 = GetSeasonBias((tsDateTime.TimeZoneInformation*)self, eSeason);
                    short num3;
                    if (tsDateTime.ESeason.sWinter == eSeason2)
                    {
                        num3 = *(short*)((IntPtr)self + 32 + 16);
                    }
                    else
                    {
                        num3 = *(short*)((IntPtr)self + 32);
                    }
                    *(int*)((IntPtr)self + num + 64) = (num2 - (int)(*(short*)((IntPtr)self + 32 + 2)) - (int)num3) * 60;
                    num += 4;
                    eSeason2++;
                } while (eSeason2 <= tsDateTime.ESeason.sSummer);
                eSeason++;
            } while (eSeason <= tsDateTime.ESeason.sSummer);
        }
    }

    /// <summary>
    /// The result is meaningful only after FillConvertorOffsetTable has run with both zones set.
    /// Otherwise this returns whatever the slot already held.
    /// </summary>
    internal static unsafe int GetConvertorOffset(tsDateTime.DateTimeConvertor* self, tsDateTime.ESeason aSrcSeason, tsDateTime.ESeason aDstSeason)
    {
        // (src * 2 + dst + 16) * 4 is byte offset 64 + 8*src + 4*dst, the same slot FillConvertorOffsetTable wrote for
        // that pair.
        return *(int*)((IntPtr)self + ((int)aSrcSeason * 2 + (int)aDstSeason + 16) * 4);
    }

    /// <summary>
    /// The name pointer is stored as a 32-bit int at offset 8 and cast back to a character pointer.
    /// </summary>
    internal static unsafe char* GetExportFieldName(ascii_export_helper.CField* self)
    {
        return (char*)(*(int*)((IntPtr)self + 8));
    }

    /// <summary>
    /// The field's data lives inside the caller's record buffer. The int at offset 4 is a byte
    /// offset, so an offset of 12 gives pData + 12.
    /// </summary>
    internal static unsafe void* GetExportFieldData(ascii_export_helper.CField* self, byte* pData)
    {
        return (void*)(pData + *(int*)((IntPtr)self + 4));
    }

    /// <summary>
    /// Any non-zero byte at offset 98 counts as set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetTickFormatFlag(ascii_export_helper.CFormat* self)
    {
        return *(byte*)((IntPtr)self + 98) != 0;
    }

    /// <summary>
    /// Plain read of the int at offset 36 of the symbol record.
    /// </summary>
    internal static unsafe int GetSymbolPriceScale(ascii_export_helper.SymbolInfo* self)
    {
        return *(int*)((IntPtr)self + 36);
    }

    internal static unsafe void* DeleteExportField(ascii_export_helper.CField* self, uint flags)
    {
        DestroyExportField(self);
        if ((flags & 1u) != 0u)
        {
            // The object is always cleaned up by DestroyExportField, but its memory is released only when bit 0
            // of flags is set. The pointer is returned either way and must not be used once it has
            // been deleted.
            delete((void*)self);
        }
        return (void*)self;
    }

    /// <summary>
    /// The format's convertor is embedded at offset 16. The converted value goes into result, and
    /// the same pointer is returned so the call can be chained.
    /// </summary>
    internal static unsafe tsDateTime.SDateTime* ConvertFormatDateTime(ascii_export_helper.CFormat* self, tsDateTime.SDateTime* result, tsDateTime.SDateTime* Value)
    {
        ConvertBetweenTimeZones((tsDateTime.DateTimeConvertor*)((IntPtr)self + 16), result, Value);
        return result;
    }

    /// <summary>
    /// Counts 16-bit units up to the terminating zero and passes that count to CStringSetString.
    /// "AB" gives 2, an empty string gives 0, and a null pointer is passed on with length 0.
    /// </summary>
    internal static unsafe ATL.CStringT* enr(ATL.CStringT* self, char* pszSrc)
    {
        char* ptr;
        int num;
        if (pszSrc == null)
        {
            num = 0;
        }
        else
        {
            ptr = pszSrc;
            if (*(short*)pszSrc != 0)
            {
                do
                {
                    ptr++;
                }
                while (*(short*)ptr != 0);
            }
            num = (int)(ptr - pszSrc);
        }
        CStringSetString((ATL.CSimpleStringT*)self, pszSrc, num);
        return self;
    }

    /// <summary>
    /// An all-zero first, last and end means an empty vector with no buffer: size 0 and capacity 0.
    /// </summary>
    internal static unsafe std.ExportFieldVector* InitializeExportFieldVector(std.ExportFieldVector* self)
    {
        *(int*)self = 0;
        *(int*)((IntPtr)self + 4) = 0;
        *(int*)((IntPtr)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Orphans iterators and frees the buffer only when one exists, then zeroes all three pointers.
    /// A second call therefore sees a null first pointer and frees nothing.
    /// </summary>
    internal static unsafe void DestroyExportFieldVector(std.ExportFieldVector* self)
    {
        if (*(int*)self != 0)
        {
            ContainerBaseOrphanAll((std._Container_base0*)self);
            delete(*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((IntPtr)self + 4) = 0;
        *(int*)((IntPtr)self + 8) = 0;
    }

    /// <summary>
    /// Element count is the byte distance from first to last divided by 4, the size of one pointer.
    /// Example: first 1000 and last 1012 give 3.
    /// </summary>
    internal static unsafe uint GetExportFieldVectorSize(std.ExportFieldVector* self)
    {
        return (uint)(*(int*)((IntPtr)self + 4) - *(int*)self) / 4u;
    }

    /// <summary>
    /// The index is not checked against the size, so callers must keep _Pos below
    /// GetExportFieldVectorSize. The result is the slot's address, first + 4*_Pos.
    /// </summary>
    internal static unsafe ascii_export_helper.CField** GetExportFieldAt(std.ExportFieldVector* self, uint _Pos)
    {
        return (ascii_export_helper.CField**)((int)(_Pos * 4u) + *(int*)self);
    }

    /// <summary>
    /// Identical to GetExportFieldAt. Only the name differs.
    /// </summary>
    internal static unsafe ascii_export_helper.CField** GetExportFieldAtConst(std.ExportFieldVector* self, uint _Pos)
    {
        return (ascii_export_helper.CField**)((int)(_Pos * 4u) + *(int*)self);
    }

    /// <summary>
    /// Appends one pointer at last and then advances last by 4. When the buffer is full (last
    /// equals end), ReserveExportFieldVector is called first.
    /// </summary>
    internal static unsafe void PushBackExportField(std.ExportFieldVector* self, ascii_export_helper.CField** _Val)
    {
        uint num = (uint)(*(int*)((IntPtr)self + 4));
        ascii_export_helper.CField** ptr;
        int num2;
        ascii_export_helper.CField** ptr3;
        void* pVoid;
        // Detects whether _Val points into the vector's own live range [first, last), compared as
        // unsigned addresses.
        if ((uint)_Val < num && (uint)(*(int*)self) <= (uint)_Val)
        {
            num2 = 1;
        }
        else
        {
            num2 = 0;
        }
        if ((byte)num2 != 0)
        {
            // The element's index is taken before reserving, because ReserveExportFieldVector may
            // move the buffer and leave _Val pointing at freed storage. Example: if _Val is
            // first+8, the index is 2, and the source is re-read from the new first+8.
            int value = ((int)_Val - *(int*)self) >> 2;
            if (num == (uint)(*(int*)((IntPtr)self + 8)))
            {
                ReserveExportFieldVector(self, 1u);
            }
            ptr = (ascii_export_helper.CField**)(value * 4 + *(int*)self);
            pVoid = (void*)(*(int*)((IntPtr)self + 4));
            ptr3 = (ascii_export_helper.CField**)pVoid;
            bool flag = false;
            // The flag becomes true once the slot is written or skipped because it is null. Only
            // if the copy throws does the finally block call delete on the slot.
            try
            {
                if (pVoid == null)
                {
                    flag = true;
                }
                else
                {
                    *(int*)pVoid = *(int*)ptr;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete(ptr3, pVoid);
                }
            }
            *(int*)((IntPtr)self + 4) = *(int*)((IntPtr)self + 4) + 4;
        }
        else
        {
            // Same append without the alias step, because _Val lies outside the vector and cannot
            // move when the buffer is reallocated.
            if (num == (uint)(*(int*)((IntPtr)self + 8)))
            {
                ReserveExportFieldVector(self, 1u);
            }
            pVoid = (void*)(*(int*)((IntPtr)self + 4));
            ptr3 = (ascii_export_helper.CField**)pVoid;
            bool flag2 = false;
            try
            {
                if (pVoid == null)
                {
                    flag2 = true;
                }
                else
                {
                    *(int*)pVoid = *(int*)_Val;
                    flag2 = true;
                }
            }
            finally
            {
                if (!flag2)
                {
                    delete(ptr3, pVoid);
                }
            }
            *(int*)((IntPtr)self + 4) = *(int*)((IntPtr)self + 4) + 4;
        }
    }

    /// <summary>
    /// Same length scan and CStringSetString call as enr, taking a CSimpleStringT directly.
    /// </summary>
    internal static unsafe ATL.CSimpleStringT* eny(ATL.CSimpleStringT* self, char* pszSrc)
    {
        char* ptr;
        int num;
        if (pszSrc == null)
        {
            num = 0;
        }
        else
        {
            ptr = pszSrc;
            if (*(short*)pszSrc != 0)
            {
                do
                {
                    ptr++;
                }
                while (*(short*)ptr != 0);
            }
            num = (int)(ptr - pszSrc);
        }
        CStringSetString(self, pszSrc, num);
        return self;
    }

    /// <summary>
    /// Writes the vector's first pointer into result.
    /// </summary>
    internal static unsafe std.wb* enz(std.ExportFieldVector* self, std.wb* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Writes the vector's last pointer into result, one past the final element.
    /// </summary>
    internal static unsafe std.wb* eoa(std.ExportFieldVector* self, std.wb* result)
    {
        *(int*)result = *(int*)((IntPtr)self + 4);
        return result;
    }

    /// <summary>
    /// The range is half-open: last itself and any address below first are outside.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInsideExportFieldVector(std.ExportFieldVector* self, ascii_export_helper.CField** _Ptr)
    {
        int num;
        if ((uint)_Ptr < (uint)(*(int*)((IntPtr)self + 4)) && (uint)(*(int*)self) <= (uint)_Ptr)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (byte)num != 0;
    }

    /// <summary>
    /// Same teardown as DestroyExportFieldVector: orphan and free when a buffer exists, then zero
    /// all three pointers.
    /// </summary>
    internal static unsafe void TidyExportFieldVector(std.ExportFieldVector* self)
    {
        if (*(int*)self != 0)
        {
            ContainerBaseOrphanAll((std._Container_base0*)self);
            delete(*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((IntPtr)self + 4) = 0;
        *(int*)((IntPtr)self + 8) = 0;
    }

    /// <summary>
    /// Empty body: nothing happens for any range.
    /// </summary>
    internal static unsafe void eof(std.ExportFieldVector* self, ascii_export_helper.CField** first, ascii_export_helper.CField** last)
    {
    }

    /// <summary>
    /// Zeroes the three pointers. _Al is not used.
    /// </summary>
    internal static unsafe std.wc* eog(std.wc* self, std.ExportFieldAllocator* _Al)
    {
        *(int*)self = 0;
        *(int*)((IntPtr)self + 4) = 0;
        *(int*)((IntPtr)self + 8) = 0;
        return self;
    }

    internal static unsafe void eoh(std.wc* self)
    {
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static unsafe std.ExportFieldAllocator* eoi(std.ExportFieldAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Returns self and ignores other.
    /// </summary>
    [SpecialName]
    internal static unsafe std.ExportFieldAllocator* eoi(std.ExportFieldAllocator* self, std.ExportFieldAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Same length scan and assignment as eny, without returning self.
    /// </summary>
    internal static unsafe void eoj(ATL.CSimpleStringT* self, char* pszSrc)
    {
        char* ptr;
        int num;
        if (pszSrc == null)
        {
            num = 0;
        }
        else
        {
            ptr = pszSrc;
            if (*(short*)pszSrc != 0)
            {
                do
                {
                    ptr++;
                }
                while (*(short*)ptr != 0);
            }
            num = (int)(ptr - pszSrc);
        }
        CStringSetString(self, pszSrc, num);
    }

    /// <summary>
    /// Capacity is the byte distance from first to end divided by 4.
    /// </summary>
    internal static unsafe uint GetExportFieldVectorCapacity(std.ExportFieldVector* self)
    {
        return (uint)(*(int*)((IntPtr)self + 8) - *(int*)self) / 4u;
    }

    /// <summary>
    /// Returns the fixed element limit, which is also the cap in CalculateExportFieldVectorGrowth.
    /// </summary>
    internal static unsafe uint GetExportFieldVectorMaxSize(std.ExportFieldVector* self)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void eoo(std.ExportFieldVector* self, ascii_export_helper.CField** _First, ascii_export_helper.CField** _Last)
    {
    }

    /// <summary>
    /// Proposes capacity + capacity/2 and falls back to _Count when that is smaller. Example:
    /// capacity 10 and _Count 11 give 15, while _Count 20 gives 20. Capacity 0 gives 0, so _Count
    /// wins. If adding half would pass the limit, num3 is 0 and _Count is returned.
    /// </summary>
    internal static unsafe uint CalculateExportFieldVectorGrowth(std.ExportFieldVector* self, uint _Count)
    {
        uint num = (uint)(*(int*)((IntPtr)self + 8) - *(int*)self) / 4u;
        uint num2 = num / 2u;
        uint num3;
        if (1073741823u - num2 < num)
        {
            num3 = 0u;
        }
        else
        {
            num3 = num2 + num;
        }
        uint num4 = num3;
        if (num3 < _Count)
        {
            num4 = _Count;
        }
        return num4;
    }

    /// <summary>
    /// Frees the block. count is not used.
    /// </summary>
    internal static unsafe void eor(std.ExportFieldAllocator* self, ascii_export_helper.CField** _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Stores the pointer as a 32-bit int in self. _Pvector is not used.
    /// </summary>
    internal static unsafe std.wb* eos(std.wb* self, ascii_export_helper.CField** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Returns true when the two stored pointers differ. It is the negation of eox.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eot(std.vx* self, std.vx* _Right)
    {
        return (byte)((*(int*)self == *(int*)_Right) ? 1 : 0) == 0;
    }

    /// <summary>
    /// Forwards _Count to epg with a null typed pointer. self is not used.
    /// </summary>
    internal static unsafe ascii_export_helper.CField** eou(std.ExportFieldAllocator* self, uint _Count)
    {
        return epg(_Count, (ascii_export_helper.CField**)0);
    }

    /// <summary>
    /// Same fixed limit as GetExportFieldVectorMaxSize.
    /// </summary>
    internal static unsafe uint eov(std.ExportFieldAllocator* self)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Same store as eos. _Pvector is not used.
    /// </summary>
    internal static unsafe std.vx* eow(std.vx* self, ascii_export_helper.CField** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Returns true when both stored pointers are equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eox(std.vx* self, std.vx* _Right)
    {
        return (byte)((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void eoy(std.vx* self, std.vx* other)
    {
    }

    /// <summary>
    /// Both bounds are inclusive and the comparison is on the underlying ints, so X equal to XMin
    /// or XMax is in range.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDayOfWeekInRange(tsDateTime.EDayOfWeek* X, tsDateTime.EDayOfWeek* XMin, tsDateTime.EDayOfWeek* XMax)
    {
        int num = *(int*)X;
        int num2;
        if (num >= *(int*)XMin && num <= *(int*)XMax)
        {
            num2 = 1;
        }
        else
        {
            num2 = 0;
        }
        return (byte)num2 != 0;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe ascii_export_helper.CField** epa(ascii_export_helper.CField** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies one 4-byte pointer from _Src into _Pdest. A null _Pdest writes nothing. The finally
    /// block calls delete only if the copy throws.
    /// </summary>
    internal static unsafe void epb(std.ExportFieldAllocator* _Alval, ascii_export_helper.CField** _Pdest, ascii_export_helper.CField** _Src)
    {
        ascii_export_helper.CField** ptr = _Pdest;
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
                delete(ptr, _Pdest);
            }
        }
    }

    /// <summary>
    /// Same single-pointer copy and null handling as epb.
    /// </summary>
    internal static unsafe void epc(std.ExportFieldAllocator* _Alval, ascii_export_helper.CField** _Pdest, ascii_export_helper.CField** _Src)
    {
        void* pVoid = _Pdest;
        ascii_export_helper.CField** ptr = _Pdest;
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
                delete(ptr, pVoid);
            }
        }
    }

    /// <summary>
    /// Moves (_Last - _First) pointers, 4 bytes each, with memmove, so overlapping ranges are
    /// handled. It returns the address just past the last written slot. Example: 3 elements move 12
    /// bytes and return _Dest + 3.
    /// </summary>
    internal static unsafe ascii_export_helper.CField** epd(ascii_export_helper.CField** _First, ascii_export_helper.CField** _Last, ascii_export_helper.CField** _Dest)
    {
        uint num = (uint)(_Last - _First) * 4u;
        memmove(_Dest, _First, num);
        return (ascii_export_helper.CField**)((int)num + (int)_Dest);
    }

    /// <summary>
    /// Same move, using memmove's returned destination to compute the end address. self is not
    /// used.
    /// </summary>
    internal static unsafe ascii_export_helper.CField** epe(std.ExportFieldVector* self, ascii_export_helper.CField** _First, ascii_export_helper.CField** _Last, ascii_export_helper.CField** _Ptr)
    {
        uint num = (uint)(_Last - _First) * 4u;
        return (ascii_export_helper.CField**)((IntPtr)memmove(_Ptr, _First, num) + (int)num);
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void epf(ascii_export_helper.CField** _First, ascii_export_helper.CField** _Last, std.ExportFieldAllocator* _Al)
    {
    }

    /// <summary>
    /// Same single-pointer copy as epb, from _Val into _Ptr.
    /// </summary>
    internal static unsafe void eph(std.ExportFieldAllocator* self, ascii_export_helper.CField** _Ptr, ascii_export_helper.CField** _Val)
    {
        void* pVoid = _Ptr;
        ascii_export_helper.CField** ptr = _Ptr;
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
                delete(ptr, pVoid);
            }
        }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe ascii_export_helper.CField** epi(ascii_export_helper.CField** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same single-pointer copy as eph.
    /// </summary>
    internal static unsafe void epj(std.ExportFieldAllocator* self, ascii_export_helper.CField** _Ptr, ascii_export_helper.CField** _Val)
    {
        ascii_export_helper.CField** ptr = _Ptr;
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
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe ascii_export_helper.CField** epk(ascii_export_helper.CField** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns a default tag. first and last are not read.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag epl(ascii_export_helper.CField** first, ascii_export_helper.CField** last)
    {
        std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Same move as the three-argument epd. The tag is ignored.
    /// </summary>
    internal static unsafe ascii_export_helper.CField** epd(ascii_export_helper.CField** _First, ascii_export_helper.CField** _Last, ascii_export_helper.CField** _Dest, std._Scalar_ptr_iterator_tag tag)
    {
        uint num = (uint)(_Last - _First) * 4u;
        memmove(_Dest, _First, num);
        return (ascii_export_helper.CField**)((int)num + (int)_Dest);
    }

    /// <summary>
    /// Same move. The allocator is not used.
    /// </summary>
    internal static unsafe ascii_export_helper.CField** epm(ascii_export_helper.CField** _First, ascii_export_helper.CField** _Last, ascii_export_helper.CField** _Dest, std.ExportFieldAllocator* _Al)
    {
        uint num = (uint)(_Last - _First) * 4u;
        return (ascii_export_helper.CField**)((IntPtr)memmove(_Dest, _First, num) + (int)num);
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void epf(ascii_export_helper.CField** _First, ascii_export_helper.CField** _Last, std.ExportFieldAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Same single-pointer copy without an allocator argument.
    /// </summary>
    internal static unsafe void epn(ascii_export_helper.CField** _Ptr, ascii_export_helper.CField** _Val)
    {
        void* pVoid = _Ptr;
        ascii_export_helper.CField** ptr = _Ptr;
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
                delete(ptr, pVoid);
            }
        }
    }

    /// <summary>
    /// Returns a null pointer whatever ptr is.
    /// </summary>
    internal static unsafe ascii_export_helper.CField** epo(ascii_export_helper.CField** ptr)
    {
        return default(ascii_export_helper.CField**);
    }

    /// <summary>
    /// Same move. The allocator, valueTag and tag are not used.
    /// </summary>
    internal static unsafe ascii_export_helper.CField** epp(ascii_export_helper.CField** _First, ascii_export_helper.CField** _Last, ascii_export_helper.CField** _Dest, std.ExportFieldAllocator* allocator, ascii_export_helper.CField** valueTag, std._Scalar_ptr_iterator_tag tag)
    {
        uint num = (uint)(_Last - _First) * 4u;
        return (ascii_export_helper.CField**)((IntPtr)memmove(_Dest, _First, num) + (int)num);
    }

    /// <summary>
    /// A null string gives 0. Otherwise wcsnlen stops at the first zero or at sizeInXChar, so the
    /// result never exceeds sizeInXChar.
    /// </summary>
    internal static unsafe int StringLengthN(char* psz, uint sizeInXChar)
    {
        if (psz == null)
        {
            return 0;
        }
        return (int)wcsnlen(psz, (UIntPtr)sizeInXChar);
    }

    /// <summary>
    /// Unsigned addition wraps on overflow, and a wrapped sum is smaller than uAddend. Example:
    /// 0xFFFFFFFF + 1 gives 0, which is less than 1, so it returns -2147024362 and leaves *puResult
    /// untouched. It returns 0 on success.
    /// </summary>
    internal static unsafe int epr(uint uAugend, uint uAddend, uint* puResult)
    {
        uint num = uAddend + uAugend;
        if (num < uAddend)
        {
            return -2147024362;
        }
        *(int*)puResult = (int)num;
        return 0;
    }

    /// <summary>
    /// Multiplies in 64 bits so the true product can be checked. Example: 65536 * 65536 exceeds
    /// uint.MaxValue and returns -2147024362 without writing. Otherwise it stores the product and
    /// returns 0.
    /// </summary>
    internal static unsafe int eps(uint uMultiplicand, uint uMultiplier, uint* puResult)
    {
        ulong num = (ulong)uMultiplicand * (ulong)uMultiplier;
        if (num > uint.MaxValue)
        {
            return -2147024362;
        }
        *puResult = (uint)num;
        return 0;
    }

    /// <summary>
    /// Copies the 64-bit tick value as is.
    /// </summary>
    internal static unsafe tsDateTime.SDateTime* InitializeDateTimeFromTicks(tsDateTime.SDateTime* self, long* aDate)
    {
        *(long*)self = *aDate;
        return self;
    }

    /// <summary>
    /// Same two-step build as GetTransitionDates' computed branch: whole days from aDate + 693593,
    /// then re-expressed via 86400 with aTime added and scaled by 10000000. The first value is
    /// already whole days, so the division is exact.
    /// </summary>
    internal static unsafe tsDateTime.SDateTime* InitializeDateTimeFromDayAndTime(tsDateTime.SDateTime* self, int aDate, int aTime)
    {
        *(long*)self = (aDate + 693593L) * TicksPerDay;
        *(long*)self = (*(long*)self / TicksPerDay * 86400L + aTime) * 10000000L;
        return self;
    }

    /// <summary>
    /// Day index counts from the base IsValidDateTime also accepts. Index below 2 moves to that
    /// function's lower bound, and index above 65380 moves to 655752672000000000. Both keep the
    /// time-of-day remainder (num % TicksPerDay). Values in between are left unchanged.
    /// </summary>
    internal static unsafe void ClampDateTime(tsDateTime.SDateTime* self)
    {
        long num = *(long*)self;
        int num2 = (int)((num - 599264352000000000L) / TicksPerDay);
        if (num2 < 2)
        {
            *(long*)self = num % TicksPerDay + 599266080000000000L;
        }
        else if (num2 > 65380)
        {
            *(long*)self = num % TicksPerDay + 655752672000000000L;
        }
    }

    /// <summary>
    /// Stores start at offset 0 and end at offset 8 exactly as given, without comparing them.
    /// </summary>
    internal static unsafe void SetDateTimeInterval(tsDateTime.SDateTimeInterval* self, tsDateTime.SDateTime* aStart, tsDateTime.SDateTime* aEnd)
    {
        *(long*)self = *(long*)aStart;
        *(long*)((IntPtr)self + 8) = *(long*)aEnd;
    }

    /// <summary>
    /// Both ends are preset to IsValidDateTime's lower bound before start and end are handed to
    /// SetDateTimeIntervalOrdered.
    /// </summary>
    internal static unsafe tsDateTime.SDateTimeInterval* InitializeDateTimeInterval(tsDateTime.SDateTimeInterval* self, tsDateTime.SDateTime* start, tsDateTime.SDateTime* end)
    {
        *(long*)self = 599266080000000000L;
        *(long*)((IntPtr)self + 8) = 599266080000000000L;
        SetDateTimeIntervalOrdered(self, start, end);
        return self;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void eqd(LocalRPC.rj* self)
    {
    }

    /// <summary>
    /// Sets the same first-byte flag that fill_custom_fields sets when any field list has items.
    /// </summary>
    internal static unsafe void EnableFieldHelper(ascii_export_helper.CExportFieldHelper* self)
    {
        *(sbyte*)self = 1;
    }

    /// <summary>
    /// The symbol lookup goes to the portfolio cache embedded at offset 72 of the export object.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FindExportSymbol(ascii_export_helper.CExport* self, int SymbolId, ascii_export_helper.SymbolInfo* si)
    {
        return FindCachedSymbol((ascii_export_helper.CPortfolioCache*)((IntPtr)self + 72), SymbolId, si);
    }

    /// <summary>
    /// The helper is embedded at offset 448, so the returned pointer lives only as long as the
    /// export object.
    /// </summary>
    internal static unsafe ascii_export_helper.CExportFieldHelper* GetExportFieldHelper(ascii_export_helper.CExport* self)
    {
        return (ascii_export_helper.CExportFieldHelper*)((IntPtr)self + 448);
    }

    /// <summary>
    /// Empty body: all arguments are ignored.
    /// </summary>
    internal static unsafe void eql(ascii_export_helper.DummyEventsCompleteWaiter* self, int Resolution, int Field, char* SymbolName, char* FileName, uint TotalRequestCount, uint BarCount)
    {
    }

    /// <summary>
    /// Signals the event at offset 4. FileName and bCreateSuccess are not used.
    /// </summary>
    internal static unsafe void eqm(ascii_export_helper.DummyEventsCompleteWaiter* self, char* FileName, [MarshalAs(UnmanagedType.U1)] bool bCreateSuccess)
    {
        SetAtlEvent((ATL.CEvent*)((IntPtr)self + 4));
    }

    /// <summary>
    /// The complete event is the one at offset 8, separate from the event eqm signals at offset 4.
    /// </summary>
    internal static unsafe void SetWaiterCompleteEvent(ascii_export_helper.DummyEventsCompleteWaiter* self)
    {
        SetAtlEvent((ATL.CEvent*)((IntPtr)self + 8));
    }

    internal static unsafe void ResetWaiterCompleteEvent(ascii_export_helper.DummyEventsCompleteWaiter* self)
    {
        ResetAtlEvent((ATL.CEvent*)((IntPtr)self + 8));
    }

    internal static unsafe ATL.CEvent* GetWaiterCompleteEvent(ascii_export_helper.DummyEventsCompleteWaiter* self)
    {
        return (ATL.CEvent*)((IntPtr)self + 8);
    }

    /// <summary>
    /// Closes the handle only when it is non-zero and then zeroes it, so a second call does
    /// nothing.
    /// </summary>
    internal static unsafe void CloseAtlEvent(ATL.CEvent* self)
    {
        uint num = (uint)(*(int*)self);
        if (num != 0u)
        {
            CloseHandle((IntPtr)(int)num);
            *(int*)self = 0;
        }
    }

    /// <summary>
    /// uint.MaxValue is the Win32 infinite timeout, so this blocks until the event is signalled.
    /// The wait result is discarded.
    /// </summary>
    internal static unsafe void wait_complete_event(ATL.CEvent* evnt)
    {
        WaitForSingleObject((IntPtr)(*(int*)evnt), uint.MaxValue);
    }

    /// <summary>
    /// Clears the helper, then adds tick, minute and day fields in that order. Each list is skipped
    /// when it is null or empty. The first byte is set to 1 only when at least one list has items;
    /// otherwise it keeps whatever ClearFieldHelper left.
    /// </summary>
    internal static unsafe void fill_custom_fields(ascii_export_helper.CExportFieldHelper* fieldsHelper, ASCIIExportSсhedulerLib.TaskSettings settings)
    {
        ClearFieldHelper(fieldsHelper);
        System.Collections.Generic.List<ASCIIExportSсhedulerLib.DataFields> fieldsTick = settings.FieldsTick;
        if (fieldsTick != null && fieldsTick.Count > 0)
        {
            *(sbyte*)fieldsHelper = 1;
            System.Collections.Generic.List<ASCIIExportSсhedulerLib.DataFields>.Enumerator enumerator = settings.FieldsTick.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    ASCIIExportSсhedulerLib.DataFields current = enumerator.Current;
                    AddTickField(fieldsHelper, current);
                }
                while (enumerator.MoveNext());
            }
        }
        System.Collections.Generic.List<ASCIIExportSсhedulerLib.DataFields> fieldsMinute = settings.FieldsMinute;
        if (fieldsMinute != null && fieldsMinute.Count > 0)
        {
            *(sbyte*)fieldsHelper = 1;
            System.Collections.Generic.List<ASCIIExportSсhedulerLib.DataFields>.Enumerator enumerator2 = settings.FieldsMinute.GetEnumerator();
            if (enumerator2.MoveNext())
            {
                do
                {
                    ASCIIExportSсhedulerLib.DataFields current2 = enumerator2.Current;
                    AddMinuteField(fieldsHelper, current2);
                }
                while (enumerator2.MoveNext());
            }
        }
        System.Collections.Generic.List<ASCIIExportSсhedulerLib.DataFields> fieldsDay = settings.FieldsDay;
        if (fieldsDay != null && fieldsDay.Count > 0)
        {
            *(sbyte*)fieldsHelper = 1;
            System.Collections.Generic.List<ASCIIExportSсhedulerLib.DataFields>.Enumerator enumerator3 = settings.FieldsDay.GetEnumerator();
            if (enumerator3.MoveNext())
            {
                do
                {
                    ASCIIExportSсhedulerLib.DataFields current3 = enumerator3.Current;
                    AddDayField(fieldsHelper, current3);
                }
                while (enumerator3.MoveNext());
            }
        }
    }

    /// <summary>
    /// Zeroes the single stored pointer.
    /// </summary>
    internal static unsafe ATL.wr* eqx(ATL.wr* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Reinterprets the stored 32-bit int as an IqmStorage pointer.
    /// </summary>
    internal static unsafe ITS_qmStorage.IqmStorage* eqz(ATL.wu* self)
    {
        return (ITS_qmStorage.IqmStorage*)(*(int*)self);
    }

    /// <summary>
    /// Reinterprets the same stored int as a different pointer type.
    /// </summary>
    internal static unsafe ATL.wv* era(ATL.wu* self)
    {
        return (ATL.wv*)(*(int*)self);
    }

    /// <summary>
    /// Zeroes the single stored pointer.
    /// </summary>
    internal static unsafe ATL.ws* erc(ATL.ws* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Reinterprets the stored int as an ItsTable pointer.
    /// </summary>
    internal static unsafe ITS_tsudfcom.ItsTable* ere(ATL.ww* self)
    {
        return (ITS_tsudfcom.ItsTable*)(*(int*)self);
    }

    /// <summary>
    /// Zeroes first, last and end, giving an empty vector with no buffer.
    /// </summary>
    internal static unsafe std.gk* erg(std.gk* self)
    {
        *(int*)self = 0;
        *(int*)((IntPtr)self + 4) = 0;
        *(int*)((IntPtr)self + 8) = 0;
        return self;
    }

    internal static unsafe std.gk* erg(std.gk* self, std.gk* _Right)
    {
        *(int*)self = 0;
        *(int*)((IntPtr)self + 4) = 0;
        *(int*)((IntPtr)self + 8) = 0;
        // The copy constructor clears all three pointers first, so CopyResolutionFieldVector always starts from an empty
        // vector.
        CopyResolutionFieldVector(self, _Right);
        return self;
    }

    /// <summary>
    /// Same teardown pattern as DestroyExportFieldVector: free when a buffer exists, then zero all
    /// three pointers.
    /// </summary>
    internal static unsafe void erh(std.gk* self)
    {
        if (*(int*)self != 0)
        {
            ContainerBaseOrphanAll((std._Container_base0*)self);
            delete(*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((IntPtr)self + 4) = 0;
        *(int*)((IntPtr)self + 8) = 0;
    }

    /// <summary>
    /// Elements here are 8 bytes, so the size is the byte span divided by 8. Example: a span of 24
    /// bytes gives 3.
    /// </summary>
    internal static unsafe uint GetResolutionFieldVectorSize(std.gk* self)
    {
        return (uint)(*(int*)((IntPtr)self + 4) - *(int*)self) / 8u;
    }

    /// <summary>
    /// Zeroes the stored pointer.
    /// </summary>
    internal static unsafe ATL.wu* erk(ATL.wu* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Zeroes the stored pointer.
    /// </summary>
    internal static unsafe ATL.ww* erl(ATL.ww* self)
    {
        *(int*)self = 0;
        return self;
    }
}
