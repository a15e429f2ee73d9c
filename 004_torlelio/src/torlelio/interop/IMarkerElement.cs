/*
 * Restates IColoredElement's Active and color first, then adds a marker type and an alignment,
 * both exchanged as enum values.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("3BBCE9CC-F2FE-4817-8B26-F4C113F9476B")]
    public interface IMarkerElement : IColoredElement, IElement
    {
        bool Active { get; [param: In] set; }

        int color { get; [param: In] set; }

        EMarkerType Type { get; [param: In] set; }

        EMarkerAlignment Alignment { get; [param: In] set; }
    }
}
