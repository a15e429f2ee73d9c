using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    /// <summary>
    /// Value is a plain integer whose meaning is set by the element that uses it.
    /// </summary>
    [ComImport]
    [Guid("4C9721A5-0A27-4947-8833-184A3A300A6F")]
    [TypeIdentifier]
    public interface IColoredValueElement : IValueElement, IElement
    {
        bool Active { get; [In] set; }

        Int32 Value { get; [In] set; }

        int color { get; [In] set; }
    }
}
