/*
 * Marks what a range refers to: nothing, runs, or OOS values.
 */
namespace ORWizard.ViewElements.MO {
    public enum RangeType {
        
        None,
        
        Runs,
        
        OOS,
    }
}
