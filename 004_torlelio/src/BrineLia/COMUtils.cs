using System.Runtime.InteropServices;

namespace BrineLia
{
    public static class COMUtils
    {
        /// <summary>
        /// Releases a COM object handed in by the host; null and managed objects are left alone.
        /// </summary>
        public static void ReleaseComRef(object comObject)
        {
            if (comObject != null && Marshal.IsComObject(comObject))
                Marshal.ReleaseComObject(comObject);
        }
    }
}
