/*
 * COM interface for the incremental genetic algorithm. It adds getters for the base settings, plus
 * the replacement scheme and offspring count as set/get pairs.
 */
namespace OptimizationAlgoritms.interop {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Methods bind by vtable position in declaration order, so members must not be reordered or
    /// inserted.
    /// </summary>
    [GuidAttribute("896334DD-4C85-4AA0-805D-7DAB843D645C")]
    [TypeIdentifierAttribute]
    [ComImportAttribute()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IIncrementaGAProperties : OptimizationAlgoritms.interop.IGeneticAlgorithmProperties {
        
        uint GetPopulationSize();
        
        double GetCrossOverProbability();

        double GetMutationProbability();

        EGeneticAlgorithmConvergenceType GetConvergenceType();

        uint GetGenerationCount();

        uint GetMinGenerationCount();

        double GetConvergenceRate();

        void SetReplacementScheme([InAttribute()] EReplacementScheme _Val);

        EReplacementScheme GetReplacementScheme();

        void SetOffspringNumber([InAttribute()] uint _Val);

        uint GetOffspringNumber();
    }
}
