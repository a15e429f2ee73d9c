using System.Runtime.InteropServices;

namespace torlelio.interop
{
    /// <summary>
    /// Base of every settings element: only the Active flag.
    /// </summary>
    [ComImport]
    [Guid("1F0D87DC-E833-45D0-8FB1-79B4E7DC6107")]
    public interface IElement
    {
        bool Active { get; [param: In] set; }
    }
}
