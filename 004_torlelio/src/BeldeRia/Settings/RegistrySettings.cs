using System.Collections.Generic;
using Microsoft.Win32;

namespace BeldeRia.Settings
{
    /// <summary>
    /// The program's own settings that no object is handed in for: the values that the host keeps
    /// under HKEY_CURRENT_USER\Software\BeldeRia\&lt;section&gt;, one row each, read here only
    /// (the rows have no reader), written back in the kind they have.
    /// </summary>
    internal static class RegistrySettings
    {
        internal const string Root = @"Software\BeldeRia\";

        internal static List<SettingValue> Read(string section)
        {
            var rows = new List<SettingValue>();
            using (var key = Registry.CurrentUser.OpenSubKey(Root + section))
            {
                if (key == null)
                    return rows;
                foreach (var name in key.GetValueNames())
                    rows.Add(new SettingValue(section, name, key.GetValue(name), null, v => Set(section, name, v)));
            }
            return rows;
        }

        private static void Set(string section, string name, object value)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(Root + section))
                key.SetValue(name, value, key.GetValueKind(name));
        }
    }
}
