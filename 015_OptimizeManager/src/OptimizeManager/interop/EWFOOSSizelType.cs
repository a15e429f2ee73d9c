/*
 * How the walk-forward OOS size is set: the same as IS, or as a percent of the first run.
 */
namespace OptimizeManager.interop {
    using System.Runtime.InteropServices;

    [TypeIdentifierAttribute("86D7C781-F281-49CB-A7E6-30745576830A", "OptimizeManager.interop.EWFOOSSizelType")]
    public enum EWFOOSSizelType {
        
        eWFOOS_AsIS,
        
        eWFOOS_AsPercentOfFirstRun,
    }
}
