/*
 * Comparison direction for a criterion, less or greater. Values start at zero as in COM.
 */
namespace OptimizeManager.interop {
    using System.Runtime.InteropServices;

    [TypeIdentifierAttribute("86D7C781-F281-49CB-A7E6-30745576830A", "OptimizeManager.interop.ECriterionFunctorType")]
    public enum ECriterionFunctorType {
        
        eCFT_Less,
        
        eCFT_Greater,
    }
}
