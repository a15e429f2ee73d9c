using BeldeRia.Settings;
using torlelio.interop;

namespace BeldeRia.DataServerMode.ViewModel
{
    /// <summary>
    /// The online preference: the data server mode and whether the question is shown at start-up.
    /// The start-up row is left out when the host asks to hide it.
    /// </summary>
    public class DataServerModeVM : SettingsVM
    {
        private IMCPrefOnline m_prefOnline;

        public void Initialize(ref IMCPrefOnline prefOnline)
        {
            var p = m_prefOnline = prefOnline;
            Settings.Clear();
            Settings.Add(new SettingValue(null, "Mode", 0, () => p.Mode, v => p.Mode = (int)v));
            if (p.HideShowOnStartupCheck == 0)
                Settings.Add(new SettingValue(null, "ShowDialog", 0, () => p.ShowDialog, v => p.ShowDialog = (int)v));
            ReadSettings();
        }

        public override void Dispose()
        {
            m_prefOnline = null;
        }
    }
}
