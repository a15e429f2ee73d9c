/*
 * A write-only COM interface for tuning a genetic algorithm. It sets the population size, the
 * crossover and mutation probabilities, and the stopping rule with its generation limits and
 * convergence rate.
 */
namespace OptimizationAlgoritms.interop {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The interface is IUnknown-based, so its methods bind by vtable position in declaration
    /// order. Reordering them breaks the binding.
    /// </summary>
    [GuidAttribute("6268C787-399B-48CA-B9B8-023798B6064B")]
    [TypeIdentifierAttribute]
    [ComImportAttribute()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGeneticAlgorithmProperties {

        void SetPopulationSize([InAttribute()] uint _Size, [InAttribute()] int _lock_recalc);

        void SetCrossOverProbability([InAttribute()] double _Val);

        void SetMutationProbability([InAttribute()] double _Val);

        void SetConvergenceType([InAttribute()] EGeneticAlgorithmConvergenceType _Val);

        void SetGenerationCount([InAttribute()] uint _Val);

        void SetMinGenerationCount([InAttribute()] uint _Val);

        void SetConvergenceRate([InAttribute()] double _Val);
    }
}
