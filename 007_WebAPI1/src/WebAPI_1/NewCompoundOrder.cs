/*
 * Wraps one CompoundOrder, which is required and so always written, with a partial_fills_handling
 * flag that defaults to true.
 */
using ProtoBuf;
using System;
namespace WebAPI_1{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewCompoundOrder")]
  public class NewCompoundOrder : global::ProtoBuf.IExtensible
  {
    public NewCompoundOrder() {}

    private CompoundOrder _compound_order;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"compound_order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CompoundOrder compound_order
    {
      get { return _compound_order; }
      set { _compound_order = value; }
    }

    /// <summary>
    /// Initializer and DefaultValue are both true, so true is omitted on write and restored on
    /// read; only false is ever written, as tag 2.
    /// </summary>
    private bool _partial_fills_handling = true;

    [global::System.ComponentModel.DefaultValue(true)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"partial_fills_handling", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool partial_fills_handling
    {
      get { return _partial_fills_handling; }
      set { _partial_fills_handling = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
