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

        /// <summary>
        /// Adds a row for a value of type T; its default is an empty string or T's default (0 for
        /// an enum too, whether or not it has a member 0), the value of a setting never set.
        /// </summary>
        protected SettingValue Add<T>(string group, string name, Func<T> get, Action<T> set)
        {
            object defaultValue = typeof(T) == typeof(string) ? (object)"" : default(T);
            var row = new SettingValue(group, name, defaultValue, () => get(), v => set((T)v));
            Settings.Add(row);
            return row;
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
