using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    /// <summary>
    /// Type and Alignment follow the inherited colour members, so their slot order depends on that
    /// sequence.
    /// </summary>
    [ComImport]
    [Guid("3BBCE9CC-F2FE-4817-8B26-F4C113F9476B")]
    [TypeIdentifier]
    public interface IMarkerElement : IColoredElement, IElement
    {
        bool Active { get; [In] set; }

        int color { get; [In] set; }

        EMarkerType Type { get; [In] set; }

        EMarkerAlignment Alignment { get; [In] set; }
    }
}
