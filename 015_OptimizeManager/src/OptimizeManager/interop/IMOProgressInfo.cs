/*
 * Progress queries: how many runs exist along each of two indices, and which pair is current.
 */
namespace OptimizeManager.interop {
    using System.Runtime.InteropServices;
    
    
    [GuidAttribute("ADFAF873-04BF-4FF9-90D8-F9E3F2C07B66")]
    [TypeIdentifierAttribute]
    [ComImportAttribute()]
    public interface IMOProgressInfo {
        
        /// <summary>
        /// Both methods return their values only through out parameters, one per index.
        /// </summary>
        [DispIdAttribute(1)]
        void GetWFRunCount([OutAttribute()] out uint _idx_by_runs_cnt, [OutAttribute()] out uint _idx_by_oos_size_cnt);
        
        [DispIdAttribute(2)]
        void GetCurrentWFRun([OutAttribute()] out uint _idx_by_runs, [OutAttribute()] out uint _idx_by_oss_size);
    }
}
