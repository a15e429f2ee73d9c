/*
 * Holds an activity flag, a 32-bit Value and an int color, and this declaration order fixes their
 * vtable slots.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("4C9721A5-0A27-4947-8833-184A3A300A6F")]
    public interface IColoredValueElement : IValueElement, IElement
    {
        bool Active { get; [param: In] set; }

        Int32 Value { get; [param: In] set; }

        int color { get; [param: In] set; }
    }
}
