/*
 * Round-trips WebAPI_1 protocol buffer messages with protobuf-net. It checks that nested messages,
 * repeated fields, negative and fractional values and a rules message keep their values. It also
 * checks that fields of an embedded message with no schema survive reading and writing byte for
 * byte.
 */
using System.IO;
using System.Linq;
using ProtoBuf;
using WebAPI_1;
using Xunit;

public class WebApiTests
{
    static T RoundTrip<T>(T message)
    {
        var stream = new MemoryStream();
        Serializer.Serialize(stream, message);
        // Rewinds the stream; without it, Deserialize would start at the end and read an empty
        // message.
        stream.Position = 0;
        return Serializer.Deserialize<T>(stream);
    }

    [Fact]
    public void OrderRequestsSurviveARoundTrip()
    {
        var cancel = new CancelAllOrders { cl_order_id = "c1" };
        // Repeated fields are lists the message already holds, so entries are added rather than
        // assigned.
        cancel.account_order_filter.Add(new AccountOrderFilter { account_id = 7, contract_id = 99, side = 2 });
        var filter = RoundTrip(cancel).account_order_filter.Single();
        Assert.Equal((7, 99u, 2u), (filter.account_id, filter.contract_id, filter.side));

        var oco = new CompoundOrder { type = (uint)CompoundOrder.Type.OCO, cl_compound_id = "x" };
        oco.compound_order_entry.Add(new CompoundOrderEntry { order = new Order() });
        // The two entries carry different nested messages, and each must come back on its own
        // entry, in order.
        oco.compound_order_entry.Add(new CompoundOrderEntry { use_order = new UseOrder { order_id = "O2", account_id = 7 } });
        var read = RoundTrip(new NewCompoundOrder { compound_order = oco }).compound_order;
        Assert.Equal((uint)CompoundOrder.Type.OCO, read.type);
        Assert.NotNull(read.compound_order_entry[0].order);
        Assert.Equal("O2", read.compound_order_entry[1].use_order.order_id);

        var strategy = new StrategyLimitOrderParameters { price_shifting = new PriceShifting { price_step = -2 } };
        strategy.leg_description.Add(new LimitOrderLegDescription { secondary_orders_trailing = new SecondaryOrdersTrailing { trailing_offset = 1.25 } });
        strategy = RoundTrip(strategy);
        Assert.Equal(-2, strategy.price_shifting.price_step);
        Assert.Equal(1.25, strategy.leg_description[0].secondary_orders_trailing.trailing_offset);

        Assert.Equal("r1", RoundTrip(new rules_1.RuleRequest { request_id = "r1", set_rule_request = new rules_1.SetRuleRequest() }).request_id);
    }

    [Fact]
    public void UnknownFieldsOfAMessageWithoutSchemaAreKept()
    {
        // OrderStatus with order = { field 1: "abc", field 2: 5 }: Order has no schema here.
        byte[] order = { 0x0A, 0x03, 0x61, 0x62, 0x63, 0x10, 0x05 };
        byte[] bytes = new byte[] { 0x18, 0x02, 0x22, 0x01, 0x41, 0x72, 0x07 }.Concat(order).ToArray();
        // Read from raw bytes and then round-tripped again, so the unknown order fields must pass
        // through one more write and read.
        var status = RoundTrip(Serializer.Deserialize<OrderStatus>(new MemoryStream(bytes)));
        Assert.Equal("A", status.order_id);
        Assert.Equal((uint)shared_1.OrderStatus.Status.REJECTED, status.status);
        var again = new MemoryStream();
        Serializer.Serialize(again, status.order);
        // Writing the order alone reproduces exactly the bytes it was read from.
        Assert.Equal(order, again.ToArray());
    }
}
