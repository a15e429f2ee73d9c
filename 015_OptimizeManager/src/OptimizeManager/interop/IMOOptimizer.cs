/*
 * COM settings for a run matrix. It holds a from/to/step range for the number of runs and a second
 * from/to/step range for a percentage, robustness settings as one string, the interval unit, and
 * an anchored flag. All properties are dispatch-numbered 1 to 9 in declaration order.
 */
namespace OptimizeManager.interop {
    using System.Runtime.InteropServices;
    
    
    [GuidAttribute("D3F49ED1-B075-4888-BAF5-003CB0EDF26D")]
    [TypeIdentifierAttribute]
    [ComImportAttribute()]
    public interface IMOOptimizer {
        
        /// <summary>
        /// The three NumOfRuns values are unsigned, so a negative value cannot be passed.
        /// </summary>
        uint NumOfRunsFrom { [DispIdAttribute(1)] get; [DispIdAttribute(1)] [param: InAttribute()] set; }
        
        uint NumOfRunsTo { [DispIdAttribute(2)] get; [DispIdAttribute(2)] [param: InAttribute()] set; }
        
        uint NumOfRunsStep { [DispIdAttribute(3)] get; [DispIdAttribute(3)] [param: InAttribute()] set; }
        
        uint OSSPercentFrom { [DispIdAttribute(4)] get; [DispIdAttribute(4)] [param: InAttribute()] set; }
        
        uint OSSPercentTo { [DispIdAttribute(5)] get; [DispIdAttribute(5)] [param: InAttribute()] set; }
        
        uint OSSPercentStep { [DispIdAttribute(6)] get; [DispIdAttribute(6)] [param: InAttribute()] set; }
        
        /// <summary>
        /// Robustness settings travel as a single BSTR string in both directions.
        /// </summary>
        string RobustnessSettings { [DispIdAttribute(7)] [return: MarshalAsAttribute(UnmanagedType.BStr)] get; [DispIdAttribute(7)] [param: InAttribute()] [param: MarshalAsAttribute(UnmanagedType.BStr)] set; }
        
        EWFIntervalType IntervalType { [DispIdAttribute(8)] get; [DispIdAttribute(8)] [param: InAttribute()] set; }
        
        bool Anchored { [DispIdAttribute(9)] get; [DispIdAttribute(9)] [param: InAttribute()] set; }
    }
}
