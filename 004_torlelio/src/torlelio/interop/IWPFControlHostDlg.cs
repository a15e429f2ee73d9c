/*
 * Objects are passed in by index as IUnknown pointers. GetWPFControlHwnd takes a parent plus a
 * position and size as ints and returns a 32-bit value. Close takes its apply argument as an Int32
 * and returns an Int32.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("B86F38D6-5A63-4A47-BB61-F928513E463C")]
    public interface IWPFControlHostDlg
    {
        void SetObjects([In] UInt32 idx,
            [In, MarshalAs(UnmanagedType.IUnknown)]object ppUnk);

        Int32 GetWPFControlHwnd([In] int parent,
            [In] int x,
            [In] int y,
            [In] int Width,
            [In] int height);

        void KillFocus();

        void SetActive();

        Int32 Close([In] Int32 apply);

    }
}
