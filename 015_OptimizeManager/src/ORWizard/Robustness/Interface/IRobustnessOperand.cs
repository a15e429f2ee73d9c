/*
 * Describes one operand of a robustness condition: its kind, the parameters it can take, which one
 * is currently selected (and can be changed), a text for display, and a way to duplicate it.
 */
namespace ORWizard.Robustness.Interface {
    using System.Collections.Generic;
    using ORWizard.Robustness.Enums;
    using ORWizard.Robustness.Model;
    
    
    public interface IRobustnessOperand {
        
        ERobustnessOperand Operand {
            get;
        }
        
        bool IsAll {
            get;
        }
        
        IEnumerable<RobustnessBaseParamIn> Params {
            get;
        }
        
        string ViewDesc {
            get;
        }
        
        RobustnessBaseParamIn SelectedParam {
            get;
            set;
        }
        
        IRobustnessOperand Copy();
    }
}
