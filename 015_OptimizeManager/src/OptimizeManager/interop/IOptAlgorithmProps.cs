/*
 * Top-level algorithm settings: the optimization mode and algorithm group, plus two read-only
 * property objects returned as IUnknown.
 */
namespace OptimizeManager.interop {
    using System.Runtime.InteropServices;
    
    
    [GuidAttribute("51B74F1F-F7F7-43B3-928D-77A76CF442C5")]
    [TypeIdentifierAttribute]
    [ComImportAttribute()]
    public interface IOptAlgorithmProps {
        
        EOptimizationType OptimizationType { [DispIdAttribute(1)] get; [DispIdAttribute(1)] [param: InAttribute()] set; }
        
        /// <summary>
        /// WFOptimizerProp and MOOptimizerProp are get-only and returned as plain objects, so they
        /// must be cast to a typed interface.
        /// </summary>
        object WFOptimizerProp { [DispIdAttribute(2)] [return: MarshalAsAttribute(UnmanagedType.IUnknown)] get; }
        
        /// <summary>
        /// DispId 3 is not used here. OptAlgorithmGroup takes 4 and MOOptimizerProp takes 5.
        /// </summary>
        EAlgorithmGroup OptAlgorithmGroup { [DispIdAttribute(4)] get; [DispIdAttribute(4)] [param: InAttribute()] set; }
        
        object MOOptimizerProp { [DispIdAttribute(5)] [return: MarshalAsAttribute(UnmanagedType.IUnknown)] get; }
    }
}
