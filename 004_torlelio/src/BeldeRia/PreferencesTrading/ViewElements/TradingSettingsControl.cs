using System.Windows.Controls;
using BeldeRia.Settings;

namespace BeldeRia.PreferencesTrading.ViewElements
{
    /// <summary>
    /// Shows a TradingSettingsVM: its setting rows.
    /// </summary>
    public class TradingSettingsControl : UserControl
    {
        public TradingSettingsControl()
        {
            Content = SettingsViews.Load(SettingsViews.Rows("Settings"));
        }
    }
}
