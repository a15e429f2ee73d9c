/*
 * Hosts the directories preferences view as a child window through CWPFHostControl, with no
 * objects set from the native side. The view receives the parent handle. Closing without apply
 * tells the view model to cancel before the base disposes it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using WPFControls;
using torlelio.interop;

namespace BeldeRia
{
    #region COMPreferencesDirectoriesDlg
    [ComVisible (true)][Guid("fdf157aa-1de3-4000-905b-7fcafe47ec92")][ProgId("BeldeRia.PreferencesDirectories.COMPrefDirectoriesDlg")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class COMPreferencesDirectoriesDlg : WPFHosting.CWPFHostControl
    {
        protected override System.Windows.Controls.Control GetView()
        {
            var viewModel = new Preferences_Directories.PreferencesDirectoriesVM();
            context = viewModel;
            // m_parent is already set here, because the base assigns it before calling GetView.
            return (new Preferences_Directories.PreferencesDirectoriesCtrl(m_parent) { DataContext = viewModel });
        }

        public override int Close(int apply)
        {
            // Only apply 0 triggers OnCancel; any other value closes without it.
            if (apply == 0)
            {
                Preferences_Directories.PreferencesDirectoriesVM viewModel = this.customView.DataContext as Preferences_Directories.PreferencesDirectoriesVM;
                if (viewModel != null)
                {
                    viewModel.OnCancel();
                }                
            }
            
            return base.Close(apply);
        }
    }

    #endregion COMPreferencesDirectoriesDlg
}
