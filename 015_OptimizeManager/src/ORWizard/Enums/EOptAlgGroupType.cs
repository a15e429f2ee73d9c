/*
 * Selects exhaustive search or one of two genetic algorithm variants.
 */
namespace ORWizard.Enums {
    public enum EOptAlgGroupType {
        
        Exhaustive,
        
        Genetic_Optimal,
        
        Genetic_Custom,
    }
}
