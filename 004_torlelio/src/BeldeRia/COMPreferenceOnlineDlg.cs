/*
 * Hosts the data server mode settings view as a child window in a native dialog through
 * CWPFHostControl. The native caller hands in an IMCPrefOnline object at index 0 before the window
 * is created, and GetView wraps it in a view model. Close saves the settings when apply is 1, and
 * then the base tears down the view.
 */
using torlelio.interop;
using BrineLia;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;


namespace BeldeRia
{
    #region COMPreferenceOnlineDlg

    [Guid("37a79c15-70ab-46c7-812e-426686b9790e")]
    [ProgId("BeldeRia.DataServerMode.COMPreferenceOnlineDlg")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class COMPreferenceOnlineDlg : WPFHosting.CWPFHostControl, IDisposable
    {
        #region members

        private IMCPrefOnline m_PrefOnline = null;

        #endregion

        public override void SetObjects(UInt32 idx, object ppUnk)
        {
            switch (idx)
            {
                // Only index 0 is used; a value that is not an IMCPrefOnline throws
                // InvalidCastException.
                case 0: m_PrefOnline = (IMCPrefOnline)ppUnk; break;
            }

        }

        protected override Control GetView()
        {
            var viewModel = new DataServerMode.ViewModel.DataServerModeVM();

            // If no object was supplied, the view model is shown without Initialize being called.
            if (m_PrefOnline != null)
                viewModel.Initialize(ref m_PrefOnline);
            context = viewModel;

            return new DataServerMode.ViewElements.DataServerModeControl() { DataContext = viewModel };
        }


        /// <summary>
        /// Saving must happen before base.Close, which disposes the view model and sets customView
        /// to null; the base result is returned unchanged.
        /// </summary>
        public override int Close(int apply)
        {
            if (apply == 1)
            {
                DataServerMode.ViewModel.DataServerModeVM viewModel = this.customView.DataContext as DataServerMode.ViewModel.DataServerModeVM;
                if (viewModel != null)
                {
                    viewModel.SaveSettings();
                }
            }
            return base.Close(apply);
        }

        #region IDisposable Members

        public void Dispose()
        {
            COMUtils.ReleaseComRef(m_PrefOnline); m_PrefOnline = null;
        }
        #endregion
    }
    #endregion COMPreferenceOnlineDlg
}
