/*
 * Declares IQtyCalculatorWnd in ITS_TorleLio as a struct with no members.
 */
namespace ITS_TorleLio {
    internal struct IQtyCalculatorWnd {}
}
