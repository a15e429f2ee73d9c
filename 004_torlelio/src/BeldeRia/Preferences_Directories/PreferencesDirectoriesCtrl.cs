using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using BeldeRia.Settings;

namespace BeldeRia.Preferences_Directories
{
    /// <summary>
    /// Shows a PreferencesDirectoriesVM: each directory with a button that browses for it in a
    /// folder dialog owned by the native parent window.
    /// </summary>
    public class PreferencesDirectoriesCtrl : UserControl
    {
        private readonly IntPtr m_parent;

        public PreferencesDirectoriesCtrl(IntPtr parent)
        {
            m_parent = parent;
            Content = SettingsViews.Load(SettingsViews.Rows("Settings", "<Button DockPanel.Dock='Right' Content='...' Width='24' Margin='4,0,0,0'/>"));
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnBrowse));
        }

        private void OnBrowse(object sender, RoutedEventArgs e)
        {
            var row = (e.OriginalSource as Button)?.DataContext as SettingValue;
            if (row == null)
                return;
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = row.Value as string })
                if (dialog.ShowDialog(new Owner(m_parent)) == System.Windows.Forms.DialogResult.OK)
                    row.Value = dialog.SelectedPath;
        }

        private class Owner : System.Windows.Forms.IWin32Window
        {
            public Owner(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; }
        }
    }
}
