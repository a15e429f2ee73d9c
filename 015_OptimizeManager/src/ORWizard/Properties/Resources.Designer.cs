namespace ORWizard.Properties {
    /// <summary>
    ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс добавлен автоматически классом StronglyTypedResourceBuilder
    // на основе такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, используемого этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ORWizard.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурсов со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Analyze {
            get {
                return ResourceManager.GetString("Analyze", resourceCulture);
            }
        }
        
        internal static string Any {
            get {
                return ResourceManager.GetString("Any", resourceCulture);
            }
        }
        
        internal static string AutoConfigGAUnavailable {
            get {
                return ResourceManager.GetString("AutoConfigGAUnavailable", resourceCulture);
            }
        }
        
        internal static string Combinations {
            get {
                return ResourceManager.GetString("Combinations", resourceCulture);
            }
        }
        
        internal static string CombinationsLimitReached {
            get {
                return ResourceManager.GetString("CombinationsLimitReached", resourceCulture);
            }
        }
        
        internal static string CombinationsLimitReachedInfo {
            get {
                return ResourceManager.GetString("CombinationsLimitReachedInfo", resourceCulture);
            }
        }
        
        internal static string CustomCriteria {
            get {
                return ResourceManager.GetString("CustomCriteria", resourceCulture);
            }
        }
        
        internal static string CustomFitnessFunction {
            get {
                return ResourceManager.GetString("CustomFitnessFunction", resourceCulture);
            }
        }
        
        internal static string CustomFitnessFunction_uri {
            get {
                return ResourceManager.GetString("CustomFitnessFunction_uri", resourceCulture);
            }
        }
        
        internal static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        internal static string Diapasone {
            get {
                return ResourceManager.GetString("Diapasone", resourceCulture);
            }
        }
        
        internal static string Efficiency {
            get {
                return ResourceManager.GetString("Efficiency", resourceCulture);
            }
        }
        
        internal static string Error7Digits {
            get {
                return ResourceManager.GetString("Error7Digits", resourceCulture);
            }
        }
        
        internal static string ErrorEndValue {
            get {
                return ResourceManager.GetString("ErrorEndValue", resourceCulture);
            }
        }
        
        internal static string ErrorEndValueInvert {
            get {
                return ResourceManager.GetString("ErrorEndValueInvert", resourceCulture);
            }
        }
        
        internal static string ErrorGACombinations {
            get {
                return ResourceManager.GetString("ErrorGACombinations", resourceCulture);
            }
        }
        
        internal static string ErrorMaxOOSProc {
            get {
                return ResourceManager.GetString("ErrorMaxOOSProc", resourceCulture);
            }
        }
        
        internal static string ErrorMaxOOSProcAtIS {
            get {
                return ResourceManager.GetString("ErrorMaxOOSProcAtIS", resourceCulture);
            }
        }
        
        internal static string ErrorOnlyInteger {
            get {
                return ResourceManager.GetString("ErrorOnlyInteger", resourceCulture);
            }
        }
        
        internal static string ErrorRobustnessSettingsNameContains {
            get {
                return ResourceManager.GetString("ErrorRobustnessSettingsNameContains", resourceCulture);
            }
        }
        
        internal static string ErrorRobustnessSettingsNameEmpty {
            get {
                return ResourceManager.GetString("ErrorRobustnessSettingsNameEmpty", resourceCulture);
            }
        }
        
        internal static string ErrorRobustnessSettingsNameLength {
            get {
                return ResourceManager.GetString("ErrorRobustnessSettingsNameLength", resourceCulture);
            }
        }
        
        internal static string ErrorSeriesLimitMaxCountAtOOSProc {
            get {
                return ResourceManager.GetString("ErrorSeriesLimitMaxCountAtOOSProc", resourceCulture);
            }
        }
        
        internal static string ErrorSeriesLimitMaxOOSProc {
            get {
                return ResourceManager.GetString("ErrorSeriesLimitMaxOOSProc", resourceCulture);
            }
        }
        
        internal static string ErrorSeriesLimitMinOOSProc {
            get {
                return ResourceManager.GetString("ErrorSeriesLimitMinOOSProc", resourceCulture);
            }
        }
        
        internal static string ErrorStartValue {
            get {
                return ResourceManager.GetString("ErrorStartValue", resourceCulture);
            }
        }
        
        internal static string ErrorStartValueInvert {
            get {
                return ResourceManager.GetString("ErrorStartValueInvert", resourceCulture);
            }
        }
        
        internal static string ErrorStepValue {
            get {
                return ResourceManager.GetString("ErrorStepValue", resourceCulture);
            }
        }
        
        internal static string ErrorStepValueByRange {
            get {
                return ResourceManager.GetString("ErrorStepValueByRange", resourceCulture);
            }
        }
        
        internal static string ErrorStepValueByRangeInvert {
            get {
                return ResourceManager.GetString("ErrorStepValueByRangeInvert", resourceCulture);
            }
        }
        
        internal static string From {
            get {
                return ResourceManager.GetString("From", resourceCulture);
            }
        }
        
        internal static string Max {
            get {
                return ResourceManager.GetString("Max", resourceCulture);
            }
        }
        
        internal static string MaxDDAnySingleRun {
            get {
                return ResourceManager.GetString("MaxDDAnySingleRun", resourceCulture);
            }
        }
        
        internal static string MaxDDAnySingleRun_uri {
            get {
                return ResourceManager.GetString("MaxDDAnySingleRun_uri", resourceCulture);
            }
        }
        
        internal static string MaxDrawDown {
            get {
                return ResourceManager.GetString("MaxDrawDown", resourceCulture);
            }
        }
        
        internal static string MaxDrawDown_uri {
            get {
                return ResourceManager.GetString("MaxDrawDown_uri", resourceCulture);
            }
        }
        
        internal static string Maximal {
            get {
                return ResourceManager.GetString("Maximal", resourceCulture);
            }
        }
        
        internal static string Min {
            get {
                return ResourceManager.GetString("Min", resourceCulture);
            }
        }
        
        internal static string Minimal {
            get {
                return ResourceManager.GetString("Minimal", resourceCulture);
            }
        }
        
        internal static string Money {
            get {
                return ResourceManager.GetString("Money", resourceCulture);
            }
        }
        
        internal static string MOUri {
            get {
                return ResourceManager.GetString("MOUri", resourceCulture);
            }
        }
        
        internal static string MsgBreakMO {
            get {
                return ResourceManager.GetString("MsgBreakMO", resourceCulture);
            }
        }
        
        internal static string MsgBreakOptimization {
            get {
                return ResourceManager.GetString("MsgBreakOptimization", resourceCulture);
            }
        }
        
        internal static string MsgBreakWFA {
            get {
                return ResourceManager.GetString("MsgBreakWFA", resourceCulture);
            }
        }
        
        internal static string MsgNotDataToRunMO {
            get {
                return ResourceManager.GetString("MsgNotDataToRunMO", resourceCulture);
            }
        }
        
        internal static string MsgNotDataToRunOptimization {
            get {
                return ResourceManager.GetString("MsgNotDataToRunOptimization", resourceCulture);
            }
        }
        
        internal static string MsgNotDataToRunWFA {
            get {
                return ResourceManager.GetString("MsgNotDataToRunWFA", resourceCulture);
            }
        }
        
        internal static string MsgQuestionDeleteRobustnessSettings {
            get {
                return ResourceManager.GetString("MsgQuestionDeleteRobustnessSettings", resourceCulture);
            }
        }
        
        internal static string NetProfit {
            get {
                return ResourceManager.GetString("NetProfit", resourceCulture);
            }
        }
        
        internal static string NetProfit_uri {
            get {
                return ResourceManager.GetString("NetProfit_uri", resourceCulture);
            }
        }
        
        internal static string NoCombinations {
            get {
                return ResourceManager.GetString("NoCombinations", resourceCulture);
            }
        }
        
        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        internal static string NumberOfRuns {
            get {
                return ResourceManager.GetString("NumberOfRuns", resourceCulture);
            }
        }
        
        internal static string NumberOfTrades {
            get {
                return ResourceManager.GetString("NumberOfTrades", resourceCulture);
            }
        }
        
        internal static string NumberOfTrades_uri {
            get {
                return ResourceManager.GetString("NumberOfTrades_uri", resourceCulture);
            }
        }
        
        internal static string NumOfProfitableRuns {
            get {
                return ResourceManager.GetString("NumOfProfitableRuns", resourceCulture);
            }
        }
        
        internal static string NumOfProfitableRuns_uri {
            get {
                return ResourceManager.GetString("NumOfProfitableRuns_uri", resourceCulture);
            }
        }
        
        internal static string Of {
            get {
                return ResourceManager.GetString("Of", resourceCulture);
            }
        }
        
        internal static string ofCombinations {
            get {
                return ResourceManager.GetString("ofCombinations", resourceCulture);
            }
        }
        
        internal static string OOSPercentOfFirstRun {
            get {
                return ResourceManager.GetString("OOSPercentOfFirstRun", resourceCulture);
            }
        }
        
        internal static string Optimize {
            get {
                return ResourceManager.GetString("Optimize", resourceCulture);
            }
        }
        
        internal static string Percent {
            get {
                return ResourceManager.GetString("Percent", resourceCulture);
            }
        }
        
        internal static string PercentInput {
            get {
                return ResourceManager.GetString("PercentInput", resourceCulture);
            }
        }
        
        internal static string ProfitableRunTotal {
            get {
                return ResourceManager.GetString("ProfitableRunTotal", resourceCulture);
            }
        }
        
        internal static string ProfitFactor {
            get {
                return ResourceManager.GetString("ProfitFactor", resourceCulture);
            }
        }
        
        internal static string ProfitFactor_uri {
            get {
                return ResourceManager.GetString("ProfitFactor_uri", resourceCulture);
            }
        }
        
        internal static string Robustness {
            get {
                return ResourceManager.GetString("Robustness", resourceCulture);
            }
        }
        
        internal static string Robustness_CustomFitnessFunction {
            get {
                return ResourceManager.GetString("Robustness_CustomFitnessFunction", resourceCulture);
            }
        }
        
        internal static string Robustness_MaxDDAnySingleRun {
            get {
                return ResourceManager.GetString("Robustness_MaxDDAnySingleRun", resourceCulture);
            }
        }
        
        internal static string Robustness_MaxDrawDown {
            get {
                return ResourceManager.GetString("Robustness_MaxDrawDown", resourceCulture);
            }
        }
        
        internal static string Robustness_NetProfit {
            get {
                return ResourceManager.GetString("Robustness_NetProfit", resourceCulture);
            }
        }
        
        internal static string Robustness_NumberOfTrades {
            get {
                return ResourceManager.GetString("Robustness_NumberOfTrades", resourceCulture);
            }
        }
        
        internal static string Robustness_NumOfProfitableRuns {
            get {
                return ResourceManager.GetString("Robustness_NumOfProfitableRuns", resourceCulture);
            }
        }
        
        internal static string Robustness_ProfitFactor {
            get {
                return ResourceManager.GetString("Robustness_ProfitFactor", resourceCulture);
            }
        }
        
        internal static string Robustness_Robustness {
            get {
                return ResourceManager.GetString("Robustness_Robustness", resourceCulture);
            }
        }
        
        internal static string Robustness_SingleRunContribution_ProfitableRunTotal {
            get {
                return ResourceManager.GetString("Robustness_SingleRunContribution_ProfitableRunTotal", resourceCulture);
            }
        }
        
        internal static string Robustness_SingleRunContribution_TotalProfit {
            get {
                return ResourceManager.GetString("Robustness_SingleRunContribution_TotalProfit", resourceCulture);
            }
        }
        
        internal static string Robustness_TotalProfit {
            get {
                return ResourceManager.GetString("Robustness_TotalProfit", resourceCulture);
            }
        }
        
        internal static string Robustness_Uri {
            get {
                return ResourceManager.GetString("Robustness_Uri", resourceCulture);
            }
        }
        
        internal static string RobustnessSettings {
            get {
                return ResourceManager.GetString("RobustnessSettings", resourceCulture);
            }
        }
        
        internal static string RobustnessUri {
            get {
                return ResourceManager.GetString("RobustnessUri", resourceCulture);
            }
        }
        
        internal static string Runs {
            get {
                return ResourceManager.GetString("Runs", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string SingleRunContribution {
            get {
                return ResourceManager.GetString("SingleRunContribution", resourceCulture);
            }
        }
        
        internal static string SingleRunContribution_uri {
            get {
                return ResourceManager.GetString("SingleRunContribution_uri", resourceCulture);
            }
        }
        
        internal static string StrategyNetProfit {
            get {
                return ResourceManager.GetString("StrategyNetProfit", resourceCulture);
            }
        }
        
        internal static string TitleMOPaused {
            get {
                return ResourceManager.GetString("TitleMOPaused", resourceCulture);
            }
        }
        
        internal static string TitleMOProgress {
            get {
                return ResourceManager.GetString("TitleMOProgress", resourceCulture);
            }
        }
        
        internal static string TitleOptPaused {
            get {
                return ResourceManager.GetString("TitleOptPaused", resourceCulture);
            }
        }
        
        internal static string TitleOptProgress {
            get {
                return ResourceManager.GetString("TitleOptProgress", resourceCulture);
            }
        }
        
        internal static string TitleWFAPaused {
            get {
                return ResourceManager.GetString("TitleWFAPaused", resourceCulture);
            }
        }
        
        internal static string TitleWFAProgress {
            get {
                return ResourceManager.GetString("TitleWFAProgress", resourceCulture);
            }
        }
        
        internal static string TitleWizard {
            get {
                return ResourceManager.GetString("TitleWizard", resourceCulture);
            }
        }
        
        internal static string To {
            get {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }
        
        internal static string TotalProfit {
            get {
                return ResourceManager.GetString("TotalProfit", resourceCulture);
            }
        }
        
        internal static string TotalProfit_uri {
            get {
                return ResourceManager.GetString("TotalProfit_uri", resourceCulture);
            }
        }
        
        internal static string WFOBars {
            get {
                return ResourceManager.GetString("WFOBars", resourceCulture);
            }
        }
        
        internal static string WFODays {
            get {
                return ResourceManager.GetString("WFODays", resourceCulture);
            }
        }
        
        internal static string WFOPercOfFirstRun {
            get {
                return ResourceManager.GetString("WFOPercOfFirstRun", resourceCulture);
            }
        }
        
        internal static string WFOSameAsIS {
            get {
                return ResourceManager.GetString("WFOSameAsIS", resourceCulture);
            }
        }
        
        internal static string WFOUri {
            get {
                return ResourceManager.GetString("WFOUri", resourceCulture);
            }
        }
    }
}
