/*
 * Walk-forward segmentation mode: by number of runs or by time span.
 */
namespace OptimizeManager.interop {
    using System.Runtime.InteropServices;

    [TypeIdentifierAttribute("86D7C781-F281-49CB-A7E6-30745576830A", "OptimizeManager.interop.EWFSegmentType")]
    public enum EWFSegmentType {
        
        eWFST_NumOfRuns,
        
        eWFST_TimeSpan,
    }
}
