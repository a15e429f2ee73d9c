/*
 * Declares six protobuf-net messages, three ending in Request and three in Result, each pair
 * matching by stem (SetRule, DeleteRule, RulesList). None declares a field; protobuf-net keeps
 * whatever a decoder reads in a per-instance extension object and emits it again on encoding, so
 * any content is opaque to this code.
 */
namespace rules_1 {
  // Messages that this part's messages carry and whose schema the project lacks: no fields are
  // read, and as IExtensible messages their bytes pass through a round trip unchanged.
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetRuleRequest")]
  public class SetRuleRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Starts null and is set by protobuf-net only when it asks for the extension with
    /// createIfMissing true, as it does while decoding; a request built with new and sent directly
    /// therefore has no fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Hands the field by reference to Extensible.GetExtensionObject, which creates and stores the
    /// object on the first request that allows creation and returns the stored one after that; with
    /// createIfMissing false on a fresh instance it yields null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Same layout as SetRuleRequest; the two types are unrelated, so a DeleteRuleRequest cannot be
  /// passed where a SetRuleRequest is expected even though both encode alike.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteRuleRequest")]
  public class DeleteRuleRequest : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RulesListRequest")]
  public class RulesListRequest : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetRuleResult")]
  public class SetRuleResult : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteRuleResult")]
  public class DeleteRuleResult : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// A decoded RulesListResult keeps all of its entries in the extension object; there are no typed
  /// members to enumerate, so reading them means decoding those bytes with a schema-bearing type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RulesListResult")]
  public class RulesListResult : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Per-instance, not shared; clearing or replacing it affects only this message's encoded
    /// output.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
