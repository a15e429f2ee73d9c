/*
 * Top-level optimizer algorithm choice, brute force or genetic, matched to the COM library's type.
 */
namespace OptimizeManager.interop {
    using System.Runtime.InteropServices;

    [TypeIdentifierAttribute("86D7C781-F281-49CB-A7E6-30745576830A", "OptimizeManager.interop.EAlgorithmGroup")]
    public enum EAlgorithmGroup {
        
        AG_Brutforce,
        
        AG_Genetic,
    }
}
