/*
 * Replacement scheme choices for the genetic algorithm. TypeIdentifier lets this embedded copy
 * match the COM library's enum.
 */
namespace OptimizationAlgoritms.interop {
    using System.Runtime.InteropServices;

    [TypeIdentifierAttribute("DF81B932-C367-41F7-AE3D-13DA7AAE9C66", "OptimizationAlgoritms.interop.EReplacementScheme")]
    public enum EReplacementScheme {
        
        eWorst,
        
        eParent,
        
        eRandom,
    }
}
