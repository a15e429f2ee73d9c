using System;
using System.Collections.Generic;
using System.Linq;

namespace BeldeRia.Settings
{
    /// <summary>
    /// A view model made of setting rows: saved by writing every row back, at its defaults when
    /// every row is.
    /// </summary>
    public class SettingsVM : IDisposable
    {
        public List<SettingValue> Settings { get; } = new List<SettingValue>();

        public bool IsDefault => Settings.All(s => s.IsDefault);

        public virtual void SaveSettings()
        {
            foreach (var setting in Settings)
                setting.Write();
        }

        protected void ReadSettings()
        {
            foreach (var setting in Settings)
                setting.Read();
        }

        public virtual void Dispose()
        {
        }
    }
}
