using System.Windows.Controls;
using BeldeRia.Settings;

namespace BeldeRia.DataServerMode.ViewElements
{
    /// <summary>
    /// Shows a DataServerModeVM: its setting rows.
    /// </summary>
    public class DataServerModeControl : UserControl
    {
        public DataServerModeControl()
        {
            Content = SettingsViews.Load(SettingsViews.Rows("Settings"));
        }
    }
}
