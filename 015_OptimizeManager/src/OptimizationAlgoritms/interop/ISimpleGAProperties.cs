/*
 * COM interface for the simple genetic algorithm. It provides getters for the base settings plus
 * an elitism switch.
 */
namespace OptimizationAlgoritms.interop {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Methods bind by vtable position in declaration order, so members must not be reordered or
    /// inserted.
    /// </summary>
    [GuidAttribute("24B14435-761A-4414-A7A6-BDF938FE1B65")]
    [TypeIdentifierAttribute]
    [ComImportAttribute()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISimpleGAProperties : OptimizationAlgoritms.interop.IGeneticAlgorithmProperties {
        
        uint GetPopulationSize();

        double GetCrossOverProbability();

        double GetMutationProbability();

        EGeneticAlgorithmConvergenceType GetConvergenceType();

        uint GetGenerationCount();

        uint GetMinGenerationCount();

        double GetConvergenceRate();
        
        void SetEnableElitism([InAttribute()] bool _Val);

        bool GetEnableElitism();
    }
}
