/*
 * Carries a change of user attributes for one order chain on one account: the chain order id and
 * account id are required, the attributes arrive as a repeated list, and is_checked is an optional
 * flag. Unknown tags met while reading go to the extension store.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
namespace WebAPI_1{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModifyUserAttributes")]
  public class ModifyUserAttributes : global::ProtoBuf.IExtensible
  {
    public ModifyUserAttributes() {}

    private string _chain_order_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chain_order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string chain_order_id
    {
      get { return _chain_order_id; }
      set { _chain_order_id = value; }
    }

    private int _account_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int account_id
    {
      get { return _account_id; }
      set { _account_id = value; }
    }

    /// <summary>
    /// Getter-only readonly list; reading appends each tag 3 UserAttribute, so deserializing into
    /// an instance that already has items adds to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UserAttribute> _user_attribute = new global::System.Collections.Generic.List<UserAttribute>();
    [global::ProtoBuf.ProtoMember(3, Name=@"user_attribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserAttribute> user_attribute
    {
      get { return _user_attribute; }
    }

    /// <summary>
    /// False is the DefaultValue and is not written, so a receiver cannot tell an explicit false
    /// from a missing field.
    /// </summary>
    private bool _is_checked = default(bool);

    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_checked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_checked
    {
      get { return _is_checked; }
      set { _is_checked = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
