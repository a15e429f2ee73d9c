/*
 * Sets the server-side flag, applies .NET Remoting settings from a temporary config file built
 * around a new GUID, and returns that GUID.
 */
using System.IO;
using System.Runtime.Remoting;

namespace LMAX.Server
{
    public static class Configurator
    {
        public static string Configure()
        {
            LMAX.Common.ServerSide.Value = true;

            string objectId = System.Guid.NewGuid().ToString();
            FileInfo cfgFile = LMAX.Common.Utils.CreateClientCfgFile(string.Format(global::LMAX.Server.Resource.LMAXServer_dll, objectId));
            try
            {
                RemotingConfiguration.Configure(cfgFile.FullName, false);
            }
            finally
            {
                // This runs in finally, so the temporary file is removed even when remoting
                // configuration throws.
                cfgFile.Delete();
            }

            return objectId;
        }
    }
}
