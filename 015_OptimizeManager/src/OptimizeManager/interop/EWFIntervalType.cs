/*
 * Walk-forward interval unit, bars back or days back. IMOOptimizer.IntervalType holds this value.
 */
namespace OptimizeManager.interop {
    using System.Runtime.InteropServices;

    [TypeIdentifierAttribute("86D7C781-F281-49CB-A7E6-30745576830A", "OptimizeManager.interop.EWFIntervalType")]
    public enum EWFIntervalType {
        
        eWFIT_BarsBack,
        
        eWFIT_DaysBack,
    }
}
