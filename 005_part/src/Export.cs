using System;
using System.Reflection;
using System.Runtime.InteropServices;

/// <summary>
/// The ASCII export's own functions that its callers use and no file holds. CExport: +4 data
/// storage, +8 events, +72 portfolio cache (map&lt;int, SymbolInfo&gt;, +12 the qm storage), +104 last
/// request id, +108/+208/+308 tick/minute/day formats (+4 their vector&lt;CField*&gt;), +448 field
/// helper (+0 enable byte, +4/+28/+52 tick/minute/day deques of custom fields). A CField holds its
/// data offset at +4 and its name at +8. SymbolInfo: 40 bytes, seven _bstr_t at +4..+28.
/// </summary>
internal partial class Module1
{
    /// <summary>Sets up a new export: request ids start again from 1.</summary>
    internal static unsafe void ResetRequestIds(ascii_export_helper.CExport* export)
    {
        *(int*)((nint)export + 104) = 0;
    }

    /// <summary>
    /// Points the portfolio cache at the qm storage; symbols cached from an earlier one are dropped.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetPortfolioCacheStorage(ascii_export_helper.CPortfolioCache* cache, ITS_qmStorage.IqmStorage* qmStorage)
    {
        TreeEraseAll(cache, DestroySymbolPair);
        *(int*)((nint)cache + 12) = (int)qmStorage;
        return qmStorage != null;
    }

    /// <summary>Copies the cached symbol with this id into si; false when the cache has none.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FindCachedSymbol(ascii_export_helper.CPortfolioCache* cache, int SymbolId, ascii_export_helper.SymbolInfo* si)
    {
        int node = TreeFind(cache, &SymbolId, 12, IntKeyLess);
        if (node == *(int*)((nint)cache + 4))
        {
            return false;
        }
        AssignSymbolInfo(si, (ascii_export_helper.SymbolInfo*)(node + 16));
        return true;
    }

    /// <summary>SymbolInfo's copy constructor: the strings start empty, then take the source's.</summary>
    internal static unsafe void CopyConstructSymbolInfo(ascii_export_helper.SymbolInfo* target, ascii_export_helper.SymbolInfo* source)
    {
        for (int offset = 4; offset <= 28; offset += 4)
        {
            *(int*)((nint)target + offset) = 0;
        }
        AssignSymbolInfo(target, source);
    }

    /// <summary>SymbolInfo's destructor: releases its strings, last first.</summary>
    internal static unsafe void DestroySymbolInfo(ascii_export_helper.SymbolInfo* symbol)
    {
        for (int offset = 28; offset >= 4; offset -= 4)
        {
            ReleaseBstr((_bstr_t*)((nint)symbol + offset));
        }
    }

    /// <summary>Empties the three field lists and turns the helper off.</summary>
    internal static unsafe void ClearFieldHelper(ascii_export_helper.CExportFieldHelper* fieldsHelper)
    {
        for (int offset = 4; offset <= 52; offset += 24)
        {
            std.hj* fields = (std.hj*)((nint)fieldsHelper + offset);
            while (!IsDequeEmpty(fields))
            {
                DequePopBack(fields);
            }
        }
        *(sbyte*)fieldsHelper = 0;
    }

    internal static unsafe void AddTickField(ascii_export_helper.CExportFieldHelper* fieldsHelper, ASCIIExportSсhedulerLib.DataFields field)
    {
        DequePushBack((std.hj*)((nint)fieldsHelper + 4), (int)field);
    }

    internal static unsafe void AddMinuteField(ascii_export_helper.CExportFieldHelper* fieldsHelper, ASCIIExportSсhedulerLib.DataFields field)
    {
        DequePushBack((std.hj*)((nint)fieldsHelper + 28), (int)field);
    }

    internal static unsafe void AddDayField(ascii_export_helper.CExportFieldHelper* fieldsHelper, ASCIIExportSсhedulerLib.DataFields field)
    {
        DequePushBack((std.hj*)((nint)fieldsHelper + 52), (int)field);
    }

    internal static unsafe void ApplyCustomFieldsToFormat(ascii_export_helper.CExportFieldHelper* fieldsHelper, ascii_export_helper.CTickFormat* format)
    {
        ApplyCustomFields((std.hj*)((nint)fieldsHelper + 4), (ascii_export_helper.CFormat*)format);
    }

    internal static unsafe void ApplyCustomFieldsToFormat(ascii_export_helper.CExportFieldHelper* fieldsHelper, ascii_export_helper.CMinuteFormat* format)
    {
        ApplyCustomFields((std.hj*)((nint)fieldsHelper + 28), (ascii_export_helper.CFormat*)format);
    }

    internal static unsafe void ApplyCustomFieldsToFormat(ascii_export_helper.CExportFieldHelper* fieldsHelper, ascii_export_helper.CDayFormat* format)
    {
        ApplyCustomFields((std.hj*)((nint)fieldsHelper + 52), (ascii_export_helper.CFormat*)format);
    }

    /// <summary>
    /// The format's fields become the ones the custom list names (by their place in the format),
    /// in the list's order; each is taken once, and the fields left out are deleted.
    /// </summary>
    private static unsafe void ApplyCustomFields(std.hj* fields, ascii_export_helper.CFormat* format)
    {
        std.ExportFieldVector* list = (std.ExportFieldVector*)((nint)format + 4);
        uint count = GetExportFieldVectorSize(list);
        int* chosen = stackalloc int[3];
        InitializeExportFieldVector((std.ExportFieldVector*)chosen);
        for (uint i = 0, size = GetDequeSize(fields); i < size; i++)
        {
            uint index = (uint)*DequeAt(fields, i);
            if (index < count && *(int*)GetExportFieldAt(list, index) != 0)
            {
                PushBackExportField((std.ExportFieldVector*)chosen, GetExportFieldAt(list, index));
                *(int*)GetExportFieldAt(list, index) = 0;
            }
        }
        for (uint i = 0; i < count; i++)
        {
            if (*(int*)GetExportFieldAt(list, i) != 0)
            {
                DeleteExportField(*GetExportFieldAt(list, i), 1u);
            }
        }
        DestroyExportFieldVector(list);
        for (int i = 0; i < 3; i++)
        {
            ((int*)list)[i] = chosen[i];
        }
    }

    /// <summary>CField's destructor: frees its name.</summary>
    internal static unsafe void DestroyExportField(ascii_export_helper.CField* self)
    {
        int name = *(int*)((nint)self + 8);
        if (name != 0)
        {
            delete(name);
            *(int*)((nint)self + 8) = 0;
        }
    }

    /// <summary>CFormat's destructor: deletes its fields and frees their list.</summary>
    internal static unsafe void DestroyExportFormat(ascii_export_helper.CFormat* self)
    {
        std.ExportFieldVector* list = (std.ExportFieldVector*)((nint)self + 4);
        for (uint i = 0, count = GetExportFieldVectorSize(list); i < count; i++)
        {
            DeleteExportField(*GetExportFieldAt(list, i), 1u);
        }
        DestroyExportFieldVector(list);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ResetAtlEvent(ATL.CEvent* self)
    {
        return ResetEvent((IntPtr)(*(int*)self)) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetAtlEvent(ATL.CEvent* self)
    {
        return SetEvent((IntPtr)(*(int*)self)) != 0;
    }

    /// <summary>
    /// Finds a load request by id under the map's lock (+0; the map at +28), hands out a shared
    /// reference to it, and with aRemove takes it out of the map.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LookupLoadRequest(ts.gh* a, int* Key, boost.gl* Result, [MarshalAs(UnmanagedType.U1)] bool aRemove)
    {
        int guard;
        InitializeCriticalSectionLock((ts.iz*)&guard, (ts.CCriticalSection*)a);
        try
        {
            int tree = (int)a + 28;
            int node = TreeFind((void*)tree, Key, 12, IntKeyLess);
            if (node == At(tree + 4))
            {
                return false;
            }
            SharedPtrAssign(Result, (void*)(node + 16));
            if (aRemove)
            {
                TreeErase(tree, node, 24);
                DestroyLoadRequestSharedPtr((boost.gl*)(node + 16));
                delete(node);
            }
            return true;
        }
        finally
        {
            DestroyCriticalSectionLock((ts.iz*)&guard);
        }
    }

    /// <summary>Reads a field of the table as a number, through the table's automation interface.</summary>
    internal static unsafe int InvokeGetFieldAsLong(fz* table, tagTSFIELDID fieldId)
    {
        object tsTable = Marshal.GetObjectForIUnknown((IntPtr)GetTableChecked(table));
        return Convert.ToInt32(tsTable.GetType().InvokeMember("GetFieldAsLong", BindingFlags.InvokeMethod, null, tsTable, new object[] { (int)fieldId }));
    }
}
