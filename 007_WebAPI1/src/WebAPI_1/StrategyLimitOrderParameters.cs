/*
 * Defines protobuf-net message contracts for placing a multi-leg strategy order.
 * StrategyLimitOrderParameters is the root: it holds strategy-wide settings, an optional
 * PriceShifting and a repeated list of LimitOrderLegDescription entries. Each leg entry may carry
 * primary-order and secondary-order parameter messages. StrategyOrderLegParameters and
 * StrategyMarketOrderParameters are separate contracts that no other class here refers to. Every
 * class is a property bag with no logic: the serializer works from the ProtoMember field numbers
 * and data formats, and each class keeps an extension store so that undeclared fields survive a
 * read-then-write round trip. Enum-like settings are stored as uint fields whose meaning comes
 * from nested enums, and every enum member starts at 1, so zero stays "unset" and is not written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace WebAPI_1
{
     /// <summary>
     /// Per-leg settings keyed by node_index. Only node_index is required, so a message built with
     /// just the index serializes as a single varint field, and the three optional values stay zero
     /// when read back.
     /// </summary>
     [global::System.Serializable, ProtoContract(Name=@"StrategyOrderLegParameters")]
      public class StrategyOrderLegParameters : global::ProtoBuf.IExtensible
      {
          private uint _node_index;
          /// <summary>
          /// Required field 1 is written even when zero, unlike the optional members. As a varint,
          /// node_index 3 goes out as tag byte 0x08 (field 1, wire type 0) followed by 0x03. Only
          /// the number 1 appears on the wire; the Name text is the schema name. Renaming the C#
          /// property keeps wire compatibility, but changing the number does not.
          /// </summary>
          [ProtoMember(1, IsRequired = true, Name=@"node_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint node_index
          {
              get { return _node_index; }
              set { _node_index = value; }
          }
          private int _account_id;
          /// <summary>
          /// ZigZag is the sint32 encoding. It maps 0, -1, 1, -2 to 0, 1, 2, 3, so negative ids
          /// stay as short as positive ones. The bytes differ from a plain int32, so both sides
          /// must use the same format for field 2.
          /// </summary>
          [ProtoMember(2, IsRequired = false, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
          [global::System.ComponentModel.DefaultValue(default(int))]
          public int account_id
          {
              get { return _account_id; }
              set { _account_id = value; }
          }
          /// <summary>
          /// Raw uint with no enum declared for it here. Because DefaultValue is 0, the serializer
          /// skips the field when it is zero, and an absent field leaves it at zero on read.
          /// </summary>
          private uint _open_close_instruction;
          [global::System.ComponentModel.DefaultValue(default(uint))]
          [ProtoMember(3, IsRequired = false, Name=@"open_close_instruction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint open_close_instruction
          {
              get { return _open_close_instruction; }
              set { _open_close_instruction = value; }
          }
          private uint _speculation_type;
          /// <summary>
          /// Same optional-uint pattern as open_close_instruction: field 4, omitted whenever it is
          /// zero.
          /// </summary>
          [ProtoMember(4, IsRequired = false, Name=@"speculation_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(uint))]
          public uint speculation_type
          {
              get { return _speculation_type; }
              set { _speculation_type = value; }
          }
          /// <summary>
          /// Lazily created store for fields this contract does not declare. protobuf-net fills it
          /// during deserialization and writes its contents back on serialization, so fields a peer
          /// sends beyond this contract are kept rather than dropped.
          /// </summary>
          private global::ProtoBuf.IExtension extensionObject;
          /// <summary>
          /// Explicit IExtensible implementation called by protobuf-net. With createIfMissing false
          /// it returns the current store, which is null until an unknown field has been seen. With
          /// true it creates a store and keeps it through the ref field, so later calls get the
          /// same object.
          /// </summary>
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Market-order contract with the same required node_index and the replenish_on_primary_fill
    /// flag that StrategyLimitOrderParameters also carries as field 2.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"StrategyMarketOrderParameters")]
      public class StrategyMarketOrderParameters : global::ProtoBuf.IExtensible
      {
          private uint _node_index;
          [ProtoMember(1, IsRequired = true, Name=@"node_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint node_index
          {
              get { return _node_index; }
              set { _node_index = value; }
          }
          private bool _replenish_on_primary_fill;
          /// <summary>
          /// A bool goes out as a varint 0 or 1. Because the default is false, only true is
          /// written, as the bytes 0x10 0x01 (field 2, varint wire type).
          /// </summary>
          [ProtoMember(2, IsRequired = false, Name=@"replenish_on_primary_fill", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(default(bool))]
          public bool replenish_on_primary_fill
          {
              get { return _replenish_on_primary_fill; }
              set { _replenish_on_primary_fill = value; }
          }
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

   /// <summary>
   /// Tuning values for primary legs worked as limit orders. All seventeen fields are optional and
   /// default to zero or false, so an instance with nothing set serializes to an empty message.
   /// </summary>
   [global::System.Serializable, ProtoContract(Name=@"PrimaryOrdersLimit")]
      public class PrimaryOrdersLimit : global::ProtoBuf.IExtensible
      {
          private uint _min_qty_increment;
          [global::System.ComponentModel.DefaultValue(default(uint))]
          [ProtoMember(1, IsRequired = false, Name=@"min_qty_increment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint min_qty_increment
          {
              get { return _min_qty_increment; }
              set { _min_qty_increment = value; }
          }
          private uint _queue_holders_min_size;
          [ProtoMember(2, IsRequired = false, Name=@"queue_holders_min_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(uint))]
          public uint queue_holders_min_size
          {
              get { return _queue_holders_min_size; }
              set { _queue_holders_min_size = value; }
          }
          private uint _queue_holders_max_size;
          [ProtoMember(3, IsRequired = false, Name=@"queue_holders_max_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(uint))]
          public uint queue_holders_max_size
          {
              get { return _queue_holders_max_size; }
              set { _queue_holders_max_size = value; }
          }
          private uint _queue_holders_distance;
          [global::System.ComponentModel.DefaultValue(default(uint))]
          [ProtoMember(4, IsRequired = false, Name=@"queue_holders_distance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint queue_holders_distance
          {
              get { return _queue_holders_distance; }
              set { _queue_holders_distance = value; }
          }
          private uint _order_size_restore_threshold;
          [global::System.ComponentModel.DefaultValue(default(uint))]
          [ProtoMember(5, IsRequired = false, Name=@"order_size_restore_threshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint order_size_restore_threshold
          {
              get { return _order_size_restore_threshold; }
              set { _order_size_restore_threshold = value; }
          }
          private uint _visible_qty;
          [ProtoMember(6, IsRequired = false, Name=@"visible_qty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(uint))]
          public uint visible_qty
          {
              get { return _visible_qty; }
              set { _visible_qty = value; }
          }
          private uint _min_visible_qty;
          [ProtoMember(7, IsRequired = false, Name=@"min_visible_qty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(uint))]
          public uint min_visible_qty
          {
              get { return _min_visible_qty; }
              set { _min_visible_qty = value; }
          }
          private uint _working_orders_price_range;
          [ProtoMember(8, IsRequired = false, Name=@"working_orders_price_range", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(uint))]
          public uint working_orders_price_range
          {
              get { return _working_orders_price_range; }
              set { _working_orders_price_range = value; }
          }
          private uint _min_price_change;
          [global::System.ComponentModel.DefaultValue(default(uint))]
          [ProtoMember(9, IsRequired = false, Name=@"min_price_change", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint min_price_change
          {
              get { return _min_price_change; }
              set { _min_price_change = value; }
          }
          private uint _primary_orders_fifo_queue_size;
          [ProtoMember(10, IsRequired = false, Name=@"primary_orders_fifo_queue_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(uint))]
          public uint primary_orders_fifo_queue_size
          {
              get { return _primary_orders_fifo_queue_size; }
              set { _primary_orders_fifo_queue_size = value; }
          }
          private uint _force_update_period;
          [ProtoMember(11, IsRequired = false, Name=@"force_update_period", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(uint))]
          public uint force_update_period
          {
              get { return _force_update_period; }
              set { _force_update_period = value; }
          }
          private bool _ignore_observed_markets;
          /// <summary>
          /// Field 12 is written only when true; its tag byte is 0x60, which is 12 shifted left by
          /// 3 with wire type 0.
          /// </summary>
          [ProtoMember(12, IsRequired = false, Name=@"ignore_observed_markets", DataFormat = global::ProtoBuf.DataFormat.Default)]
          [global::System.ComponentModel.DefaultValue(default(bool))]
          public bool ignore_observed_markets
          {
              get { return _ignore_observed_markets; }
              set { _ignore_observed_markets = value; }
          }
          private uint _max_dimming;
          [global::System.ComponentModel.DefaultValue(default(uint))]
          [ProtoMember(13, IsRequired = false, Name=@"max_dimming", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint max_dimming
          {
              get { return _max_dimming; }
              set { _max_dimming = value; }
          }
          /// <summary>
          /// Holds a FarFromMarketMode value cast to uint; for example,
          /// (uint)FarFromMarketMode.DONT_MOVE gives 3. The property is typed as uint rather than
          /// as the enum, so any uint value can be assigned.
          /// </summary>
          private uint _far_from_market_mode;
          [global::System.ComponentModel.DefaultValue(default(uint))]
          [ProtoMember(14, IsRequired = false, Name=@"far_from_market_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint far_from_market_mode
          {
              get { return _far_from_market_mode; }
              set { _far_from_market_mode = value; }
          }
          private int _ticks_away_to_work;
          /// <summary>
          /// Signed but encoded as a plain int32 varint, not ZigZag. A negative value such as -1 is
          /// sign-extended to 64 bits and takes ten bytes on the wire, while a small positive value
          /// takes one.
          /// </summary>
          [ProtoMember(15, IsRequired = false, Name=@"ticks_away_to_work", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
          public int ticks_away_to_work
          {
              get { return _ticks_away_to_work; }
              set { _ticks_away_to_work = value; }
          }
          private uint _dom_usage;
          /// <summary>
          /// Holds a DOMUsageMode value as a uint. Fields 16 and 17 need a two-byte tag, because
          /// only field numbers 1 to 15 fit in a one-byte tag.
          /// </summary>
          [ProtoMember(16, IsRequired = false, Name=@"dom_usage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(uint))]
          public uint dom_usage
          {
              get { return _dom_usage; }
              set { _dom_usage = value; }
          }
          private uint _dom_multilevel_qty;
          [ProtoMember(17, IsRequired = false, Name=@"dom_multilevel_qty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(uint))]
          public uint dom_multilevel_qty
          {
              get { return _dom_multilevel_qty; }
              set { _dom_multilevel_qty = value; }
          }
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
            /// <summary>
            /// Values for dom_usage. Numbering starts at 1, so the uint default 0 matches no
            /// member, and casting an unset dom_usage back to DOMUsageMode gives an unnamed value
            /// 0.
            /// </summary>
            [ProtoContract(Name=@"DOMUsageMode")]
            public enum DOMUsageMode
            {
                
                    [ProtoEnum(Name=@"TOP_ONLY", Value=1)]
                    TOP_ONLY = 1,
            
                    [ProtoEnum(Name=@"MULTILEVELS", Value=2)]
                    MULTILEVELS = 2,
            
                    [ProtoEnum(Name=@"FULL_SIZE_WORST_PRICE", Value=3)]
                    FULL_SIZE_WORST_PRICE = 3,
            
                    [ProtoEnum(Name=@"FULL_SIZE_AVERAGE_PRICE", Value=4)]
                    FULL_SIZE_AVERAGE_PRICE = 4
            }
        
            /// <summary>
            /// Values for far_from_market_mode, numbered 1 to 3. Zero again means the field was
            /// never set.
            /// </summary>
            [ProtoContract(Name=@"FarFromMarketMode")]
            public enum FarFromMarketMode
            {
                
                    [ProtoEnum(Name=@"NO_ORDERS", Value=1)]
                    NO_ORDERS = 1,
            
                    [ProtoEnum(Name=@"MOVE_AWAY_ONLY", Value=2)]
                    MOVE_AWAY_ONLY = 2,
            
                    [ProtoEnum(Name=@"DONT_MOVE", Value=3)]
                    DONT_MOVE = 3
            }
        
    }

     /// <summary>
     /// Second primary-order message a LimitOrderLegDescription can hold (field 3, beside
     /// PrimaryOrdersLimit in field 2). It carries only the required leg_duration.
     /// </summary>
     [global::System.Serializable, ProtoContract(Name=@"PrimaryOrdersSniper")]
      public class PrimaryOrdersSniper : global::ProtoBuf.IExtensible
      {
          private uint _leg_duration;
          /// <summary>
          /// Required, so the value is written even at 0, and 0 is not a LegDuration member.
          /// Assigning (uint)LegDuration.FAK stores 2.
          /// </summary>
          [ProtoMember(1, IsRequired = true, Name=@"leg_duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint leg_duration
          {
              get { return _leg_duration; }
              set { _leg_duration = value; }
          }
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
            /// <summary>
            /// Values for leg_duration, numbered 1 to 3. Because the property is a uint, converting
            /// between it and this enum takes a cast in each direction.
            /// </summary>
            [ProtoContract(Name=@"LegDuration")]
            public enum LegDuration
            {
                
                    [ProtoEnum(Name=@"DAY", Value=1)]
                    DAY = 1,
            
                    [ProtoEnum(Name=@"FAK", Value=2)]
                    FAK = 2,

                    [ProtoEnum(Name=@"FOK", Value=3)]
                    FOK = 3
            }
    }

   /// <summary>
   /// Secondary-order setting with a single optional initial_offset. Left at 0.0, the field is
   /// omitted and the message is written with zero length.
   /// </summary>
   [global::System.Serializable, ProtoContract(Name=@"SecondaryOrdersLimit")]
      public class SecondaryOrdersLimit : global::ProtoBuf.IExtensible
      {
          private double _initial_offset;
          /// <summary>
          /// initial_offset is field 1 here, field 2 in SecondaryOrdersPayUp and field 3 in
          /// SecondaryOrdersTrailing. Field numbers are scoped to each message, so each contract
          /// keeps its own numbering.
          /// </summary>
          [global::System.ComponentModel.DefaultValue(default(double))]
          [ProtoMember(1, IsRequired = false, Name=@"initial_offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public double initial_offset
          {
              get { return _initial_offset; }
              set { _initial_offset = value; }
          }
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Declares no fields. Assigning an instance to
    /// LimitOrderLegDescription.secondary_orders_market still writes field 5 as a zero-length
    /// nested message, so a reader can tell it apart from null.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"SecondaryOrdersMarket")]
      public class SecondaryOrdersMarket : global::ProtoBuf.IExtensible
      {
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Pay-up settings: a required offset plus optional condition values. offset is written even at
    /// 0.0, while each optional member is skipped when it equals its default of zero.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"SecondaryOrdersPayUp")]
      public class SecondaryOrdersPayUp : global::ProtoBuf.IExtensible
      {
          private double _offset;
          [ProtoMember(1, IsRequired = true, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public double offset
          {
              get { return _offset; }
              set { _offset = value; }
          }
          private double _initial_offset;
          [global::System.ComponentModel.DefaultValue(default(double))]
          [ProtoMember(2, IsRequired = false, Name=@"initial_offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public double initial_offset
          {
              get { return _initial_offset; }
              set { _initial_offset = value; }
          }
          private uint _condition_timeout;
          [ProtoMember(3, IsRequired = false, Name=@"condition_timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(uint))]
          public uint condition_timeout
          {
              get { return _condition_timeout; }
              set { _condition_timeout = value; }
          }
          private uint _condition_absolute_volume;
          [global::System.ComponentModel.DefaultValue(default(uint))]
          [ProtoMember(4, IsRequired = false, Name=@"condition_absolute_volume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint condition_absolute_volume
          {
              get { return _condition_absolute_volume; }
              set { _condition_absolute_volume = value; }
          }
          private double _condition_opposite_volume_ratio;
          /// <summary>
          /// Doubles here default to 0.0 and are then omitted, so after a round trip a ratio of
          /// exactly zero cannot be told apart from one that was never set.
          /// </summary>
          [ProtoMember(5, IsRequired = false, Name=@"condition_opposite_volume_ratio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(double))]
          public double condition_opposite_volume_ratio
          {
              get { return _condition_opposite_volume_ratio; }
              set { _condition_opposite_volume_ratio = value; }
          }
          private double _condition_bba_volume_ratio;
          [ProtoMember(6, IsRequired = false, Name=@"condition_bba_volume_ratio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(double))]
          public double condition_bba_volume_ratio
          {
              get { return _condition_bba_volume_ratio; }
              set { _condition_bba_volume_ratio = value; }
          }
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) 
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
     /// <summary>
     /// Trailing settings. trailing_offset and trailing_peg are required and always written. The
     /// remaining members have the same names as the optional fields of SecondaryOrdersPayUp but
     /// use different field numbers and types. For example, field 3 is a double here and a uint
     /// there, so bytes from one contract do not decode as the other.
     /// </summary>
     [global::System.Serializable, ProtoContract(Name=@"SecondaryOrdersTrailing")]
      public class SecondaryOrdersTrailing : global::ProtoBuf.IExtensible
      {
          private double _trailing_offset;
          [ProtoMember(1, IsRequired = true, Name=@"trailing_offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public double trailing_offset
          {
              get { return _trailing_offset; }
              set { _trailing_offset = value; }
          }
          private uint _trailing_peg;
          /// <summary>
          /// A uint with no enum declared for it in these contracts. Because it is required, 0 is
          /// written rather than omitted.
          /// </summary>
          [ProtoMember(2, IsRequired = true, Name=@"trailing_peg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint trailing_peg
          {
              get { return _trailing_peg; }
              set { _trailing_peg = value; }
          }
          private double _initial_offset;
          [global::System.ComponentModel.DefaultValue(default(double))]
          [ProtoMember(3, IsRequired = false, Name=@"initial_offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public double initial_offset
          {
              get { return _initial_offset; }
              set { _initial_offset = value; }
          }
          private double _max_trail;
          [global::System.ComponentModel.DefaultValue(default(double))]
          [ProtoMember(4, IsRequired = false, Name=@"max_trail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public double max_trail
          {
              get { return _max_trail; }
              set { _max_trail = value; }
          }
          private uint _condition_absolute_volume;
          [global::System.ComponentModel.DefaultValue(default(uint))]
          [ProtoMember(5, IsRequired = false, Name=@"condition_absolute_volume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint condition_absolute_volume
          {
              get { return _condition_absolute_volume; }
              set { _condition_absolute_volume = value; }
          }
          private double _condition_opposite_volume_ratio;
          [global::System.ComponentModel.DefaultValue(default(double))]
          [ProtoMember(6, IsRequired = false, Name=@"condition_opposite_volume_ratio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public double condition_opposite_volume_ratio
          {
              get { return _condition_opposite_volume_ratio; }
              set { _condition_opposite_volume_ratio = value; }
          }
          private double _condition_bba_volume_ratio;
          [global::System.ComponentModel.DefaultValue(default(double))]
          [ProtoMember(7, IsRequired = false, Name=@"condition_bba_volume_ratio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public double condition_bba_volume_ratio
          {
              get { return _condition_bba_volume_ratio; }
              set { _condition_bba_volume_ratio = value; }
          }
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

     /// <summary>
     /// Describes one leg inside StrategyLimitOrderParameters.leg_description and is matched to a
     /// leg by node_index. Its primary and secondary members are independent optional nested
     /// messages. A null member is omitted, a non-null member is written, and this class itself
     /// puts no limit on how many are set.
     /// </summary>
     [global::System.Serializable, ProtoContract(Name=@"LimitOrderLegDescription")]
      public class LimitOrderLegDescription : global::ProtoBuf.IExtensible
      {
          private uint _node_index;
          [ProtoMember(1, IsRequired = true, Name=@"node_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint node_index
          {
              get { return _node_index; }
              set { _node_index = value; }
          }
          private PrimaryOrdersLimit _primary_order_limit;
          /// <summary>
          /// DefaultValue(null) makes the serializer skip this member while it is null. When the
          /// field is absent on read the property stays null, so code reading a leg must check for
          /// null before using it.
          /// </summary>
          [global::System.ComponentModel.DefaultValue(null)]
          [ProtoMember(2, IsRequired = false, Name=@"primary_order_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public PrimaryOrdersLimit primary_order_limit
          {
              get { return _primary_order_limit; }
              set { _primary_order_limit = value; }
          }
          private PrimaryOrdersSniper _primary_order_sniper;
          [global::System.ComponentModel.DefaultValue(null)]
          [ProtoMember(3, IsRequired = false, Name=@"primary_order_sniper", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public PrimaryOrdersSniper primary_order_sniper
          {
              get { return _primary_order_sniper; }
              set { _primary_order_sniper = value; }
          }
          private SecondaryOrdersLimit _secondary_orders_limit;
          [global::System.ComponentModel.DefaultValue(null)]
          [ProtoMember(4, IsRequired = false, Name=@"secondary_orders_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public SecondaryOrdersLimit secondary_orders_limit
          {
              get { return _secondary_orders_limit; }
              set { _secondary_orders_limit = value; }
          }
          private SecondaryOrdersMarket _secondary_orders_market;
          [global::System.ComponentModel.DefaultValue(null)]
          [ProtoMember(5, IsRequired = false, Name=@"secondary_orders_market", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public SecondaryOrdersMarket secondary_orders_market
          {
              get { return _secondary_orders_market; }
              set { _secondary_orders_market = value; }
          }
          private SecondaryOrdersPayUp _secondary_orders_payup;
          [global::System.ComponentModel.DefaultValue(null)]
          [ProtoMember(6, IsRequired = false, Name=@"secondary_orders_payup", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public SecondaryOrdersPayUp secondary_orders_payup
          {
              get { return _secondary_orders_payup; }
              set { _secondary_orders_payup = value; }
          }
          private SecondaryOrdersTrailing _secondary_orders_trailing;
          [global::System.ComponentModel.DefaultValue(null)]
          [ProtoMember(7, IsRequired = false, Name=@"secondary_orders_trailing", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public SecondaryOrdersTrailing secondary_orders_trailing
          {
              get { return _secondary_orders_trailing; }
              set { _secondary_orders_trailing = value; }
          }
          private double _proportional_execution_ratio;
          [global::System.ComponentModel.DefaultValue(default(double))]
          [ProtoMember(8, IsRequired = false, Name=@"proportional_execution_ratio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public double proportional_execution_ratio
          {
              get { return _proportional_execution_ratio; }
              set { _proportional_execution_ratio = value; }
          }
          private double _volume_multiplier;
          /// <summary>
          /// Like the other optional doubles, 0.0 is not written. A reader therefore sees an
          /// explicit zero multiplier the same as no multiplier.
          /// </summary>
          [ProtoMember(9, IsRequired = false, Name=@"volume_multiplier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(double))]
          public double volume_multiplier
          {
              get { return _volume_multiplier; }
              set { _volume_multiplier = value; }
          }
          private uint _work_threshold;
          [global::System.ComponentModel.DefaultValue(default(uint))]
          [ProtoMember(10, IsRequired = false, Name=@"work_threshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint work_threshold
          {
              get { return _work_threshold; }
              set { _work_threshold = value; }
          }
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
     /// <summary>
     /// Both members are required, so a PriceShifting instance always writes price_step and
     /// filled_qty_delta, even when they are zero. The message itself appears on the wire only when
     /// StrategyLimitOrderParameters.price_shifting is non-null.
     /// </summary>
     [global::System.Serializable, ProtoContract(Name=@"PriceShifting")]
      public class PriceShifting : global::ProtoBuf.IExtensible
      {
          private int _price_step;
          /// <summary>
          /// As with ticks_away_to_work, this signed value uses twos-complement varint encoding: -1
          /// takes ten bytes and 1 takes one.
          /// </summary>
          [ProtoMember(1, IsRequired = true, Name=@"price_step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int price_step
          {
              get { return _price_step; }
              set { _price_step = value; }
          }
          private uint _filled_qty_delta;
          /// <summary>
          /// A uint, so a negative delta cannot be held. Converting a negative int needs an
          /// explicit cast that wraps; for example, unchecked((uint)-1) is 4294967295.
          /// </summary>
          [ProtoMember(2, IsRequired = true, Name=@"filled_qty_delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint filled_qty_delta
          {
              get { return _filled_qty_delta; }
              set { _filled_qty_delta = value; }
          }
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Root message for a limit-order strategy, with strategy-wide settings in fields 1 to 6 and
    /// the per-leg list in field 7. To fill it in, set node_index, assign the uint modes by casting
    /// the nested enums, optionally attach a PriceShifting, and add one LimitOrderLegDescription
    /// per leg to leg_description, which has no setter.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"StrategyLimitOrderParameters")]
      public class StrategyLimitOrderParameters : global::ProtoBuf.IExtensible
      {
          private uint _node_index;
          [ProtoMember(1, IsRequired = true, Name=@"node_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint node_index
          {
              get { return _node_index; }
              set { _node_index = value; }
          }
          private bool _replenish_on_primary_fill;
          [global::System.ComponentModel.DefaultValue(default(bool))]
          [ProtoMember(2, IsRequired = false, Name=@"replenish_on_primary_fill", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public bool replenish_on_primary_fill
          {
              get { return _replenish_on_primary_fill; }
              set { _replenish_on_primary_fill = value; }
          }
          private uint _overfill_mode;
          /// <summary>
          /// Holds an OverfillMode cast to uint; for example, AVOID_OVERFILLS stores 3. Leaving it
          /// at 0 omits the field, and 0 is not any OverfillMode member.
          /// </summary>
          [global::System.ComponentModel.DefaultValue(default(uint))]
          [ProtoMember(3, IsRequired = false, Name=@"overfill_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint overfill_mode
          {
              get { return _overfill_mode; }
              set { _overfill_mode = value; }
          }
          private uint _align_to_strategy_lots;
          [global::System.ComponentModel.DefaultValue(default(uint))]
          [ProtoMember(4, IsRequired = false, Name=@"align_to_strategy_lots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint align_to_strategy_lots
          {
              get { return _align_to_strategy_lots; }
              set { _align_to_strategy_lots = value; }
          }
          private uint _pricing_method;
          /// <summary>
          /// (uint)PricingMethod.AVERAGE_ORDER_PRICE is 2, and 0 means unset.
          /// </summary>
          [global::System.ComponentModel.DefaultValue(default(uint))]
          [ProtoMember(5, IsRequired = false, Name=@"pricing_method", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public uint pricing_method
          {
              get { return _pricing_method; }
              set { _pricing_method = value; }
          }
          private PriceShifting _price_shifting;
          [global::System.ComponentModel.DefaultValue(null)]
          [ProtoMember(6, IsRequired = false, Name=@"price_shifting", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public PriceShifting price_shifting
          {
              get { return _price_shifting; }
              set { _price_shifting = value; }
          }
          /// <summary>
          /// Created together with the object and readonly, so the list reference never changes.
          /// Legs are added to this list instead of assigning a new one, and protobuf-net fills
          /// this same instance during deserialization.
          /// </summary>
          private readonly global::System.Collections.Generic.List<LimitOrderLegDescription> _leg_description = new global::System.Collections.Generic.List<LimitOrderLegDescription>();
          
          /// <summary>
          /// Repeated field 7 with no IsRequired or DefaultValue. An empty list writes nothing.
          /// Each element is written as its own length-delimited field 7 entry in list order, so
          /// leg order survives a round trip. Deserializing into an object that already holds legs
          /// appends the incoming legs after the existing ones.
          /// </summary>
          [ProtoMember(7, Name=@"leg_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public global::System.Collections.Generic.List<LimitOrderLegDescription> leg_description
          {
              get { return _leg_description; }
          }
         
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
            /// <summary>
            /// Values for overfill_mode, numbered 1 to 3.
            /// </summary>
            [ProtoContract(Name=@"OverfillMode")]
            public enum OverfillMode
            {
                
                    [ProtoEnum(Name=@"MANUAL", Value=1)]
                    MANUAL = 1,
            
                    [ProtoEnum(Name=@"AUTOMATIC_HEDGING", Value=2)]
                    AUTOMATIC_HEDGING = 2,
            
                    [ProtoEnum(Name=@"AVOID_OVERFILLS", Value=3)]
                    AVOID_OVERFILLS = 3
            }
        
            /// <summary>
            /// NONE is 1, not 0, so "no alignment" must be set explicitly; a zero
            /// align_to_strategy_lots means unset, not NONE.
            /// </summary>
            [ProtoContract(Name=@"AlignToStrategyLots")]
            public enum AlignToStrategyLots
            {
                
                    [ProtoEnum(Name=@"NONE", Value=1)]
                    NONE = 1,
            
                    [ProtoEnum(Name=@"SECONDARY_ONLY", Value=2)]
                    SECONDARY_ONLY = 2,
            
                    [ProtoEnum(Name=@"ALL", Value=3)]
                    ALL = 3
            }
        
            /// <summary>
            /// Values for pricing_method. It has two members, 1 and 2, and 0 again means unset.
            /// </summary>
            [ProtoContract(Name=@"PricingMethod")]
            public enum PricingMethod
            {
                
                    [ProtoEnum(Name=@"INDEPENDENT_LOT_PRICE", Value=1)]
                    INDEPENDENT_LOT_PRICE = 1,
            
                    [ProtoEnum(Name=@"AVERAGE_ORDER_PRICE", Value=2)]
                    AVERAGE_ORDER_PRICE = 2
            }
        
    }
}
