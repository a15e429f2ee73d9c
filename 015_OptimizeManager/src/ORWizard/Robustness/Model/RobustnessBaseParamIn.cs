namespace ORWizard.Robustness.Model {
    /// <summary>
    /// An input parameter that a robustness operand offers and selects.
    /// </summary>
    public abstract class RobustnessBaseParamIn {
    }
}
