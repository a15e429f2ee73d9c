using BeldeRia.Settings;

namespace BeldeRia.Preferences_Directories
{
    /// <summary>
    /// The directories page: the program's directories (registry section "Directories"), each
    /// written as soon as it is changed; OnCancel puts back those the page opened with.
    /// </summary>
    public class PreferencesDirectoriesVM : SettingsVM
    {
        public PreferencesDirectoriesVM()
        {
            Settings.AddRange(RegistrySettings.Read("Directories"));
            foreach (var setting in Settings)
                setting.IsLive = true;
        }

        public void OnCancel()
        {
            foreach (var setting in Settings)
                if (!setting.IsDefault)
                    setting.Value = setting.Default;
        }
    }
}
