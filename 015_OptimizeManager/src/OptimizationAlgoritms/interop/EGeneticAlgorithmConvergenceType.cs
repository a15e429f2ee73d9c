namespace OptimizationAlgoritms.interop {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The type library identifier in this attribute ties the enum to the COM type, so it must
    /// match the library.
    /// </summary>
    [TypeIdentifierAttribute("DF81B932-C367-41F7-AE3D-13DA7AAE9C66", "OptimizationAlgoritms.interop.EGeneticAlgorithmConvergenceType")]
    public enum EGeneticAlgorithmConvergenceType {
        ///<summary>
        /// Algorithm stops after specified number of generations (+/- 1)
        ///</summary>
        EGenerationLimit,
        
        ///<summary>
        /// Convergence after genetic pool proximation to minima
        ///</summary>
        EProximalConvergence,
    }
}
