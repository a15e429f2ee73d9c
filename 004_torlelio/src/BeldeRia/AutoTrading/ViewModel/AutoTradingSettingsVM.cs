using System;
using System.Collections;
using BeldeRia.Settings;
using torlelio.interop;

namespace BeldeRia.AutoTrading.ViewModel
{
    /// <summary>
    /// The auto-trading page: the broker settings the host hands in, one row each, written back by
    /// SaveSettings. Defaults are 0, an empty string and eMPSDSM_ShowDlg, the values of settings
    /// never set.
    /// </summary>
    public class AutoTradingSettingsVM : SettingsVM
    {
        private delegate void OutGetter<T>(out T value);
        private delegate void RefGetter<T>(ref T value);

        private IAutoTradingProperty m_autoTradingProperty;

        public bool IsFromPortfolioSettings { get; private set; }

        public void Initialize(ref IBrokerSettings brokerSettings, ref IAutoTradingProperty autoTradingProperty, bool isFromPortfolioSettings)
        {
            var s = brokerSettings;
            m_autoTradingProperty = autoTradingProperty;
            IsFromPortfolioSettings = isFromPortfolioSettings;

            Settings.Clear();
            Add<int>("ConfirmWndShow", s.get_ConfirmWndShow, s.put_ConfirmWndShow);
            Add<int>("StatusWndShow", s.get_StatusWndShow, s.put_StatusWndShow);
            Add<int>("PlaySound", s.get_PlaySound, s.put_PlaySound);
            Add<string>("SoundFilePath", s.get_SoundFilePath, s.put_SoundFilePath);
            Add<int>("RepeatSound", s.get_RepeatSound, s.put_RepeatSound);
            var systemName = Add<string>("SystemName", s.get_SystemName, s.put_SystemName);
            Add<int>("ConvertLimitEntryToMarket", s.get_ConvertLimitEntryToMarket, s.put_ConvertLimitEntryToMarket);
            Add<int>("ConvertLimitExitToMarket", s.get_ConvertLimitExitToMarket, s.put_ConvertLimitExitToMarket);
            Add<int>("ConvertEntryInterval", s.get_ConvertEntryInterval, s.put_ConvertEntryInterval);
            Add<int>("ConvertExitInterval", s.get_ConvertExitInterval, s.put_ConvertExitInterval);
            Add<int>("RecalcOnMPChangeEvent", s.get_RecalcOnMPChangeEvent, s.put_RecalcOnMPChangeEvent);
            Add<int>("RecalcOnOrderFillEvent", s.get_RecalcOnOrderFillEvent, s.put_RecalcOnOrderFillEvent);
            Add<int>("SyncMode", s.get_SyncMode, s.put_SyncMode);
            Add<int>("IsRealTimeFromBroker", s.get_IsRealTimeFromBroker, s.put_IsRealTimeFromBroker);
            Add<EMarketPosSyncDlgShowMode>(null, "MarketPosSyncDlgMode", s.get_MarketPosSyncDlgMode, s.put_MarketPosSyncDlgMode);
            Add<int>("CancelMarketOrders", s.get_CancelMarketOrders, s.put_CancelMarketOrders);
            Add<uint>("CancelMarketTimeOut", s.get_CancelMarketTimeOut, s.put_CancelMarketTimeOut);
            Add<int>("OptimizeSendOrdersMode", s.get_OptimizeSendOrdersMode, s.put_OptimizeSendOrdersMode);
            Add<uint>("ATRejectLimit", s.get_ATRejectLimit, s.put_ATRejectLimit);
            Add<int>("StopAT_If_not_Wait", s.get_StopAT_If_not_Wait, s.put_StopAT_If_not_Wait);
            Add<uint>("Emulate_Stop", s.get_Emulate_Stop, s.put_Emulate_Stop);
            Add<uint>("Emulate_Stop_Limit", s.get_Emulate_Stop_Limit, s.put_Emulate_Stop_Limit);
            Add<uint>("Emulate_Limit", s.get_Emulate_Limit, s.put_Emulate_Limit);
            Add<int>("RecalcOnOrderRejectEvent", s.get_RecalcOnOrderRejectEvent, s.put_RecalcOnOrderRejectEvent);
            Add<int>("ConvertPartFillEntryToMarket", s.get_ConvertPartFillEntryToMarket, s.put_ConvertPartFillEntryToMarket);
            Add<int>("ConvertPartFillExitToMarket", s.get_ConvertPartFillExitToMarket, s.put_ConvertPartFillExitToMarket);
            Add<int>("ConvertPartFillEntryInterval", s.get_ConvertPartFillEntryInterval, s.put_ConvertPartFillEntryInterval);
            Add<int>("ConvertPartFillExitInterval", s.get_ConvertPartFillExitInterval, s.put_ConvertPartFillExitInterval);
            ReadSettings();

            object systems;
            s.GetSystemsList(out systems);
            systemName.Choices = systems as IEnumerable;
        }

        /// <summary>
        /// Shows the broker plug-in's own settings window over <paramref name="hwnd"/>: the
        /// auto-trading property object, when it is also the broker handler and says it has
        /// settings, shows them.
        /// </summary>
        public void ShowBrokerSettings(IntPtr hwnd)
        {
            var brokerHandler = m_autoTradingProperty as IMCBrokerHandler;
            if (BrokerWindow.Has(brokerHandler, () => m_autoTradingProperty.IsPluginHaveSettings()))
                brokerHandler.ShowTraderProperty((uint)hwnd.ToInt64());
        }

        /// <summary>
        /// Drops the settings objects; the dialog that handed them in releases them.
        /// </summary>
        public override void Dispose()
        {
            m_autoTradingProperty = null;
        }

        private SettingValue Add<T>(string name, OutGetter<T> get, Action<T> put)
        {
            return Add(null, name, () => { T value; get(out value); return value; }, put);
        }

        private SettingValue Add<T>(string name, RefGetter<T> get, Action<T> put)
        {
            return Add(null, name, () => { T value = default(T); get(ref value); return value; }, put);
        }
    }
}
