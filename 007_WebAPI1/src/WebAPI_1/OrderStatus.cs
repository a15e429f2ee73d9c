/*
 * Reports the state of a single order as a protobuf-net contract: the subscriptions it answers, an
 * is_snapshot flag, a uint status, the order, chain and execution ids, fill figures, several
 * moments and the account. Several moments appear twice, as an Obsolete long at a low tag and as a
 * Timestamp at tag 24 or above; the Timestamp forms of the status and submission times are
 * required, while the long forms are not. Nested Order, CompoundOrderStructure and
 * SyntheticStrategyProperties references are optional, and the three repeated lists are filled by
 * appending while reading.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
namespace WebAPI_1{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OrderStatus")]
  public class OrderStatus : global::ProtoBuf.IExtensible
  {
    public OrderStatus() {}

    /// <summary>
    /// Repeated uint written as one fixed32 per item, and the list is not packed, so each id costs
    /// a tag byte plus four bytes; three ids take 15 bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _subscription_id = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"subscription_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<uint> subscription_id
    {
      get { return _subscription_id; }
    }

    private bool _is_snapshot = default(bool);
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_snapshot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_snapshot
    {
      get { return _is_snapshot; }
      set { _is_snapshot = value; }
    }

    /// <summary>
    /// Required, so it is written even when 0, and stored as a four-byte fixed32.
    /// </summary>
    private uint _status;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint status
    {
      get { return _status; }
      set { _status = value; }
    }

    private string _order_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string order_id
    {
      get { return _order_id; }
      set { _order_id = value; }
    }

    private string _chain_order_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"chain_order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string chain_order_id
    {
      get { return _chain_order_id; }
      set { _chain_order_id = value; }
    }

    /// <summary>
    /// Empty string by default to match DefaultValue(""), so an unset execution id is left off the
    /// wire and reads back as "", not null.
    /// </summary>
    private string _exec_order_id = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"exec_order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string exec_order_id
    {
      get { return _exec_order_id; }
      set { _exec_order_id = value; }
    }

    /// <summary>
    /// Marked Obsolete and not required; status_utc_timestamp at tag 24 is the required field of
    /// the pair, and nothing here sets one from the other.
    /// </summary>
    private long _status_utc_time = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::System.Obsolete]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"status_utc_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long status_utc_time
    {
      get { return _status_utc_time; }
      set { _status_utc_time = value; }
    }

    /// <summary>
    /// No initializer and no DefaultValue although IsRequired is true, so it starts null and holds
    /// a Timestamp only once it is set or read.
    /// </summary>
    private google.protobuf.Timestamp _status_utc_timestamp;
    [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"status_utc_timestamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public google.protobuf.Timestamp status_utc_timestamp
    {
      get { return _status_utc_timestamp; }
      set { _status_utc_timestamp = value; }
    }

    private long _submission_utc_time = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::System.Obsolete]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"submission_utc_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long submission_utc_time
    {
      get { return _submission_utc_time; }
      set { _submission_utc_time = value; }
    }

    private google.protobuf.Timestamp _submission_utc_timestamp;
    [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"submission_utc_timestamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public google.protobuf.Timestamp submission_utc_timestamp
    {
      get { return _submission_utc_timestamp; }
      set { _submission_utc_timestamp = value; }
    }

    private uint _fill_qty;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"fill_qty", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint fill_qty
    {
      get { return _fill_qty; }
      set { _fill_qty = value; }
    }

    private uint _fill_cnt;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"fill_cnt", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint fill_cnt
    {
      get { return _fill_cnt; }
      set { _fill_cnt = value; }
    }

    /// <summary>
    /// A long written as a plain varint at tag 11, while avg_fill_price_correct at tag 27 holds a
    /// double; both are required, and nothing here derives one from the other.
    /// </summary>
    private long _avg_fill_price;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"avg_fill_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long avg_fill_price
    {
      get { return _avg_fill_price; }
      set { _avg_fill_price = value; }
    }

    /// <summary>
    /// A double is always eight bytes on the wire, so FixedSize here matches the usual encoding for
    /// this type.
    /// </summary>
    private double _avg_fill_price_correct;
    [global::ProtoBuf.ProtoMember(27, IsRequired = true, Name=@"avg_fill_price_correct", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public double avg_fill_price_correct
    {
      get { return _avg_fill_price_correct; }
      set { _avg_fill_price_correct = value; }
    }

    private long _active_at_utc_time = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::System.Obsolete]
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"active_at_utc_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long active_at_utc_time
    {
      get { return _active_at_utc_time; }
      set { _active_at_utc_time = value; }
    }

    private google.protobuf.Timestamp _active_at_utc_timestamp = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"active_at_utc_timestamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public google.protobuf.Timestamp active_at_utc_timestamp
    {
      get { return _active_at_utc_timestamp; }
      set { _active_at_utc_timestamp = value; }
    }

    /// <summary>
    /// Required four-byte fixed32; like fill_qty it is a plain uint, and nothing here checks the
    /// two against each other.
    /// </summary>
    private uint _remaining_qty;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"remaining_qty", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint remaining_qty
    {
      get { return _remaining_qty; }
      set { _remaining_qty = value; }
    }

    private Order _order = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Order order
    {
      get { return _order; }
      set { _order = value; }
    }

    /// <summary>
    /// Readonly list filled by appending one TransactionStatus per tag 15 entry while reading;
    /// items keep the order in which they were written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TransactionStatus> _transaction_status = new global::System.Collections.Generic.List<TransactionStatus>();
    [global::ProtoBuf.ProtoMember(15, Name=@"transaction_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TransactionStatus> transaction_status
    {
      get { return _transaction_status; }
    }

    private string _entered_by_user;
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"entered_by_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string entered_by_user
    {
      get { return _entered_by_user; }
      set { _entered_by_user = value; }
    }

    /// <summary>
    /// Required with no DefaultValue, so it is written even when 0, unlike last_statement_date at
    /// tag 18, which is omitted while 0.
    /// </summary>
    private long _first_statement_date = default(long);
    [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"first_statement_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long first_statement_date
    {
      get { return _first_statement_date; }
      set { _first_statement_date = value; }
    }

    private long _last_statement_date = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"last_statement_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long last_statement_date
    {
      get { return _last_statement_date; }
      set { _last_statement_date = value; }
    }

    /// <summary>
    /// Appended to on read, one ContractMetadata per tag 19 entry; an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ContractMetadata> _contract_metadata = new global::System.Collections.Generic.List<ContractMetadata>();
    [global::ProtoBuf.ProtoMember(19, Name=@"contract_metadata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ContractMetadata> contract_metadata
    {
      get { return _contract_metadata; }
    }

    /// <summary>
    /// Written as a plain varint, so a negative account id takes ten bytes; required, so 0 is still
    /// written.
    /// </summary>
    private int _account_id;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int account_id
    {
      get { return _account_id; }
      set { _account_id = value; }
    }

    private CompoundOrderStructure _compound_order_structure = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"compound_order_structure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CompoundOrderStructure compound_order_structure
    {
      get { return _compound_order_structure; }
      set { _compound_order_structure = value; }
    }

    /// <summary>
    /// Fixed32 that is skipped while 0, its DefaultValue, so a reader that sees no tag 22 gets 0.
    /// </summary>
    private uint _hang_count = default(uint);
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"hang_count", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint hang_count
    {
      get { return _hang_count; }
      set { _hang_count = value; }
    }

    /// <summary>
    /// No initializer, so it is null by default, matching DefaultValue(null); a null value is not
    /// written.
    /// </summary>
    private SyntheticStrategyProperties _strategy_properties;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"strategy_properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SyntheticStrategyProperties strategy_properties
    {
      get { return _strategy_properties; }
      set { _strategy_properties = value; }
    }
    /// <summary>
    /// Keeps fields read under tags this class does not declare, so they are written back out with
    /// the rest.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
