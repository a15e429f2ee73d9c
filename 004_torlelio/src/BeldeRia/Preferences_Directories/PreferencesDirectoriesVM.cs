using System.Collections.Generic;
using System.Linq;
using BeldeRia.Settings;

namespace BeldeRia.Preferences_Directories
{
    /// <summary>
    /// The directories page: the program's directories (registry section "Directories"), each
    /// written as soon as it is changed; OnCancel puts back those the page opened with.
    /// </summary>
    public class PreferencesDirectoriesVM : SettingsVM
    {
        private readonly List<object> m_opened;

        public PreferencesDirectoriesVM()
        {
            Settings.AddRange(RegistrySettings.Read("Directories"));
            foreach (var setting in Settings)
                setting.IsLive = true;
            m_opened = Settings.Select(s => s.Value).ToList();
        }

        public void OnCancel()
        {
            for (int i = 0; i < Settings.Count; i++)
                if (!Equals(Settings[i].Value, m_opened[i]))
                    Settings[i].Value = m_opened[i];
        }
    }
}
