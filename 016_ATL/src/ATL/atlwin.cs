/*
 * Declares window implementations that each embed a CWndProcThunk at byte offset 8, which places
 * the thunk pointer at byte 20 of the window object. The matching Destruct helpers in Module1 read
 * that pointer and pass it to FreeStdCallThunk when it is non-null. ActualCalendarDestruct reaches
 * the same pointer through raw byte arithmetic, so the offset of m_thunk must stay 8.
 */
using System.Runtime.InteropServices;

namespace ATL {
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct CWndProcThunk {
        /// <summary>
        /// Only the thunk pointer is declared. When it is null, the destructors skip
        /// FreeStdCallThunk.
        /// </summary>
        [FieldOffset(12)] internal void* pThunk;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal struct NumberEditWindowImpl {
        [FieldOffset(8)] internal CWndProcThunk m_thunk;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal struct ButtonWindowImpl {
        [FieldOffset(8)] internal CWndProcThunk m_thunk;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal struct CalendarWindowImpl {
        [FieldOffset(8)] internal CWndProcThunk m_thunk;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal struct ContainerWindowImpl {
        [FieldOffset(8)] internal CWndProcThunk m_thunk;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal struct PanelWindowImpl {
        [FieldOffset(8)] internal CWndProcThunk m_thunk;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal struct ViewWindowImpl {
        [FieldOffset(8)] internal CWndProcThunk m_thunk;
    }
}
