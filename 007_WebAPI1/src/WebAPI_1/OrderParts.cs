/*
 * Declares six protobuf-net message classes with no declared fields; each instance keeps one
 * lazily created extension object that protobuf-net fills with every field it decodes and writes
 * back when encoding. The classes share no state and differ only in type and contract name.
 */
namespace WebAPI_1 {
  // Messages that this part's messages carry and whose schema the project lacks: no fields are
  // read, and as IExtensible messages their bytes pass through a round trip unchanged.
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Order")]
  public class Order : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Null until a call passes createIfMissing true; an Order built in code rather than decoded
    /// keeps it null and so encodes to zero bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// An explicit interface member, reachable only through an IExtensible reference; passing the
    /// field by ref lets the library create the object once and store it here, so later calls get
    /// that same instance back.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// The contract Name is only the message name protobuf-net reports, for example in a generated
  /// schema; the wire bytes carry field numbers, not names, so renaming it changes no encoded data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserAttribute")]
  public class UserAttribute : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransactionStatus")]
  public class TransactionStatus : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContractMetadata")]
  public class ContractMetadata : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompoundOrderStructure")]
  public class CompoundOrderStructure : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyntheticStrategyProperties")]
  public class SyntheticStrategyProperties : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Each instance has its own extension object, so two SyntheticStrategyProperties decoded from
    /// different bytes keep separate, independent field sets.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
