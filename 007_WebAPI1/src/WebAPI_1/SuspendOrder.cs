/*
 * Carries a request that names one order by order id and account with an original and a new client
 * order id, all required, plus two optional moments. Each moment exists as an Obsolete long and as
 * a Timestamp, and the tags interleave: when_utc_time is 5 and activation_utc_time is 6, while
 * their Timestamp forms are 7 and 8. Fields are matched on the wire by these numbers, so
 * declaration order does not matter, but renumbering any of them would break peers using the
 * current numbers.
 */
using ProtoBuf;
using System;
namespace WebAPI_1{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SuspendOrder")]
  public class SuspendOrder : global::ProtoBuf.IExtensible
  {
    public SuspendOrder() {}

    private string _order_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string order_id
    {
      get { return _order_id; }
      set { _order_id = value; }
    }

    private int _account_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int account_id
    {
      get { return _account_id; }
      set { _account_id = value; }
    }

    /// <summary>
    /// Both client order ids are strings, at tags 3 and 4; only the tag tells the receiver which
    /// value is which.
    /// </summary>
    private string _orig_cl_order_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"orig_cl_order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string orig_cl_order_id
    {
      get { return _orig_cl_order_id; }
      set { _orig_cl_order_id = value; }
    }

    private string _cl_order_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"cl_order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cl_order_id
    {
      get { return _cl_order_id; }
      set { _cl_order_id = value; }
    }

    /// <summary>
    /// 0 is the default and is omitted; a value such as -5 would be written as a ten-byte varint
    /// because TwosComplement does no zigzag step.
    /// </summary>
    private long _when_utc_time = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::System.Obsolete]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"when_utc_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long when_utc_time
    {
      get { return _when_utc_time; }
      set { _when_utc_time = value; }
    }

    /// <summary>
    /// Tag 7, not 6: tag 6 belongs to activation_utc_time below, so the numbers do not follow the
    /// field order.
    /// </summary>
    private google.protobuf.Timestamp _when_utc_timestamp = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"when_utc_timestamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public google.protobuf.Timestamp when_utc_timestamp
    {
      get { return _when_utc_timestamp; }
      set { _when_utc_timestamp = value; }
    }

    private long _activation_utc_time = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::System.Obsolete]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"activation_utc_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long activation_utc_time
    {
      get { return _activation_utc_time; }
      set { _activation_utc_time = value; }
    }

    /// <summary>
    /// Optional Timestamp at tag 8, null until set or read, and not written while null.
    /// </summary>
    private google.protobuf.Timestamp _activation_utc_timestamp = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"activation_utc_timestamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public google.protobuf.Timestamp activation_utc_timestamp
    {
      get { return _activation_utc_timestamp; }
      set { _activation_utc_timestamp = value; }
    }

    /// <summary>
    /// Created on demand by GetExtensionObject when createIfMissing is true; otherwise it may stay
    /// null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
