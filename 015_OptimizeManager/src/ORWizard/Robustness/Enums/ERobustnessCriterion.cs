/*
 * Lists the measures a robustness rule can test. Declaration order sets each member's integer
 * value, starting at zero with StrategyNetProfit.
 */
namespace ORWizard.Robustness.Enums {
    public enum ERobustnessCriterion {
        
        StrategyNetProfit,
        
        Efficiency,
        
        NumOfProfitableRuns,
        
        SingleRunContribution,
        
        MaxDDAnySingleRun,
        
        CustomFitnessFunction,
        
        ProfitFactor,
        
        NetProfit,
        
        MaxDrawDown,
        
        NumberOfTrades,
    }
}
