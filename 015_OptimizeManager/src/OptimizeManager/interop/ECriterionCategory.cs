/*
 * Whether an optimization criterion is a standard one or a custom one, as the COM side defines it.
 */
namespace OptimizeManager.interop {
    using System.Runtime.InteropServices;

    [TypeIdentifierAttribute("86D7C781-F281-49CB-A7E6-30745576830A", "OptimizeManager.interop.ECriterionCategory")]
    public enum ECriterionCategory {
        
        eCC_Standard,
        
        eCC_Custom,
    }
}
