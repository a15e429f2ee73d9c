/*
 * Hosts the trading preferences view as a child window through CWPFHostControl. GetView builds the
 * view model and control. Close saves the settings when apply is 1, and the base then disposes the
 * view model and window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;

namespace BeldeRia
{
    #region COMPreferencesTradingDlg

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5a8588de-f115-4579-a361-fb0ab8600031")][ProgId("BeldeRia.PreferencesTrading.COMPreferencesTradingDlg")]
    [ComVisible(true)]
    public class COMPreferencesTradingDlg : WPFHosting.CWPFHostControl
    {
        protected override Control GetView()
        {
            var viewModel = new PreferencesTrading.ViewModel.TradingSettingsVM(true);
            // Storing the view model in context lets the base Close dispose it.
            context = viewModel;

            return new PreferencesTrading.ViewElements.TradingSettingsControl() { DataContext = viewModel };
        }

        public override int Close(int apply)
        {
            // Any apply value other than 1 closes without SaveSettings, so changes are not saved.
            if (apply == 1)
            {
                PreferencesTrading.ViewModel.TradingSettingsVM viewModel = this.customView.DataContext as PreferencesTrading.ViewModel.TradingSettingsVM;
                if (viewModel != null)
                {
                    viewModel.SaveSettings();
                }
            }
            return base.Close(apply);
        }
    }
    #endregion COMPreferencesTradingDlg
}
