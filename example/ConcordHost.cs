using System;
using ATPluginInterface;
using MCTP.Concord;
using Microsoft.Win32;

/// <summary>The host's side of the trading plug-in: the plug-in it loaded and the parameters it holds for it.</summary>
class ConcordHost : MTPA_HOST_ITradingPlugin
{
    public object Plugin { get; set; }
    public object TraderAdditionalParams { get; set; }

    // The plug-in's registry key, whose value RootDirectory InstallLocation reads.
    static readonly string RootKey = ImplMCTP.CommonRegKey.Substring(0, ImplMCTP.CommonRegKey.IndexOf(@"\TraderServer"));

    /// <summary>
    /// Runs run with the plug-in installed at root: the registry's RootDirectory under the
    /// plug-in's key in HKCU (absent if root is null); then puts the registry back.
    /// </summary>
    public static void WithRootDirectory(string root, Action run)
    {
        string created = null, path = null;
        foreach (var name in RootKey.Split('\\'))
        {
            path = path == null ? name : path + "\\" + name;
            using (var k = Registry.CurrentUser.OpenSubKey(path))
                if (k == null && created == null) created = path;
        }
        object old;
        using (var key = Registry.CurrentUser.CreateSubKey(RootKey))
        {
            old = key.GetValue("RootDirectory");
            if (root == null) key.DeleteValue("RootDirectory", false);
            else key.SetValue("RootDirectory", root);
        }
        try { run(); }
        finally
        {
            if (created != null) Registry.CurrentUser.DeleteSubKeyTree(created);
            else using (var key = Registry.CurrentUser.CreateSubKey(RootKey))
                if (old != null) key.SetValue("RootDirectory", old);
                else key.DeleteValue("RootDirectory", false);
        }
    }
}
