using BeldeRia.Settings;

namespace BeldeRia.PreferencesTrading.ViewModel
{
    /// <summary>
    /// The trading preferences page: the program's trading settings (registry section "Trading"),
    /// written back by SaveSettings.
    /// </summary>
    public class TradingSettingsVM : SettingsVM
    {
        /// <param name="readSettings">Whether the page starts from the stored settings.</param>
        public TradingSettingsVM(bool readSettings)
        {
            if (readSettings)
                Settings.AddRange(RegistrySettings.Read("Trading"));
        }
    }
}
