/*
 * Describes one account-scoped order filter as a protobuf-net contract: an account id that is
 * always written, plus optional flags and ids that are left off the wire while they equal their
 * declared defaults. Serialization matches the public properties by tag number, so tags 1 to 6,
 * not the property names, must stay fixed for both sides to agree. Fields read under tags this
 * class does not declare are kept in the extension store so a later write includes them again.
 */
using ProtoBuf;
using System;
namespace WebAPI_1{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AccountOrderFilter")]
  public class AccountOrderFilter : global::ProtoBuf.IExtensible
  {
    public AccountOrderFilter() {}

    /// <summary>
    /// Written as a plain varint with no zigzag step, so a negative id such as -1 costs ten bytes
    /// on the wire.
    /// </summary>
    private int _account_id;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int account_id
    {
      get { return _account_id; }
      set { _account_id = value; }
    }

    /// <summary>
    /// Starts true and is declared with DefaultValue(true), so true is not written, and a reader
    /// that sees no tag 2 keeps true. Changing one of the two without the other would flip the
    /// value of every message that omits the field.
    /// </summary>
    private bool _mine = true;

    [global::System.ComponentModel.DefaultValue(true)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mine", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool mine
    {
      get { return _mine; }
      set { _mine = value; }
    }

    private bool _suspended = default(bool);

    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"suspended", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool suspended
    {
      get { return _suspended; }
      set { _suspended = value; }
    }

    /// <summary>
    /// FixedSize makes this a four-byte fixed32 whatever its value, so 3 takes four bytes rather
    /// than the one a varint would use.
    /// </summary>
    private uint _side = default(uint);

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"side", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint side
    {
      get { return _side; }
      set { _side = value; }
    }

    private uint _contract_id = default(uint);

    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"contract_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint contract_id
    {
      get { return _contract_id; }
      set { _contract_id = value; }
    }

    private bool _current_day_only = default(bool);

    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"current_day_only", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool current_day_only
    {
      get { return _current_day_only; }
      set { _current_day_only = value; }
    }

    /// <summary>
    /// Store for fields read under undeclared tags, created on demand by GetExtensionObject and
    /// written back out with the declared fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
