namespace OptimizeManager.interop {
    using System.Runtime.InteropServices;

    /// <summary>
    /// GA_TypeCount must stay last, because it counts the algorithm types before it.
    /// </summary>
    [TypeIdentifierAttribute("86D7C781-F281-49CB-A7E6-30745576830A", "OptimizeManager.interop.EGAAlorithmType")]
    public enum EGAAlorithmType {
        ///<summary>
        /// The Simple GA
        ///</summary>
        GA_TypeBasic,
        
        ///<summary>
        /// The Incremental GA
        ///</summary>
        GA_TypeIncremental,

        ///<summary>
        /// Constant(must be last!)
        ///</summary>
        GA_TypeCount,
    }
}
