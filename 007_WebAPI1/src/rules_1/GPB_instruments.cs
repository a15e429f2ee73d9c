/*
 * Defines protobuf-net contracts for a rule request and its result. RuleRequest carries a required
 * string request_id and up to three optional sub-requests (set, delete, list), each null until
 * assigned. RuleResult pairs a request_id and uint result_code with optional details text and
 * matching set, delete and list results. Unknown fields read off the wire are kept in each
 * object's extension store.
 */
namespace rules_1 {
  /// <summary>
  /// The three sub-requests are independent nullable members. Nothing here requires exactly one,
  /// and each one left null is skipped on write, so a request with none set carries only its id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleRequest")]
  public class RuleRequest : global::ProtoBuf.IExtensible {
    private string _request_id;
    private global::rules_1.SetRuleRequest _set_rule_request = null;
    private global::rules_1.DeleteRuleRequest _delete_rule_request = null;
    private global::rules_1.RulesListRequest _rules_list_request = null;

    public RuleRequest() {}

    /// <summary>
    /// Required string at tag 1 that starts null, unlike the uint request_id used by the report
    /// messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"request_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string request_id {
      get { return _request_id; }
      set { _request_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"set_rule_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::rules_1.SetRuleRequest set_rule_request {
      get { return _set_rule_request; }
      set { _set_rule_request = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"delete_rule_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::rules_1.DeleteRuleRequest delete_rule_request {
      get { return _delete_rule_request; }
      set { _delete_rule_request = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rules_list_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::rules_1.RulesListRequest rules_list_request {
      get { return _rules_list_request; }
      set { _rules_list_request = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The set, delete and list results sit at tags 4 to 6, each null until assigned. They follow the
  /// required request_id and result_code and the optional details text.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleResult")]
  public class RuleResult : global::ProtoBuf.IExtensible {
    private string _request_id;
    private uint _result_code;
    private global::shared_1.Text _details = null;
    private global::rules_1.SetRuleResult _set_rule_result = null;
    private global::rules_1.DeleteRuleResult _delete_rule_result = null;
    private global::rules_1.RulesListResult _rules_list_result = null;

    public RuleResult() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"request_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string request_id {
      get { return _request_id; }
      set { _request_id = value; }
    }
    /// <summary>
    /// Raw uint interpreted through the nested ResultCode enum: 101 maps to FAILURE, and values
    /// other than 0 and 101 have no named member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint result_code {
      get { return _result_code; }
      set { _result_code = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"details", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::shared_1.Text details {
      get { return _details; }
      set { _details = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"set_rule_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::rules_1.SetRuleResult set_rule_result {
      get { return _set_rule_result; }
      set { _set_rule_result = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"delete_rule_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::rules_1.DeleteRuleResult delete_rule_result {
      get { return _delete_rule_result; }
      set { _delete_rule_result = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rules_list_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::rules_1.RulesListResult rules_list_result {
      get { return _rules_list_result; }
      set { _rules_list_result = value; }
    }
    /// <summary>
    /// The store is allocated only when the serializer asks for it with createIfMissing set, so a
    /// result without unknown fields keeps it null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Only two codes are named, 0 and 101, so a switch over this enum needs a default branch for
    /// any other number the uint carries.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode {
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE", Value=101)]
      FAILURE = 101
    }

  }

}
