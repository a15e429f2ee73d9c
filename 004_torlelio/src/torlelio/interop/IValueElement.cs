using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    /// <summary>
    /// An element with an integer value, such as the forced price increment.
    /// </summary>
    [ComImport]
    [Guid("0179BE30-C8AD-4AEB-AB68-6C0364E77A5D")]
    public interface IValueElement : IElement
    {
        bool Active { get; [param: In] set; }

        Int32 Value { get; [param: In] set; }
    }
}
