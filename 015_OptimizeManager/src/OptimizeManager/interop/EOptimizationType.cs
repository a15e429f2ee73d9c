/*
 * The optimization mode the COM optimizer runs: classic, walk-forward, or matrix. It is read and
 * set through IOptAlgorithmProps.OptimizationType.
 */
namespace OptimizeManager.interop {
    using System.Runtime.InteropServices;

    [TypeIdentifierAttribute("86D7C781-F281-49CB-A7E6-30745576830A", "OptimizeManager.interop.EOptimizationType")]
    public enum EOptimizationType {
        
        eOT_Classic,
        
        eOT_WalkForward,
        
        eOT_Matrix,
    }
    
}
