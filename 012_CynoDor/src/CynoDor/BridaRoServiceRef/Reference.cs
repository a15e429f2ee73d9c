namespace CynoDor.BridaRoServiceRef {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BridaRoServiceRef.IBridaRoService", CallbackContract=typeof(BridaRoServiceRef.IBridaRoServiceCallback))]
    public interface IBridaRoService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/Register", ReplyAction="http://tempuri.org/IBridaRoService/RegisterResponse")]
        void Register(string clientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/UnRegister", ReplyAction="http://tempuri.org/IBridaRoService/UnRegisterResponse")]
        void UnRegister(string clientID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/Connect", ReplyAction="http://tempuri.org/IBridaRoService/ConnectResponse")]
        bool Connect(BridaRoServiceRef.ConnectionParams connParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/AccountsList", ReplyAction="http://tempuri.org/IBridaRoService/AccountsListResponse")]
        string[] AccountsList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/PlaceOrder", ReplyAction="http://tempuri.org/IBridaRoService/PlaceOrderResponse")]
        int PlaceOrder(string symbol, string account, BridaRoServiceRef.Order order);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/CancelOrder", ReplyAction="http://tempuri.org/IBridaRoService/CancelOrderResponse")]
        bool CancelOrder(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/AddTicker", ReplyAction="http://tempuri.org/IBridaRoService/AddTickerResponse")]
        void AddTicker(string hash, string ticker);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/SymbolByHash", ReplyAction="http://tempuri.org/IBridaRoService/SymbolByHashResponse")]
        BridaRoServiceRef.Symbol SymbolByHash(string hash);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/DataSubscribe", ReplyAction="http://tempuri.org/IBridaRoService/DataSubscribeResponse")]
        void DataSubscribe(BridaRoServiceRef.Symbol symbol);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/DataUnsubscribe", ReplyAction="http://tempuri.org/IBridaRoService/DataUnsubscribeResponse")]
        void DataUnsubscribe(BridaRoServiceRef.Symbol symbol);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/HistorySubscribe", ReplyAction="http://tempuri.org/IBridaRoService/HistorySubscribeResponse")]
        void HistorySubscribe(BridaRoServiceRef.Symbol symbol, int id, int res, int resSize, System.DateTime from, System.DateTime to, string sessTZinfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/DOMSubscribe", ReplyAction="http://tempuri.org/IBridaRoService/DOMSubscribeResponse")]
        void DOMSubscribe(int id, BridaRoServiceRef.Symbol symbol);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/DOMUnsubscribe", ReplyAction="http://tempuri.org/IBridaRoService/DOMUnsubscribeResponse")]
        void DOMUnsubscribe(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/SearchSymbols", ReplyAction="http://tempuri.org/IBridaRoService/SearchSymbolsResponse")]
        void SearchSymbols(string pattern);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/MarketPositionUpdatesSubscribe", ReplyAction="http://tempuri.org/IBridaRoService/MarketPositionUpdatesSubscribeResponse")]
        void MarketPositionUpdatesSubscribe(string account);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/OrderUpdatesSubscribe", ReplyAction="http://tempuri.org/IBridaRoService/OrderUpdatesSubscribeResponse")]
        void OrderUpdatesSubscribe(string account);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/BalanceUpdatesSubscribe", ReplyAction="http://tempuri.org/IBridaRoService/BalanceUpdatesSubscribeResponse")]
        void BalanceUpdatesSubscribe(string account);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IBridaRoServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/BridaRoInfo", ReplyAction="http://tempuri.org/IBridaRoService/BridaRoInfoResponse")]
        void BridaRoInfo(int code, int addressee, string info);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/OnConnectionState", ReplyAction="http://tempuri.org/IBridaRoService/OnConnectionStateResponse")]
        void OnConnectionState(int state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/OnOrderState", ReplyAction="http://tempuri.org/IBridaRoService/OnOrderStateResponse")]
        void OnOrderState(string account, string symbol, int id, int q, int qFilled, int action, double limitPrice, double stopPrice, double executionPrice, int state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/OnRealTime", ReplyAction="http://tempuri.org/IBridaRoService/OnRealTimeResponse")]
        void OnRealTime(BridaRoServiceRef.RTTick tick);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/OnStatusLine", ReplyAction="http://tempuri.org/IBridaRoService/OnStatusLineResponse")]
        void OnStatusLine(BridaRoServiceRef.SLData tick);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/OnHistoryTicks", ReplyAction="http://tempuri.org/IBridaRoService/OnHistoryTicksResponse")]
        void OnHistoryTicks(int reqID, BridaRoServiceRef.HTick[] ticks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/OnHistoryBars", ReplyAction="http://tempuri.org/IBridaRoService/OnHistoryBarsResponse")]
        void OnHistoryBars(int reqID, BridaRoServiceRef.HBar[] bars);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/OnSymbolSearch", ReplyAction="http://tempuri.org/IBridaRoService/OnSymbolSearchResponse")]
        void OnSymbolSearch(string pattern, BridaRoServiceRef.Symbol[] symbols);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/OnDOM", ReplyAction="http://tempuri.org/IBridaRoService/OnDOMResponse")]
        void OnDOM(int id, BridaRoServiceRef.DOMData data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/OnBalance", ReplyAction="http://tempuri.org/IBridaRoService/OnBalanceResponse")]
        void OnBalance(string account, double balance);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/OnPosition", ReplyAction="http://tempuri.org/IBridaRoService/OnPositionResponse")]
        void OnPosition(string account, string symbol_hash, int quantity, double avg_price);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBridaRoService/OnPositionPL", ReplyAction="http://tempuri.org/IBridaRoService/OnPositionPLResponse")]
        void OnPositionPL(string account, string symbol_hash, double openPL, string currency);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class BridaRoServiceClient : System.ServiceModel.DuplexClientBase<BridaRoServiceRef.IBridaRoService>, BridaRoServiceRef.IBridaRoService {
        
        public BridaRoServiceClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public BridaRoServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public BridaRoServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public BridaRoServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public BridaRoServiceClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        public void Register(string clientID) {
            base.Channel.Register(clientID);
        }
        
        public void UnRegister(string clientID) {
            base.Channel.UnRegister(clientID);
        }
        
        public bool Connect(BridaRoServiceRef.ConnectionParams connParams) {
            return base.Channel.Connect(connParams);
        }
        
        public string[] AccountsList() {
            return base.Channel.AccountsList();
        }
        
        public int PlaceOrder(string symbol, string account, BridaRoServiceRef.Order order) {
            return base.Channel.PlaceOrder(symbol, account, order);
        }
        
        public bool CancelOrder(int id) {
            return base.Channel.CancelOrder(id);
        }
        
        public void AddTicker(string hash, string ticker) {
            base.Channel.AddTicker(hash, ticker);
        }
        
        public BridaRoServiceRef.Symbol SymbolByHash(string hash) {
            return base.Channel.SymbolByHash(hash);
        }
        
        public void DataSubscribe(BridaRoServiceRef.Symbol symbol) {
            base.Channel.DataSubscribe(symbol);
        }
        
        public void DataUnsubscribe(BridaRoServiceRef.Symbol symbol) {
            base.Channel.DataUnsubscribe(symbol);
        }
        
        public void HistorySubscribe(BridaRoServiceRef.Symbol symbol, int id, int res, int resSize, System.DateTime from, System.DateTime to, string sessTZinfo) {
            base.Channel.HistorySubscribe(symbol, id, res, resSize, from, to, sessTZinfo);
        }
        
        public void DOMSubscribe(int id, BridaRoServiceRef.Symbol symbol) {
            base.Channel.DOMSubscribe(id, symbol);
        }
        
        public void DOMUnsubscribe(int id) {
            base.Channel.DOMUnsubscribe(id);
        }
        
        public void SearchSymbols(string pattern) {
            base.Channel.SearchSymbols(pattern);
        }
        
        public void MarketPositionUpdatesSubscribe(string account) {
            base.Channel.MarketPositionUpdatesSubscribe(account);
        }
        
        public void OrderUpdatesSubscribe(string account) {
            base.Channel.OrderUpdatesSubscribe(account);
        }
        
        public void BalanceUpdatesSubscribe(string account) {
            base.Channel.BalanceUpdatesSubscribe(account);
        }
    }
}
