/*
 * Adds only an activity flag to IElement, exposed as a COM property get/set pair.
 */
using System;
using System.Runtime.InteropServices;

namespace torlelio.interop
{
    [ComImport]
    [Guid("BBED242E-3001-404E-9B22-B2D43A6A15CB")]
    public interface ILineElement : IElement
    {
        bool Active { get; [param: In] set; }
    }
}
