using System;
using torlelio.interop;

namespace BeldeRia.AutoTrading.ViewModel
{
    /// <summary>
    /// The question asked before auto trading is turned on: the broker it trades through, whether
    /// it stops when the session goes off, and the broker plug-in's properties, when it has any.
    /// </summary>
    public class AutoTradingActivateMessageVM : IDisposable
    {
        private IMCBrokerHandler m_brokerHandler;

        public string BrokerName { get; private set; } = "";

        public bool IsBreakOnSessionOff { get; private set; }

        public bool HasBrokerProperties { get; private set; }

        public void Init(ref IMCBrokerHandler brokerHandler, string brokerName, bool isBreakOnSessionOff)
        {
            m_brokerHandler = brokerHandler;
            BrokerName = brokerName ?? "";
            IsBreakOnSessionOff = isBreakOnSessionOff;
            HasBrokerProperties = BrokerWindow.Has(m_brokerHandler, () => m_brokerHandler.IsPluginHaveProperties());
        }

        /// <summary>
        /// Shows the broker plug-in's properties over the window <paramref name="owner"/>.
        /// </summary>
        public void ShowBrokerProperties(IntPtr owner)
        {
            if (HasBrokerProperties)
                m_brokerHandler.ShowTraderProperty((uint)owner.ToInt64());
        }

        /// <summary>
        /// Drops the broker handler; the dialog that handed it in releases it.
        /// </summary>
        public void Dispose()
        {
            m_brokerHandler = null;
            HasBrokerProperties = false;
        }
    }
}
