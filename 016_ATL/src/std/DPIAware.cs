/*
 * Declares ScaleHelper in DPIAware as a struct with no fields or methods.
 */
namespace DPIAware {
    internal struct ScaleHelper {}
}
