/*
 * Comparison operators for robustness conditions: greater, less, equal, and their inclusive forms.
 */
namespace ORWizard.Robustness.Enums {
    public enum ERobustnessOperation {
        
        More,
        
        Less,
        
        Equally,
        
        MoreEqually,
        
        LessEqually,
    }
}
