/*
 * Objects are passed in by index, either as IUnknown pointers or, through SetObjectsValue, as
 * VARIANTs. ShowDialog returns an Int32, while Show returns nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("16AE0443-7966-4EF7-8D7D-3AF839C98E5C")]
    public interface IWPFDlg
    {
        void SetObjects([In] UInt32 idx,
            [In, MarshalAs(UnmanagedType.IUnknown)]object ppUnk);

        void SetObjectsValue([In] UInt32 idx,
            [In, MarshalAs(UnmanagedType.Struct)]object ppUnk);


        Int32 ShowDialog([In] Int32 parent);

        void Show([In] Int32 parent);
    }
}
