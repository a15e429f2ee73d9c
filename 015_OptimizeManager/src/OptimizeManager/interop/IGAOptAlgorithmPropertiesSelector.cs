/*
 * A COM interface with dispatch numbers. It picks which genetic algorithm type is current and
 * returns that type's property object as IUnknown.
 */
namespace OptimizeManager.interop {
    using System.Runtime.InteropServices;
    
    
    [GuidAttribute("9ECABAC8-5161-4B99-8760-32741C984C7E")]
    [TypeIdentifierAttribute]
    [ComImportAttribute()]
    public interface IGAOptAlgorithmPropertiesSelector {
        
        EGAAlorithmType CurrentAlgorithm { [DispIdAttribute(1)] get; [DispIdAttribute(1)] [param: InAttribute()] set; }
        
        /// <summary>
        /// The result is a plain object wrapping IUnknown, so it must be cast to a typed properties
        /// interface before use.
        /// </summary>
        [DispIdAttribute(2)]
        [return: MarshalAsAttribute(UnmanagedType.IUnknown)]
        object GetAlgorithmProperties([InAttribute()] EGAAlorithmType _aType);
        
        /// <summary>
        /// Both this method and CalculateOptimalParams report success as bool and return a message
        /// through err_msg, marshalled as a BSTR.
        /// </summary>
        [DispIdAttribute(3)]
        bool FlushAndVerifyParams([MarshalAsAttribute(UnmanagedType.BStr)] out string err_msg);
        
        [DispIdAttribute(4)]
        bool CalculateOptimalParams([MarshalAsAttribute(UnmanagedType.BStr)] out string err_msg);
        
        bool IsCustomParams { [DispIdAttribute(5)] get; [DispIdAttribute(5)] [param: InAttribute()] set; }
    }
}
