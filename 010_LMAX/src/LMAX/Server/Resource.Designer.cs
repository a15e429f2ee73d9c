namespace LMAX.Server {
    /// <summary>
    ///   The server's resources: LMAXServer_dll is the remoting configuration template, {0} the
    ///   published object's id.
    /// </summary>
    internal class Resource {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("LMAX.Server.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string LMAXServer_dll {
            get {
                return ResourceManager.GetString("LMAXServer_dll");
            }
        }
    }
}
