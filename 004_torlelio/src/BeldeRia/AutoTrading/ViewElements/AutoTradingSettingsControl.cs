using System.Windows.Controls;
using BeldeRia.Settings;

namespace BeldeRia.AutoTrading.ViewElements
{
    /// <summary>
    /// Shows an AutoTradingSettingsVM: its setting rows.
    /// </summary>
    public class AutoTradingSettingsControl : UserControl
    {
        public AutoTradingSettingsControl()
        {
            Content = SettingsViews.Load(SettingsViews.Rows("Settings"));
        }
    }
}
