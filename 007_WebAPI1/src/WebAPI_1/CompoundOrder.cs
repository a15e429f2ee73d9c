/*
 * Builds a tree of linked orders: a CompoundOrder holds a uint type, a client id and a list of
 * CompoundOrderEntry items, and each entry may carry a plain Order, a nested CompoundOrder or a
 * UseOrder that points to an order already placed. Because an entry can hold another
 * CompoundOrder, the structure nests to any depth and protobuf-net reads and writes it
 * recursively. The optional tick offsets are signed integers omitted while zero. The nested Type
 * enum names the values 1 and 2, while the type field itself is a plain uint, so a cast is needed
 * to store either.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
namespace WebAPI_1{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompoundOrder")]
  public class CompoundOrder : global::ProtoBuf.IExtensible
  {
    public CompoundOrder() {}

    /// <summary>
    /// A uint rather than the Type enum, so any number is accepted here; for example (uint)Type.OCO
    /// stores 2, written as four bytes because of FixedSize.
    /// </summary>
    private uint _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }

    private string _cl_compound_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cl_compound_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cl_compound_id
    {
      get { return _cl_compound_id; }
      set { _cl_compound_id = value; }
    }

    /// <summary>
    /// Readonly list filled by appending each tag 3 entry while reading; entries keep the order in
    /// which they were written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CompoundOrderEntry> _compound_order_entry = new global::System.Collections.Generic.List<CompoundOrderEntry>();
    [global::ProtoBuf.ProtoMember(3, Name=@"compound_order_entry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CompoundOrderEntry> compound_order_entry
    {
      get { return _compound_order_entry; }
    }

    /// <summary>
    /// Signed varint with no zigzag: an offset of -2 is written as ten bytes, while 0 is not
    /// written at all because it equals the DefaultValue.
    /// </summary>
    private int _profit_tick_offset = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"profit_tick_offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int profit_tick_offset
    {
      get { return _profit_tick_offset; }
      set { _profit_tick_offset = value; }
    }

    private int _loss_tick_offset = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"loss_tick_offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int loss_tick_offset
    {
      get { return _loss_tick_offset; }
      set { _loss_tick_offset = value; }
    }

    private int _stop_limit_tick_offset = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stop_limit_tick_offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stop_limit_tick_offset
    {
      get { return _stop_limit_tick_offset; }
      set { _stop_limit_tick_offset = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Declared as a protobuf enum contract, but no member in this file has this type; its values
    /// reach the wire only through the uint type field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"OPO", Value=1)]
      OPO = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OCO", Value=2)]
      OCO = 2
    }

  }
  
  /// <summary>
  /// Refers to an existing order by its order id and account id, both required and so always
  /// written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UseOrder")]
  public class UseOrder : global::ProtoBuf.IExtensible
  {
    public UseOrder() {}
    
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
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  /// <summary>
  /// Holds three references, each null by default and omitted from the wire while null; the code
  /// here does not check how many are set, so each one must be tested for null before use.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompoundOrderEntry")]
  public class CompoundOrderEntry : global::ProtoBuf.IExtensible
  {
    public CompoundOrderEntry() {}

    private Order _order;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Order order
    {
      get { return _order; }
      set { _order = value; }
    }
    /// <summary>
    /// Lets an entry contain a whole CompoundOrder, which in turn holds entries, giving the
    /// recursive tree.
    /// </summary>
    private CompoundOrder _compound_order;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"compound_order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CompoundOrder compound_order
    {
      get { return _compound_order; }
      set { _compound_order = value; }
    }
  
    private UseOrder _use_order;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"use_order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UseOrder use_order
    {
      get { return _use_order; }
      set { _use_order = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
