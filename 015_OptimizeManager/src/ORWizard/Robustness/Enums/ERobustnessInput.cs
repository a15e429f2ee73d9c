/*
 * Selects the base value a robustness rule refers to, or None.
 */
namespace ORWizard.Robustness.Enums {
    public enum ERobustnessInput {
        
        None,
        
        TotalProfit,
        
        ProfitableRunTotal,
        
        NetProfit,
    }
}
