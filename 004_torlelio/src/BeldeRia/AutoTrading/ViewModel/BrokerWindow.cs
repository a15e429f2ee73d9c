using System;
using System.Runtime.InteropServices;
using torlelio.interop;

namespace BeldeRia.AutoTrading.ViewModel
{
    /// <summary>
    /// The broker plug-in's own window (its properties or its settings), which ShowTraderProperty
    /// shows: the plug-in has it unless the probe (IsPluginHaveProperties or IsPluginHaveSettings)
    /// throws a COMException.
    /// </summary>
    internal static class BrokerWindow
    {
        internal static bool Has(IMCBrokerHandler brokerHandler, Action probe)
        {
            if (brokerHandler == null)
                return false;
            try
            {
                probe();
                return true;
            }
            catch (COMException)
            {
                return false;
            }
        }
    }
}
