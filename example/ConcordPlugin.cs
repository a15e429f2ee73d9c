using System;
using MCTP.Concord;

static partial class Program
{
    /// <summary>
    /// J10: j10 INSTALL_DIR. Creates the plug-in once with INSTALL_DIR as the registry's RootDirectory
    /// (under the plug-in's key in HKCU) and once without it, then puts the registry back.
    /// </summary>
    static void Cmd_j10(string[] a)
    {
        ConcordHost.WithRootDirectory(a[0], () => PrintPlugin("with RootDirectory " + a[0]));
        ConcordHost.WithRootDirectory(null, () => PrintPlugin("without RootDirectory"));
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
