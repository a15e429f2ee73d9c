/*
 * Shows the data server mode settings as a modal WPF window owned by a native window, instead of
 * as a hosted child control. The caller sets an IMCPrefOnline object at index 0 and then calls
 * ShowDialog with the parent handle. Each call builds a new view model and window from that
 * object, and Dispose releases the object.
 */
using torlelio.interop;
using BrineLia;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace BeldeRia
{
    [ComVisible(true)]
    [Guid("73a63d17-c762-4e1a-aef2-5823a3338341")]
    [ProgId("BeldeRia.DataServerMode.COMPreferenceOnlineWpfDlg")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class COMPreferenceOnlineWpfDlg : IWPFDlg, IDisposable
    {
        #region members

        private IMCPrefOnline m_PrefOnline = null;
        #endregion

        public COMPreferenceOnlineWpfDlg()
        {
        }

        #region IWPFDlg implementation

        /// <summary>
        /// Index 0 is cast to IMCPrefOnline; other indexes are ignored.
        /// </summary>
        public void SetObjects(uint idx, object ppUnk)
        {
            switch (idx)
            {
                case 0: m_PrefOnline = (IMCPrefOnline)ppUnk; break;
            }
        }

        public void SetObjectsValue(uint idx, object ppUnk)
        {
        }

        /// <summary>
        /// The 32-bit overloads widen the handle and forward to the Int64 versions.
        /// </summary>
        public void Show(int parent)
        {
            Show((Int64)parent);
        }

        public Int32 ShowDialog(int parent)
        {
            return ShowDialog((Int64)parent);
        }

        public void Show(Int64 parent)
        {
        }

        public Int32 ShowDialog(Int64 parent)
        {
            var viewModel = new DataServerMode.ViewModel.DataServerModeVM();

            // Initialize is called even when no object was set through SetObjects.
            viewModel.Initialize(ref m_PrefOnline);

            var ctrl = new DataServerMode.View.DataServerModeView(viewModel);
            // A handle of 0 or less skips ownership and placement, so the window opens without an
            // owner.
            if (parent > 0)
            {
                // Setting Owner through WindowInteropHelper makes the native parent the owner of
                // the WPF window.
                WindowInteropHelper helper = new WindowInteropHelper(ctrl);
                helper.Owner = new IntPtr(parent);
                ctrl.ShowActivated = true;

                // Finding a way to set the window at the center of it's parent....
                ShowWindowState showWindowState = ShowWindowState.SW_SHOWMAXIMIZED;
                // The parent's placement decides the start position: a maximized parent centers
                // the window on the screen, and any other state centers it on the parent.
                showWindowState = BrineLia.UIHelper.GetPlacement(new IntPtr(parent)).showWindowState;
                if (showWindowState == ShowWindowState.SW_SHOWMAXIMIZED)
                    ctrl.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                else
                    ctrl.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;

                // A hidden or minimized parent is asked asynchronously to show in its normal
                // state, so the owner is visible when the modal window opens.
                if (showWindowState == ShowWindowState.SW_HIDE || showWindowState == ShowWindowState.SW_SHOWMINIMIZED)
                    BrineLia.UIHelper.ShowWindowAsync(new IntPtr(parent), (int)ShowWindowState.SW_SHOWNORMAL);
            }
            bool? dialogResult = ctrl.ShowDialog();


            // A window closed without a true DialogResult, for example by its close button, gives
            // null or false and maps to 0; true maps to 1.
            if (dialogResult == null || dialogResult == false)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            COMUtils.ReleaseComRef(m_PrefOnline); m_PrefOnline = null;
        }


        #endregion

    }
}
