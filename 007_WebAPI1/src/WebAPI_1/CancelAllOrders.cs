/*
 * Describes a request to cancel orders, scoped by a list of AccountOrderFilter entries, with an
 * optional client order id and an optional moment. The fields are declared out of tag order, but
 * the wire uses the numbers, so when_utc_time stays tag 1 and cl_order_id tag 2. Every member is
 * optional or repeated and starts at its default, so a fresh instance writes no fields at all.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
namespace WebAPI_1{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CancelAllOrders")]
  public class CancelAllOrders : global::ProtoBuf.IExtensible
  {
    public CancelAllOrders() {}
    
    /// <summary>
    /// Starts as an empty string to match DefaultValue(""), so an unset id is not written and reads
    /// back as "" rather than null.
    /// </summary>
    private string _cl_order_id = "";
    /// <summary>
    /// Readonly and exposed through a getter only: reading appends each tag 3 entry to this list
    /// instead of replacing it, and callers add filters with Add. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AccountOrderFilter> _account_order_filter = new global::System.Collections.Generic.List<AccountOrderFilter>();
    private long _when_utc_time = default(long);
    private google.protobuf.Timestamp _when_utc_timestamp = null;
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cl_order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cl_order_id
    {
      get { return _cl_order_id; }
      set { _cl_order_id = value; }
    }
    [global::ProtoBuf.ProtoMember(3, Name=@"account_order_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AccountOrderFilter> account_order_filter
    {
      get { return _account_order_filter; }
    }
  
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::System.Obsolete]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"when_utc_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long when_utc_time
    {
      get { return _when_utc_time; }
      set { _when_utc_time = value; }
    }
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"when_utc_timestamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public google.protobuf.Timestamp when_utc_timestamp
    {
      get { return _when_utc_timestamp; }
      set { _when_utc_timestamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
