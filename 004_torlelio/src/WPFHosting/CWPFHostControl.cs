/*
 * Hosts a WPF control as a child window inside a native dialog and bridges keyboard focus between
 * the two. The first GetWPFControlHwnd call creates an HwndSource under the given parent, gets the
 * control from the subclass through GetView and installs a message hook; later calls only resize.
 * The hook makes the dialog manager pass all keys to the control and hands Tab out to the native
 * siblings at the first or last element. It also places focus on entry and raises a one-time
 * first-paint callback. Close disposes the view model in context and the window, so the next
 * GetWPFControlHwnd starts over.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

namespace WPFHosting
{
    public class CWPFHostControl : torlelio.interop.IWPFControlHostDlg
    {
        #region constants

        protected const int WS_CHILD = 0x40000000;
        protected const int WS_VISIBLE = 0x10000000;
        protected const int WS_TABSTOP = 0x00010000;
        private const int WM_GETDLGCODE = 0x0087;
        private const int WM_CHAR = 0x0102;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_PAINT = 0x000F;
        private const int WM_SHOWWINDOW = 0x0018;
        private const int WM_SIZE = 0x0005;
        private const int WM_ERASEBKGND = 0x0014;
        private const int DLGC_WANTARROWS = 0x0001;
        private const int DLGC_WANTTAB = 0x0002;
        private const int DLGC_WANTALLKEYS = 0x0004;
        private const int DLGC_WANTCHARS = 0x0080;
        private const int VK_TAB = 0x09;
        private const int VK_SHIFT = 0x10;
        private const int VK_ENTER = 0x0D;
        private const int VK_ESCAPE = 0x1B;
        private const int WM_NEXTDLGCTL = 0x0028;
        private const int WM_SETFOCUS = 0x0007;
        private const int WM_KILLFOCUS = 0x0008;

        #endregion

        #region members

        /// <summary>
        /// The control returned by GetView; it is null before the first GetWPFControlHwnd and after
        /// Close.
        /// </summary>
        protected Control customView;
        public HwndSource customSource;
        /// <summary>
        /// Subclasses store their view model here in GetView, and Close disposes it.
        /// </summary>
        public IDisposable context;
        /// <summary>
        /// Lets OnHwndSourceFirstPaint fire only on the first WM_PAINT of each created window;
        /// Close resets it.
        /// </summary>
        private bool isFirstPaintSent;
        /// <summary>
        /// True once focus has been placed on entry. It is cleared when Tab leaves the control or
        /// focus moves elsewhere under the same foreground window, so the next WM_SETFOCUS places
        /// focus again.
        /// </summary>
        private bool _isSaveFocus;
        /// <summary>
        /// The native parent handle. It is set when the window is created and is the target for
        /// forwarded Enter and Escape keys and for the Tab sibling lookup.
        /// </summary>
        public IntPtr m_parent = IntPtr.Zero;
        /// <summary>
        /// Foreground window recorded at the first WM_SETFOCUS, which WM_KILLFOCUS compares
        /// against.
        /// </summary>
        private IntPtr _hwndOwner = IntPtr.Zero;
        /// <summary>
        /// Starts one minute in the past, so the first WM_SETFOCUS passes the 0.1 second check.
        /// </summary>
        private DateTime _lostFocusTime = DateTime.Now.AddMinutes(-1);

        #endregion

        #region native

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        private static extern short GetKeyState(int keyCode);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetFocus(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, RedrawWindowFlags flags);

        private enum GetWindow_Cmd : uint
        {
            GW_HWNDFIRST = 0,
            GW_HWNDLAST = 1,
            GW_HWNDNEXT = 2,
            GW_HWNDPREV = 3,
            GW_OWNER = 4,
            GW_CHILD = 5,
            GW_ENABLEDPOPUP = 6
        }

        [Flags]
        public enum RedrawWindowFlags : uint
        {
            Invalidate = 0x1,
            InternalPaint = 0x2,
            Erase = 0x4,
            Validate = 0x8,
            NoInternalPaint = 0x10,
            NoErase = 0x20,
            NoChildren = 0x40,
            AllChildren = 0x80,
            UpdateNow = 0x100,
            EraseNow = 0x200,
            Frame = 0x400,
            NoFrame = 0x800
        }

        #endregion

        public CWPFHostControl()
        {
        }

        public HwndSourceFirstPaint OnHwndSourceFirstPaint { get; set; }

        /// <summary>
        /// Escape and Return are posted as key down and key up to the native parent. The hook is
        /// removed first, so from then on this window no longer answers WM_GETDLGCODE, Tab or focus
        /// messages through it.
        /// </summary>
        protected void customView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape || e.Key == Key.Return)
            {
                customSource.RemoveHook(ChildHwndSourceHook);
                PostMessage(m_parent, WM_KEYDOWN, e.Key == Key.Escape ? VK_ESCAPE : VK_ENTER, 0);
                PostMessage(m_parent, WM_KEYUP, e.Key == Key.Escape ? VK_ESCAPE : VK_ENTER, 0);
            }
        }

        /// <summary>
        /// Subclasses must override this, because GetWPFControlHwnd uses the result at once.
        /// </summary>
        protected virtual Control GetView()
        {
            return null;
        }

        /// <summary>
        /// Moves focus one step against the tab direction and calls that element neighbour, then
        /// compares it with the control's first and last focusable elements. When neighbour is the
        /// edge that the tab leaves through, focus stays on neighbour; otherwise focus returns to
        /// the element that had it. With no focused element, both outputs stay false.
        /// </summary>
        protected void IsFocusFirstOrLast(bool tabForward, out bool isFocusFirst, out bool isFocusLast)
        {
            UIElement focused = Keyboard.FocusedElement as UIElement;
            isFocusFirst = isFocusLast = false;
            if (focused != null)
            {
                focused.MoveFocus(new TraversalRequest(tabForward ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next));
                UIElement neighbour = Keyboard.FocusedElement as UIElement;
                UIElement edge;
                if (customView.MoveFocus(new TraversalRequest(FocusNavigationDirection.First)))
                {
                    edge = Keyboard.FocusedElement as UIElement;
                    isFocusFirst = neighbour == edge;
                }
                if (customView.MoveFocus(new TraversalRequest(FocusNavigationDirection.Last)))
                {
                    edge = Keyboard.FocusedElement as UIElement;
                    isFocusLast = neighbour == edge;
                }
                if ((isFocusFirst && !tabForward) || (isFocusLast && tabForward))
                {
                    neighbour.Focus();
                    return;
                }
                focused.Focus();
            }
        }

        protected IntPtr ChildHwndSourceHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_GETDLGCODE)
            {
                handled = true;
                // Asking for arrows, Tab, all keys and characters stops the native dialog manager
                // from using them for its own navigation, so they reach the WPF control.
                return new IntPtr(DLGC_WANTARROWS | DLGC_WANTTAB | DLGC_WANTALLKEYS | DLGC_WANTCHARS);
            }

            if (msg == WM_CHAR)
            {
                if (wParam.ToInt32() == VK_TAB)
                {
                    handled = true;
                    // The high bit of GetKeyState is set while Shift is down, which makes the Tab
                    // a backward tab.
                    bool tabForward = (GetKeyState(VK_SHIFT) & 0x8000) != 0x8000;
                    bool isFocusFirst;
                    bool isFocusLast;
                    IsFocusFirstOrLast(tabForward, out isFocusFirst, out isFocusLast);
                    // At the edge, Tab is handed to the native side: key down and key up are
                    // posted to the first window at the parent's level, and the focus flag is
                    // cleared so that focus is placed again when it returns.
                    if ((isFocusLast && tabForward) || (isFocusFirst && !tabForward))
                    {
                        IntPtr firstSibling = GetWindow(m_parent, (uint)GetWindow_Cmd.GW_HWNDFIRST);
                        PostMessage(firstSibling, WM_KEYDOWN, VK_TAB, 0);
                        PostMessage(firstSibling, WM_KEYUP, VK_TAB, 0);
                        _isSaveFocus = false;
                    }
                }
            }
            else if (msg == WM_SETFOCUS)
            {
                if (_hwndOwner == IntPtr.Zero)
                    _hwndOwner = GetForegroundWindow();

                if (!_isSaveFocus)
                {
                    _isSaveFocus = true;
                    // Focus that returns within 0.1 seconds of a loss under the same foreground
                    // window leaves the WPF focus where it was. After that, focus goes to the
                    // first element, or to the last when Shift is held. For example, Shift+Tab
                    // into the control one second after leaving it lands on the last element.
                    if ((DateTime.Now - _lostFocusTime).TotalSeconds > 0.1)
                    {
                        handled = true;
                        bool tabForward = (GetKeyState(VK_SHIFT) & 0x8000) != 0x8000;
                        customView.MoveFocus(new TraversalRequest(tabForward ? FocusNavigationDirection.First : FocusNavigationDirection.Last));
                    }
                }
            }
            else if (msg == WM_KILLFOCUS)
            {
                // Only a focus loss while the recorded owner is still foreground counts. Switching
                // to another application leaves the flag set, so coming back does not move the WPF
                // focus.
                if (_hwndOwner == GetForegroundWindow())
                {
                    _isSaveFocus = false;
                    _lostFocusTime = DateTime.Now;
                }
            }
            else if (msg == WM_PAINT)
            {
                if (!isFirstPaintSent)
                {
                    isFirstPaintSent = true;
                    // A zero hwnd skips the callback but still marks it as sent.
                    if (OnHwndSourceFirstPaint != null && hwnd != IntPtr.Zero)
                        OnHwndSourceFirstPaint.Invoke(hwnd);
                }
            }
            else if (msg == WM_ERASEBKGND && customView != null)
            {
                BeldeRia.ControlForceRefresh.Refresh(customView);
            }

            return IntPtr.Zero;
        }

        public virtual void SetObjects(uint index, object ppUnk)
        {
        }

        /// <summary>
        /// The 32-bit overload widens the parent and narrows the returned handle back to int.
        /// </summary>
        public int GetWPFControlHwnd(int parent, int x, int y, int width, int height)
        {
            return (int)GetWPFControlHwnd((long)parent, x, y, width, height);
        }

        public long GetWPFControlHwnd(long parent, int x, int y, int width, int height)
        {
            // The window already exists, so only its size is updated and the same handle is
            // returned; x, y and parent are ignored.
            if (customView != null)
            {
                customView.Width = width;
                customView.Height = height;
                BeldeRia.ControlForceRefresh.Refresh(customView);
                return customSource.Handle.ToInt32();
            }

            HwndSourceParameters sourceParams = new HwndSourceParameters("SourceParamsView");
            sourceParams.PositionX = x;
            sourceParams.PositionY = y;
            sourceParams.Height = height;
            sourceParams.Width = width;
            // m_parent is set before GetView, so subclasses can use it while building their
            // control.
            sourceParams.ParentWindow = m_parent = new IntPtr(parent);
            sourceParams.WindowStyle = WS_CHILD | WS_VISIBLE | WS_TABSTOP;

            customSource = new HwndSource(sourceParams);
            customView = GetView();
            customView.SetResourceReference(FrameworkElement.StyleProperty, "UserControlStyle");
            customView.InvalidateMeasure();
            customSource.SizeToContent = SizeToContent.WidthAndHeight;
            customSource.AddHook(ChildHwndSourceHook);
            customSource.RootVisual = customView;
            customView.KeyDown += customView_KeyDown;
            // With SizeToContent set to WidthAndHeight the window follows the control, so fixing
            // the control's Width and Height gives the window the requested size.
            customView.Width = width;
            customView.Height = height;
            customView.BorderThickness = new Thickness(0);
            BeldeRia.ControlForceRefresh.Refresh(customView);

            return customSource.Handle.ToInt32();
        }

        public virtual void KillFocus()
        {
        }

        public virtual void SetActive()
        {
        }

        /// <summary>
        /// Must only run after GetWPFControlHwnd has created the window, since customView and
        /// customSource are used without checks. It clears the view, source, context and
        /// first-paint flag so a later GetWPFControlHwnd builds a new window. apply is not used
        /// here and 0 is returned.
        /// </summary>
        public virtual int Close(int apply)
        {
            if (context != null)
                context.Dispose();

            customView.Visibility = Visibility.Hidden;
            customSource.Dispose();
            context = null;
            customView = null;
            customSource = null;
            isFirstPaintSent = false;
            return 0;
        }
    }
}
