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
        public void Initialize(ref IMCPrefOnline prefOnline)
        {
            var p = prefOnline;
            Settings.Clear();
            Add(null, "Mode", () => p.Mode, v => p.Mode = v);
            if (p.HideShowOnStartupCheck == 0)
                Add(null, "ShowDialog", () => p.ShowDialog, v => p.ShowDialog = v);
            ReadSettings();
        }
    }
}
