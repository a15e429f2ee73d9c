/*
 * Hosts the auto-trading settings view as a child window inside a native dialog, through the
 * CWPFHostControl base. The native side passes the broker settings and auto-trading property
 * objects and two flags through SetObjects. It then asks the base for the window, which calls
 * GetView here to build the view model. When requested, the broker settings are opened from the
 * new window on its first paint. Close saves on apply and reports whether the settings are
 * default, and Dispose releases both COM references.
 */
using torlelio.interop;
using BrineLia;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;

namespace BeldeRia
{
    [ComVisible(true)]
    [Guid("297eb6a0-5fca-43f3-927f-b99f35e130f0")]
    [ProgId("BeldeRia.AutoTrading.COMAutoTradingDlg")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class COMAutoTradingDlg : WPFHosting.CWPFHostControl, IDisposable
    {
        #region members

        private IBrokerSettings m_brokerSettings = null;
        private IAutoTradingProperty m_autoTradingProperty = null;
        private bool m_isFromPortfolioSettings = false;
        /// <summary>
        /// Set by SetObjects index 3 and cleared at the first paint that uses it, so the broker
        /// settings open once per request.
        /// </summary>
        private bool m_isShowBrokerSettings = false;
        
        #endregion


        public COMAutoTradingDlg()
        {
            // The base raises this from its WM_PAINT hook once for each window it creates.
            OnHwndSourceFirstPaint += OnHwndFirstPaintImpl;
        }

        private void OnHwndFirstPaintImpl(IntPtr hwnd)
        {
            // context holds the view model set in GetView and is null after Close, in which case
            // nothing happens.
            var vm = context as AutoTrading.ViewModel.AutoTradingSettingsVM;
            if(vm != null && m_isShowBrokerSettings )
            {
                // The flag is cleared first, so a later window created by this object does not
                // open the broker settings again.
                m_isShowBrokerSettings = false;
                vm.ShowBrokerSettings(hwnd);
                // Makes the native parent repaint immediately after the broker settings call
                // returns.
                RedrawWindow(m_parent, IntPtr.Zero, IntPtr.Zero, RedrawWindowFlags.UpdateNow);
            }
        }

        protected override Control GetView()
        {
            var viewModel = new AutoTrading.ViewModel.AutoTradingSettingsVM();

            // Without broker settings the view model stays uninitialized; m_autoTradingProperty is
            // passed even when it is null.
            if (m_brokerSettings != null)
                viewModel.Initialize(ref m_brokerSettings, ref m_autoTradingProperty, m_isFromPortfolioSettings);
            context = viewModel;

            return new AutoTrading.ViewElements.AutoTradingSettingsControl() { DataContext = viewModel };
        }

        /// <summary>
        /// Indexes 0 and 1 cast ppUnk. Indexes 2 and 3 ignore ppUnk and only switch a flag on. Only
        /// the first paint switches the index 3 flag back off.
        /// </summary>
        public override void SetObjects(UInt32 index, object ppUnk)
        {
            switch (index)
            {
                case 0:
                    this.m_brokerSettings = (IBrokerSettings)ppUnk;
                    break;
                case 1:
                    this.m_autoTradingProperty = (IAutoTradingProperty)ppUnk;
                    break;
                case 2:
                    this.m_isFromPortfolioSettings = true;
                    break;
                case 3:
                    this.m_isShowBrokerSettings = true;
                    break;
            }
        }
        /// <summary>
        /// Returns 1 only when apply is 1 and the saved view model reports IsDefault, otherwise 0.
        /// The view model must be read before base.Close, which disposes it and sets customView to
        /// null.
        /// </summary>
        public override int Close(int apply)
        {
            int isDefaultValue = 0;
            if (apply == 1)
            {
                AutoTrading.ViewModel.AutoTradingSettingsVM viewModel = this.customView.DataContext as AutoTrading.ViewModel.AutoTradingSettingsVM;
                if (viewModel != null)
                {
                    viewModel.SaveSettings();
                    isDefaultValue = viewModel.IsDefault == true ? 1 : 0;
                }                
            }

            base.Close(apply);
            return isDefaultValue;
        }

        #region IDisposable Members

        public void Dispose()
        {
            COMUtils.ReleaseComRef(m_brokerSettings); m_brokerSettings = null;
            COMUtils.ReleaseComRef(m_autoTradingProperty); m_autoTradingProperty = null;
        }
        #endregion
    }
}
