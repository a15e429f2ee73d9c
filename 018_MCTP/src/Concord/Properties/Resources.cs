using System.Drawing;

namespace MCTP.Concord.Properties
{
    /// <summary>The plug-in's resources: ConcordsLogo.ico, embedded beside this file.</summary>
    internal static class Resources
    {
        internal static Icon ConcordsLogo
        {
            get { return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("MCTP.Concord.Properties.ConcordsLogo.ico")); }
        }
    }
}
