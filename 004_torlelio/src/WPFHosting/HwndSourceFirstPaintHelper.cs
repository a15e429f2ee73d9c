using System;
using System.Windows.Interop;
using System.Windows.Threading;

namespace WPFHosting
{
    /// <summary>
    /// Receives the handle of the hosted window when it first paints.
    /// </summary>
    public delegate void HwndSourceFirstPaint(IntPtr hwnd);
}
