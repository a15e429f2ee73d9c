/*
 * Declares protobuf-net message contracts in three namespaces. They cover a volume profile report
 * with its price and volume items, a historical orders request and report, a seconds-plus-nanos
 * Timestamp, and shared types for text, order and transaction status codes, sign-on, and
 * push-notification destinations. Each class is a property bag whose ProtoMember tag numbers and
 * DataFormat settings fix the bytes written and read, so changing either changes the wire layout.
 * Nested messages start null until assigned, and repeated fields are pre-created lists. Every
 * class keeps fields it does not recognize in its own extension object, so those fields survive a
 * read followed by a write.
 */
namespace WebAPI_1 {
  /// <summary>
  /// Report keyed by request_id. result_code is a raw uint whose known values are named in the
  /// nested ResultCode enum, so callers cast it: (ResultCode)104 gives NOT_FOUND, and an unlisted
  /// number simply has no named member.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VolumeProfileReport")]
  public class VolumeProfileReport : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The non-required fields start at the same values their DefaultValue attributes name. An
    /// untouched report therefore writes nothing for tags 4 to 6.
    /// </summary>
    private uint _request_id;
    private uint _result_code;
    private long _up_to_utc_time;
    private bool _truncated;
    private string _text_message = "";

    public VolumeProfileReport() {}

    /// <summary>
    /// IsRequired makes the serializer write this tag even when the value is 0. TwosComplement
    /// writes the uint as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"request_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint request_id {
      get { return _request_id; }
      set { _request_id = value; }
    }
    /// <summary>
    /// Stored as uint rather than as ResultCode, so any number the peer sends, listed in the enum
    /// or not, deserializes without loss.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint result_code {
      get { return _result_code; }
      set { _result_code = value; }
    }
    /// <summary>
    /// Getter-only list created once. The serializer fills this same instance when reading, so code
    /// adds items to it rather than assigning a new list. An empty list writes nothing for tag 3.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::WebAPI_1.VolumeProfileItem> _volume_profile_items = new global::System.Collections.Generic.List<global::WebAPI_1.VolumeProfileItem>();
    [global::ProtoBuf.ProtoMember(3, Name=@"volume_profile_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::WebAPI_1.VolumeProfileItem> volume_profile_items {
      get { return _volume_profile_items; }
    }

    /// <summary>
    /// Optional with DefaultValue 0, so a value of 0 is never written and a reader cannot tell 0
    /// from absent. As a TwosComplement varint, a negative value takes ten bytes, unlike the ZigZag
    /// fields elsewhere in this file.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"up_to_utc_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long up_to_utc_time {
      get { return _up_to_utc_time; }
      set { _up_to_utc_time = value; }
    }
    /// <summary>
    /// Starts as the empty string rather than null. An empty message equals the DefaultValue and is
    /// skipped on write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"text_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string text_message {
      get { return _text_message; }
      set { _text_message = value; }
    }
    /// <summary>
    /// Written only when true, because false is the DefaultValue.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"truncated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool truncated {
      get { return _truncated; }
      set { _truncated = value; }
    }
    /// <summary>
    /// Lazily created store for unknown fields. Extensible.GetExtensionObject allocates it only
    /// when createIfMissing is true, so a message without unknown fields keeps it null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference. The same
    /// pattern repeats in every class below.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// The values are not contiguous (0, 2, 4, then 101 to 106). Interpret result_code by matching
    /// named members, not by arithmetic or position on the number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode {
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DROPPED", Value=2)]
      DROPPED = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DISCONNECTED", Value=4)]
      DISCONNECTED = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE", Value=101)]
      FAILURE = 101,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACCESS_DENIED", Value=103)]
      ACCESS_DENIED = 103,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_FOUND", Value=104)]
      NOT_FOUND = 104,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OUTSIDE_ALLOWED_RANGE", Value=105)]
      OUTSIDE_ALLOWED_RANGE = 105,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REQUEST_LIMIT_VIOLATION", Value=106)]
      REQUEST_LIMIT_VIOLATION = 106
    }
  
  }
  
  /// <summary>
  /// One price level. price uses ZigZag so negative values stay short: -1 encodes as 1 and 1 as 2,
  /// each a single byte. volume is an unsigned count written as a plain varint. Both are required
  /// and always written, even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VolumeProfileItem")]
  public class VolumeProfileItem : global::ProtoBuf.IExtensible {
    private int _price;
    private ulong _volume;

    public VolumeProfileItem() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int price {
      get { return _price; }
      set { _price = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"volume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong volume {
      get { return _volume; }
      set { _volume = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  
  /// <summary>
  /// from_date is required and always written. to_date is optional, and since its DefaultValue is
  /// 0, a 0 is left off the wire, the same as never setting it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HistoricalOrdersRequest")]
  public class HistoricalOrdersRequest : global::ProtoBuf.IExtensible {
    private long _from_date;
    private long _to_date;
    private readonly global::System.Collections.Generic.List<int> _account_id = new global::System.Collections.Generic.List<int>();

    public HistoricalOrdersRequest() {}

    /// <summary>
    /// ZigZag long: a negative value such as -5 encodes as 9, one byte, where TwosComplement would
    /// need ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"from_date", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long from_date {
      get { return _from_date; }
      set { _from_date = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"to_date", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long to_date {
      get { return _to_date; }
      set { _to_date = value; }
    }
    /// <summary>
    /// Repeated ZigZag ints in a pre-created list. An empty list writes no tag 3 at all, and
    /// nothing here filters duplicates, so each entry is written as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<int> account_id {
      get { return _account_id; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries only a repeated order_status list. An empty report serializes to no bytes apart from
  /// any unknown fields it kept.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HistoricalOrdersReport")]
  public class HistoricalOrdersReport : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<global::WebAPI_1.OrderStatus> _order_status = new global::System.Collections.Generic.List<global::WebAPI_1.OrderStatus>();

    public HistoricalOrdersReport() {}

    [global::ProtoBuf.ProtoMember(1, Name=@"order_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::WebAPI_1.OrderStatus> order_status {
      get { return _order_status; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}


namespace google.protobuf {
  /// <summary>
  /// Two optional fields with 0 defaults, so a Timestamp with seconds 0 and nanos 0 writes no
  /// bytes. Nothing here bounds nanos or keeps its sign consistent with seconds; that is left to
  /// whatever code sets them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Timestamp")]
  public class Timestamp : global::ProtoBuf.IExtensible {
    private long _seconds;
    private int _nanos;

    public Timestamp() {}

    /// <summary>
    /// TwosComplement varint: a negative seconds value such as -1 takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long seconds {
      get { return _seconds; }
      set { _seconds = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nanos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nanos {
      get { return _nanos; }
      set { _nanos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}


namespace shared_1 {
  /// <summary>
  /// key and text are required and start null. format starts as the empty string and param as an
  /// empty list, whose entries are written in list order as repeated tag 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Text")]
  public class Text : global::ProtoBuf.IExtensible {
    private string _key;
    private string _text;
    private string _format = "";
    private readonly global::System.Collections.Generic.List<string> _param = new global::System.Collections.Generic.List<string>();

    public Text() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key {
      get { return _key; }
      set { _key = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string text {
      get { return _text; }
      set { _text = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"format", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string format {
      get { return _format; }
      set { _format = value; }
    }
    [global::ProtoBuf.ProtoMember(4, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> param {
      get { return _param; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares no data members, so an instance writes only any unknown fields it kept. The nested
  /// Status enum names values 1 to 11; default(Status) is 0, which matches no member.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OrderStatus")]
  public class OrderStatus : global::ProtoBuf.IExtensible {
    public OrderStatus() {}

    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
            
      [global::ProtoBuf.ProtoEnum(Name=@"IN_TRANSIT", Value=1)]
      IN_TRANSIT = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REJECTED", Value=2)]
      REJECTED = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WORKING", Value=3)]
      WORKING = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EXPIRED", Value=4)]
      EXPIRED = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"IN_CANCEL", Value=5)]
      IN_CANCEL = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"IN_MODIFY", Value=6)]
      IN_MODIFY = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CANCELLED", Value=7)]
      CANCELLED = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FILLED", Value=8)]
      FILLED = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUSPENDED", Value=9)]
      SUSPENDED = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DISCONNECTED", Value=10)]
      DISCONNECTED = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACTIVEAT", Value=11)]
      ACTIVEAT = 11
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same shape as OrderStatus but with its own Status enum running 1 to 22. Some names match with
  /// different numbers, e.g. IN_MODIFY is 6 in OrderStatus and 8 here, so a value of one enum
  /// cannot be cast to the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransactionStatus")]
  public class TransactionStatus : global::ProtoBuf.IExtensible {
    public TransactionStatus() {}

    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
            
      [global::ProtoBuf.ProtoEnum(Name=@"IN_TRANSIT", Value=1)]
      IN_TRANSIT = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REJECTED", Value=2)]
      REJECTED = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACK_PLACE", Value=3)]
      ACK_PLACE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EXPIRED", Value=4)]
      EXPIRED = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"IN_CANCEL", Value=5)]
      IN_CANCEL = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACK_CANCEL", Value=6)]
      ACK_CANCEL = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REJECT_CANCEL", Value=7)]
      REJECT_CANCEL = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"IN_MODIFY", Value=8)]
      IN_MODIFY = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACK_MODIFY", Value=9)]
      ACK_MODIFY = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REJECT_MODIFY", Value=10)]
      REJECT_MODIFY = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FILL", Value=11)]
      FILL = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUSPEND", Value=12)]
      SUSPEND = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FILL_CORRECT", Value=13)]
      FILL_CORRECT = 13,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FILL_CANCEL", Value=14)]
      FILL_CANCEL = 14,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FILL_BUST", Value=15)]
      FILL_BUST = 15,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACTIVEAT", Value=16)]
      ACTIVEAT = 16,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DISCONNECT", Value=17)]
      DISCONNECT = 17,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SYNTHETIC_ACTIVATED", Value=18)]
      SYNTHETIC_ACTIVATED = 18,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE", Value=19)]
      UPDATE = 19,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SYNTHETIC_FAILED", Value=20)]
      SYNTHETIC_FAILED = 20,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SYNTHETIC_OVERFILL", Value=21)]
      SYNTHETIC_OVERFILL = 21,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SYNTHETIC_HANG", Value=22)]
      SYNTHETIC_HANG = 22
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds one required string at tag 1, starting null. The class adds no checks on its contents.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SignOnRequest")]
  public class SignOnRequest : global::ProtoBuf.IExtensible {
    private string _access_key;

    public SignOnRequest() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"access_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string access_key {
      get { return _access_key; }
      set { _access_key = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// result_code is a raw uint matched against the nested ResultCode enum (0 SUCCESS, 101 FAILURE).
  /// details is a nested Text left null unless assigned, and a null details is not written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SignOnResult")]
  public class SignOnResult : global::ProtoBuf.IExtensible {
    private uint _result_code;
    private global::shared_1.Text _details = null;

    public SignOnResult() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint result_code {
      get { return _result_code; }
      set { _result_code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"details", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::shared_1.Text details {
      get { return _details; }
      set { _details = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode {
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE", Value=101)]
      FAILURE = 101
    }
  
  }
  
  /// <summary>
  /// All three members are optional: description defaults to empty and both push targets to null.
  /// Nothing here stops apple_push_notif and google_push_notif from both being set, in which case
  /// both are written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Destination")]
  public class Destination : global::ProtoBuf.IExtensible {
    private string _description = "";
    private global::shared_1.ApplePushNotif _apple_push_notif = null;
    private global::shared_1.GooglePushNotif _google_push_notif = null;

    public Destination() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string description {
      get { return _description; }
      set { _description = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"apple_push_notif", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::shared_1.ApplePushNotif apple_push_notif {
      get { return _apple_push_notif; }
      set { _apple_push_notif = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"google_push_notif", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::shared_1.GooglePushNotif google_push_notif {
      get { return _google_push_notif; }
      set { _google_push_notif = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  
  /// <summary>
  /// Both strings are required tags 1 and 2, and both start null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ApplePushNotif")]
  public class ApplePushNotif : global::ProtoBuf.IExtensible {
    private string _device_token;
    private string _app_id;

    public ApplePushNotif() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"device_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_token {
      get { return _device_token; }
      set { _device_token = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"app_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string app_id {
      get { return _app_id; }
      set { _app_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same layout as ApplePushNotif: two required strings, registration_token and sender_id, at tags
  /// 1 and 2, both starting null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GooglePushNotif")]
  public class GooglePushNotif : global::ProtoBuf.IExtensible {
    private string _registration_token;
    private string _sender_id;

    public GooglePushNotif() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"registration_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string registration_token {
      get { return _registration_token; }
      set { _registration_token = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sender_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sender_id {
      get { return _sender_id; }
      set { _sender_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
