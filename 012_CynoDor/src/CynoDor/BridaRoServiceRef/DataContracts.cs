namespace CynoDor.BridaRoServiceRef {
    // The data contracts of IBridaRoService, in the form the service reference generates.
    
    /// <summary>Parameters of a connection to the broker.</summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConnectionParams", Namespace="http://schemas.datacontract.org/2004/07/BridaRo")]
    public partial class ConnectionParams : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string LoginField;
        
        private string PasswordField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Login {
            get { return this.LoginField; }
            set { this.LoginField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get { return this.PasswordField; }
            set { this.PasswordField = value; }
        }
    }
    
    /// <summary>An order: the broker's id, symbol, side (action), quantity and prices.</summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Order", Namespace="http://schemas.datacontract.org/2004/07/BridaRo")]
    public partial class Order : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IdField;
        
        private string SymbolField;
        
        private int ActionField;
        
        private int QuantityField;
        
        private double LimitPriceField;
        
        private double StopPriceField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get { return this.IdField; }
            set { this.IdField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Symbol {
            get { return this.SymbolField; }
            set { this.SymbolField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Action {
            get { return this.ActionField; }
            set { this.ActionField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Quantity {
            get { return this.QuantityField; }
            set { this.QuantityField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double LimitPrice {
            get { return this.LimitPriceField; }
            set { this.LimitPriceField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double StopPrice {
            get { return this.StopPriceField; }
            set { this.StopPriceField = value; }
        }
    }
    
    /// <summary>A symbol: its name, exchange and description.</summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Symbol", Namespace="http://schemas.datacontract.org/2004/07/BridaRo")]
    public partial class Symbol : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string NameField;
        
        private string ExchangeField;
        
        private string DescriptionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get { return this.NameField; }
            set { this.NameField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exchange {
            get { return this.ExchangeField; }
            set { this.ExchangeField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get { return this.DescriptionField; }
            set { this.DescriptionField = value; }
        }
    }
    
    /// <summary>A real-time trade of a symbol.</summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RTTick", Namespace="http://schemas.datacontract.org/2004/07/BridaRo")]
    public partial class RTTick : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string SymbolField;
        
        private System.DateTime TimeField;
        
        private double PriceField;
        
        private int VolumeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Symbol {
            get { return this.SymbolField; }
            set { this.SymbolField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Time {
            get { return this.TimeField; }
            set { this.TimeField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Price {
            get { return this.PriceField; }
            set { this.PriceField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Volume {
            get { return this.VolumeField; }
            set { this.VolumeField = value; }
        }
    }
    
    /// <summary>The status line of a symbol.</summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SLData", Namespace="http://schemas.datacontract.org/2004/07/BridaRo")]
    public partial class SLData : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string SymbolField;
        
        private System.DateTime TimeField;
        
        private double BidField;
        
        private double AskField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Symbol {
            get { return this.SymbolField; }
            set { this.SymbolField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Time {
            get { return this.TimeField; }
            set { this.TimeField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Bid {
            get { return this.BidField; }
            set { this.BidField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Ask {
            get { return this.AskField; }
            set { this.AskField = value; }
        }
    }
    
    /// <summary>A history tick.</summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HTick", Namespace="http://schemas.datacontract.org/2004/07/BridaRo")]
    public partial class HTick : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime TimeField;
        
        private double PriceField;
        
        private int VolumeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Time {
            get { return this.TimeField; }
            set { this.TimeField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Price {
            get { return this.PriceField; }
            set { this.PriceField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Volume {
            get { return this.VolumeField; }
            set { this.VolumeField = value; }
        }
    }
    
    /// <summary>A history bar.</summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HBar", Namespace="http://schemas.datacontract.org/2004/07/BridaRo")]
    public partial class HBar : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime TimeField;
        
        private double OpenField;
        
        private double HighField;
        
        private double LowField;
        
        private double CloseField;
        
        private int VolumeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Time {
            get { return this.TimeField; }
            set { this.TimeField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Open {
            get { return this.OpenField; }
            set { this.OpenField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double High {
            get { return this.HighField; }
            set { this.HighField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Low {
            get { return this.LowField; }
            set { this.LowField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Close {
            get { return this.CloseField; }
            set { this.CloseField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Volume {
            get { return this.VolumeField; }
            set { this.VolumeField = value; }
        }
    }
    
    /// <summary>One market-depth level: side (0 bid, 1 ask), level, price and size.</summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOMData", Namespace="http://schemas.datacontract.org/2004/07/BridaRo")]
    public partial class DOMData : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int SideField;
        
        private int LevelField;
        
        private double PriceField;
        
        private int SizeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Side {
            get { return this.SideField; }
            set { this.SideField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Level {
            get { return this.LevelField; }
            set { this.LevelField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Price {
            get { return this.PriceField; }
            set { this.PriceField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Size {
            get { return this.SizeField; }
            set { this.SizeField = value; }
        }
    }
}
