/*
 * Shows a Yes/No warning message box whose body is an auto-trading activation view, for a native
 * caller that first hands in a broker handler and two values by index and then calls ShowDialog
 * with its window handle. SetObjects and SetObjectsValue only fill fields. ShowDialog builds a
 * fresh view model from those fields on each call, and Dispose releases the handler.
 */
using torlelio.interop;
using BrineLia;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using WPFControls;

namespace BeldeRia
{
    [ComVisible(true)]
    [Guid("551efe03-4add-46fc-bccb-7f3eea8b62c8")]
    [ProgId("BeldeRia.AutoTrading.COMAutoTradingActivateMessageDlg")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class COMAutoTradingActivateMessageDlg : IWPFDlg, IDisposable
    {
        private IMCBrokerHandler m_brokerHandler = null;
        private string m_brokerName = "";
        private bool m_isBreakOnSessionOff = false;
        /// <summary>
        /// Index 0 is cast to IMCBrokerHandler, and any other index is ignored; an object of the
        /// wrong type throws InvalidCastException.
        /// </summary>
        public void SetObjects(uint idx, object ppUnk)
        {
            switch (idx)
            {
                case 0: m_brokerHandler = (IMCBrokerHandler)ppUnk; break;       
            }
        }

        /// <summary>
        /// Index 0 must hold a string and index 1 a bool, or the cast throws; other indexes are
        /// ignored.
        /// </summary>
        public void SetObjectsValue(uint idx, object ppUnk)
        {
            switch (idx)
            {
                case 0: m_brokerName = (string)ppUnk; break;
                case 1: m_isBreakOnSessionOff = (bool)ppUnk; break;
            }
        }

        /// <summary>
        /// The 32-bit handle overloads widen the value and forward to the Int64 versions.
        /// </summary>
        public void Show(Int32 parent)
        {
            Show((Int64)parent);
        }

        public Int32 ShowDialog(Int32 parent)
        {
            return ShowDialog((Int64)parent);
        }

        public void Show(Int64 parent)
        {
        }

        public Int32 ShowDialog(Int64 parent)
        {
            var viewModel = new AutoTrading.ViewModel.AutoTradingActivateMessageVM();
            viewModel.Init(ref m_brokerHandler, m_brokerName, m_isBreakOnSessionOff);
            var view = new AutoTrading.ViewElements.AutoTradingActivateMessageControl() { DataContext = viewModel };

            // Yes is the default button. The numeric argument after the view is 415 when
            // m_isBreakOnSessionOff is true and 370 otherwise.
            CustomMessageBoxResult dialogResult = CustomMessageBox.Show(string.Empty, 
                BeldeRia.Properties.TradingResource.Warning, 
                CustomMessageBoxButtons.YesNo, 
                CustomMessageBoxImage.Warning, 
                CustomMessageBoxResult.Yes, 
                null, 
                parent, 
                CustomMessageBoxCustomViewPosition.Top, 
                view,
                 0,
                 m_isBreakOnSessionOff == true ? 415 : 370, false);
            // The view model is disposed as soon as the box closes, so each call works on its own
            // instance.
            viewModel.Dispose();
            // Yes maps to 1; No or any other result maps to 0.
            return dialogResult == CustomMessageBoxResult.Yes ? 1 : 0;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Clearing the field after the release means a second Dispose passes null rather than
            // the released object.
            COMUtils.ReleaseComRef(m_brokerHandler); m_brokerHandler = null;
        }
        #endregion
    }
}
