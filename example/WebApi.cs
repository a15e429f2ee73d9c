/*
 * Checks protobuf-net encoding of four WebAPI messages. Each is built from the arguments, printed
 * as hex, read back, and the fields that survived are printed. After that, an OrderStatus is
 * decoded from hex given on the command line. The repeated fields are filled with Add, and the
 * printouts index them by position, so they depend on entry order surviving the encoding.
 */
using System;
using System.IO;
using System.Linq;
using ProtoBuf;
using WebAPI_1;

static partial class Program
{
    /// <summary>J1: j1 ACCOUNT CONTRACT PRICE_STEP RULE_REQUEST_ID ORDER_STATUS_HEX</summary>
    static void Cmd_j1(string[] a)
    {
        int account = int.Parse(a[0]);
        uint contract = uint.Parse(a[1]);
        // Account 42 gives the id "cancel-42".
        var cancel = new CancelAllOrders { cl_order_id = "cancel-" + account };
        cancel.account_order_filter.Add(new AccountOrderFilter { account_id = account, contract_id = contract, mine = true });
        cancel = RoundTrip(cancel);
        // Single throws unless exactly one filter came back.
        var f = cancel.account_order_filter.Single();
        Console.WriteLine($"  read: cl_order_id={cancel.cl_order_id} filter account={f.account_id} contract={f.contract_id} mine={f.mine}");

        // The message keeps its type as a uint, so the enum is cast going in and again when
        // printed.
        var oco = new CompoundOrder { type = (uint)CompoundOrder.Type.OCO, cl_compound_id = "oco-" + account };
        // The first entry carries a new empty order. The second refers by id to an order that
        // already exists.
        oco.compound_order_entry.Add(new CompoundOrderEntry { order = new Order() });
        oco.compound_order_entry.Add(new CompoundOrderEntry { use_order = new UseOrder { order_id = "O-2", account_id = account } });
        // Only the wrapped compound order is kept from the round-tripped NewCompoundOrder.
        var compound = RoundTrip(new NewCompoundOrder { compound_order = oco, partial_fills_handling = true }).compound_order;
        Console.WriteLine($"  read: type={(CompoundOrder.Type)compound.type} id={compound.cl_compound_id} entries={compound.compound_order_entry.Count} second uses {compound.compound_order_entry[1].use_order.order_id}");

        var strategy = new StrategyLimitOrderParameters { node_index = 1, price_shifting = new PriceShifting { price_step = int.Parse(a[2]), filled_qty_delta = 5 } };
        strategy.leg_description.Add(new LimitOrderLegDescription { node_index = 2, secondary_orders_limit = new SecondaryOrdersLimit { initial_offset = 0.5 } });
        strategy = RoundTrip(strategy);
        Console.WriteLine($"  read: price_step={strategy.price_shifting.price_step} legs={strategy.leg_description.Count} initial_offset={strategy.leg_description[0].secondary_orders_limit.initial_offset}");

        // The printout shows whether the empty rules-list request came back as a present
        // sub-message.
        var rule = RoundTrip(new rules_1.RuleRequest { request_id = a[3], rules_list_request = new rules_1.RulesListRequest() });
        Console.WriteLine($"  read: request_id={rule.request_id} rules_list_request={(rule.rules_list_request != null)}");

        // FromHex reads pairs of digits and drops an odd last one: "A0B1C" gives the two bytes A0
        // and B1. A digit that is not hex throws.
        var status = Serializer.Deserialize<OrderStatus>(new MemoryStream(FromHex(a[4])));
        Console.WriteLine($"OrderStatus: subscriptions={string.Join(",", status.subscription_id)} snapshot={status.is_snapshot} status={(shared_1.OrderStatus.Status)status.status} order_id={status.order_id}");
    }

    /// <summary>
    /// Returns a new instance read from the bytes, so callers must use the result to see what the
    /// encoding kept.
    /// </summary>
    static T RoundTrip<T>(T message)
    {
        var stream = new MemoryStream();
        Serializer.Serialize(stream, message);
        // BitConverter.ToString prints the bytes dash-separated, as in "0A-1F".
        Console.WriteLine($"{typeof(T).Name}: {Hex(stream.ToArray())}");
        // Without rewinding, reading would start at the end of the written bytes.
        stream.Position = 0;
        return Serializer.Deserialize<T>(stream);
    }
}
