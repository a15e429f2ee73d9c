using System.Windows.Controls;
using BeldeRia.Settings;

namespace BeldeRia.TPO.ViewElements
{
    /// <summary>
    /// Shows a TPOAdvancedVM: a tab of setting rows per group, the selected tab bound to UIState.
    /// </summary>
    public class TPOAdvancedControl : UserControl
    {
        public TPOAdvancedControl()
        {
            Content = SettingsViews.Load(
                "<TabControl ItemsSource='{Binding Groups}' DisplayMemberPath='Key' SelectedIndex='{Binding UIState}'>" +
                "<TabControl.ContentTemplate><DataTemplate>" + SettingsViews.Rows("Value") + "</DataTemplate></TabControl.ContentTemplate>" +
                "</TabControl>");
        }
    }
}
