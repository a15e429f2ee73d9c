using System;
using System.Runtime.InteropServices;

namespace BrineLia
{
    /// <summary>
    /// The show states of a window (user32 SW_* values) that the dialogs test.
    /// </summary>
    public enum ShowWindowState
    {
        SW_HIDE = 0,
        SW_SHOWNORMAL = 1,
        SW_SHOWMINIMIZED = 2,
        SW_SHOWMAXIMIZED = 3,
    }

    public static class UIHelper
    {
        /// <summary>
        /// user32 WINDOWPLACEMENT.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct WindowPlacement
        {
            public int length;
            public int flags;
            public ShowWindowState showWindowState;
            public int minPositionX, minPositionY;
            public int maxPositionX, maxPositionY;
            public int normalLeft, normalTop, normalRight, normalBottom;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool GetWindowPlacement(IntPtr hWnd, ref WindowPlacement placement);

        [DllImport("user32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        public static WindowPlacement GetPlacement(IntPtr hwnd)
        {
            var placement = new WindowPlacement();
            placement.length = Marshal.SizeOf(typeof(WindowPlacement));
            GetWindowPlacement(hwnd, ref placement);
            return placement;
        }
    }
}
