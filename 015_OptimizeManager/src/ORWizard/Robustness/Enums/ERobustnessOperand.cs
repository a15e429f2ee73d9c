/*
 * Kinds of operand a robustness condition can use, numbered from zero.
 */
namespace ORWizard.Robustness.Enums {
    public enum ERobustnessOperand {
        
        Number,
        
        Diapasone,
        
        Percent,
        
        PercentInput,
        
        Money,
    }
}
