/*
 * Declares CColorEx, CFont and CMemoryDCEx under CustomDraw, all three as empty structs.
 */
namespace CustomDraw {
    internal struct CColorEx {}
    internal struct CFont {}
    internal struct CMemoryDCEx {}
}
