/*
 * Hosts the TPO advanced settings view as a child window through CWPFHostControl and lets the page
 * run an update action when it becomes active. The native caller sets the settings object at index
 * 0. GetView initializes the view model from that object and passes this object to it as well.
 * When no object was set, GetView calls InitializeFake instead.
 */
using BeldeRia.TPO.Interfaces;
using BrineLia;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;

namespace BeldeRia
{
    #region COMTPOAdvancedDlg

    [ComVisible(true)]
    [Guid("4ad07b83-7bf7-4b9f-acac-1fc761e03654")]
    [ProgId("BeldeRia.TPO.COMTPOAdvancedDlg")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class COMTPOAdvancedDlg : WPFHosting.CWPFHostControl, ICOMUpdate, IDisposable
    {
        #region members
        private torlelio.interop.ITPOAdvancedSettings m_advancedSettings = null;
        #endregion

        /// <summary>
        /// SetActive invokes whatever delegate this holds at the time; while it is null, activation
        /// does nothing.
        /// </summary>
        public UpdateData UpdateDataAction { get; set; }

        protected override Control GetView()
        {
            var viewModel = new TPO.ViewModel.TPOAdvancedVM();
            // Without a settings object, InitializeFake is used and nothing from the native side
            // reaches the view model.
            if(m_advancedSettings == null)
               viewModel.InitializeFake();
            else
                viewModel.Initialize(ref m_advancedSettings, this);
            context = viewModel;
            return new TPO.ViewElements.TPOAdvancedControl() { DataContext = viewModel };
        }

        public override void SetObjects(UInt32 index, object ppUnk)
        {
            switch (index)
            {
                case 0://m_advancedSettings
                    // A value that is not an ITPOAdvancedSettings throws InvalidCastException;
                    // other indexes are ignored.
                    this.m_advancedSettings = (torlelio.interop.ITPOAdvancedSettings)ppUnk;
                    break;
            }

        }
        public override void SetActive()
        {
            if (UpdateDataAction != null)
                UpdateDataAction.Invoke();
        }

        /// <summary>
        /// Returns 1 when the view model reports IsDefault and 0 otherwise, whatever apply is;
        /// nothing is saved here. The view model is read before base.Close disposes it.
        /// </summary>
        public override int Close(int apply)
        {
            int rc = 0;

            TPO.ViewModel.TPOAdvancedVM viewModel = this.customView.DataContext as TPO.ViewModel.TPOAdvancedVM;
            if (viewModel != null)
            {
                rc = viewModel.IsDefault == true ? 1 : 0;
            }
            base.Close(apply);
            return rc;
        }

        #region IDisposable Members

        public void Dispose()
        {
            COMUtils.ReleaseComRef(m_advancedSettings); m_advancedSettings = null;
        }
        #endregion
    }


    #endregion COMTPOAdvancedDlg
}
