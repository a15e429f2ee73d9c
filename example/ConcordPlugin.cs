using System;
using Microsoft.Win32;
using MCTP.Concord;

static partial class Program
{
    // The plug-in's registry key, whose value RootDirectory InstallLocation reads.
    static readonly string ConcordRootKey = ImplMCTP.CommonRegKey.Substring(0, ImplMCTP.CommonRegKey.IndexOf(@"\TraderServer"));

    /// <summary>
    /// J10: j10 INSTALL_DIR. Creates the plug-in once with INSTALL_DIR as the registry's RootDirectory
    /// (under the plug-in's key in HKCU) and once without it, then puts the registry back.
    /// </summary>
    static void Cmd_j10(string[] a)
    {
        string created = null;
        string path = "";
        foreach (var name in ConcordRootKey.Split('\\'))
        {
            path = path.Length == 0 ? name : path + "\\" + name;
            using (var k = Registry.CurrentUser.OpenSubKey(path))
                if (k == null && created == null) created = path;
        }
        object old;
        using (var key = Registry.CurrentUser.CreateSubKey(ConcordRootKey))
        {
            old = key.GetValue("RootDirectory");
            key.SetValue("RootDirectory", a[0]);
        }
        try
        {
            PrintPlugin("with RootDirectory " + a[0]);
            using (var key = Registry.CurrentUser.CreateSubKey(ConcordRootKey))
                key.DeleteValue("RootDirectory");
            PrintPlugin("without RootDirectory");
        }
        finally
        {
            if (created != null)
                Registry.CurrentUser.DeleteSubKeyTree(created);
            else
                using (var key = Registry.CurrentUser.CreateSubKey(ConcordRootKey))
                    if (old != null) key.SetValue("RootDirectory", old);
                    else key.DeleteValue("RootDirectory", false);
        }
    }

    static void PrintPlugin(string title)
    {
        var plugin = new ImplMCTP();
        Console.WriteLine(title + ":");
        Console.WriteLine($"  broker id {plugin.BrokerID}, logon id {plugin.ArkLogonID_}, layout {plugin.Layout}");
        Console.WriteLine($"  log folder {plugin.LogPath}");
        Console.WriteLine($"  property window {plugin.PropertyWindowCLSID}");
    }
}
