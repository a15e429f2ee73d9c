/*
 * Exercises a named circular queue of byte entries stored in fixed-size blocks. One instance
 * creates it with a block size and count, and another can open it by name. Add puts whole entries
 * in and Peek takes them out in order, each optionally waiting for space or data. Each test uses a
 * fresh GUID-based name, so queues from different tests never share a name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Cube.TORMENEXLib;
using Xunit;

public class CycleQueueTests
{
    static string NewName() => "tests-" + Guid.NewGuid().ToString("N");

    [Fact]
    public void QueueOpenedByNamePeeksWhatWasAddedInOrder()
    {
        string name = NewName();
        // Uses 128-byte blocks, 256 of them. With true as the last argument, Add on a full queue
        // waits out its timeout; with false it gives up at once.
        using (var queue = CCycleQueueSM.Create(name, 128, 256, true))
        {
            // An empty entry and a 300-byte entry, which is longer than two blocks, show that
            // entries are not tied to the block size.
            var entries = new[] { new byte[] { 1, 2, 3 }, new byte[0], Enumerable.Range(0, 300).Select(i => (byte)i).ToArray() };
            foreach (var entry in entries)
                Assert.True(queue.Add(entry));
            // Opening by name sees the creator's block size, block count and contents.
            using (var opened = CCycleQueueSM.Open(name))
            {
                Assert.Equal(128u, opened.BlockSize);
                Assert.Equal(256u, opened.BlockCount);
                // Each Peek removes the entry it returns. After the three entries the queue is
                // empty, and a zero timeout gives null.
                foreach (var entry in entries)
                    Assert.Equal(entry, opened.Peek());
                Assert.Null(opened.Peek(0));
            }
        }
    }

    [Fact]
    public void EntriesWrapAroundTheEndOfTheQueue()
    {
        using (var queue = CCycleQueueSM.Create(NewName(), 128, 128, false))
        {
            // Each round adds 50 entries of 200 bytes, each larger than one 128-byte block, so a
            // round fills at least 100 of the 128 blocks. The second and third rounds must
            // therefore wrap past the end. The byte value round*50+i, at most 149, tells entries
            // apart.
            for (int round = 0; round < 3; round++)
            {
                var entries = Enumerable.Range(0, 50).Select(i => Enumerable.Repeat((byte)(round * 50 + i), 200).ToArray()).ToList();
                foreach (var entry in entries)
                    Assert.True(queue.Add(entry, 0));
                foreach (var entry in entries)
                    Assert.Equal(entry, queue.Peek(0));
            }
        }
    }

    [Theory]
    [InlineData(127u, 128u, "BlockSize")]
    [InlineData(1048577u, 128u, "BlockSize")]
    [InlineData(128u, 127u, "BlockCount")]
    [InlineData(128u, 1048577u, "BlockCount")]
    public void BlockSizeAndCountOutOfRangeAreRefused(uint size, uint count, string param)
    {
        // 128 is accepted elsewhere, but 127 and 1048577 are refused for either argument, and
        // ParamName names which one.
        var e = Assert.Throws<ArgumentOutOfRangeException>(() => CCycleQueueSM.Create(NewName(), size, count, true));
        Assert.Equal(param, e.ParamName);
    }

    [Fact]
    public void CreateOfAnExistingNameAndOpenOfAMissingOneGiveNull()
    {
        string name = NewName();
        Assert.Null(CCycleQueueSM.Open(name));
        // A second Create under a live name returns null. Once the creator is disposed, the name
        // can no longer be opened.
        using (CCycleQueueSM.Create(name, 128, 128, true))
            Assert.Null(CCycleQueueSM.Create(name, 256, 256, true));
        Assert.Null(CCycleQueueSM.Open(name));
    }

    [Fact]
    public async Task PeekOnAnEmptyQueueAndAddOnAFullOneTimeOut()
    {
        // One entry of 128 * 128 bytes fills the whole capacity, and one byte more is refused
        // outright.
        var full = new byte[128 * 128];
        using (var queue = CCycleQueueSM.Create(NewName(), 128, 128, true))
        {
            var watch = Stopwatch.StartNew();
            Assert.Null(queue.Peek(100));
            // Checks that Peek really waited close to its 100 ms before giving up.
            Assert.InRange(watch.ElapsedMilliseconds, 90, 5000);

            Assert.False(queue.Add(new byte[full.Length + 1]));
            Assert.True(queue.Add(full, 0));
            watch.Restart();
            Assert.False(queue.Add(new byte[1], 100));
            Assert.InRange(watch.ElapsedMilliseconds, 90, 5000);

            // The task's Add waits for space that only appears when the next Peek takes the full
            // entry out. It then succeeds, and its byte comes out afterwards.
            var later = Task.Run(() => queue.Add(new byte[] { 7 }, 5000));
            Assert.Equal(full, queue.Peek(5000));
            Assert.True(await later);
            Assert.Equal(new byte[] { 7 }, queue.Peek(0));
        }
        using (var queue = CCycleQueueSM.Create(NewName(), 128, 128, false))
        {
            Assert.True(queue.Add(full, 0));
            var watch = Stopwatch.StartNew();
            // With false as the last Create argument, the full queue refuses at once although 5000
            // ms were offered.
            Assert.False(queue.Add(new byte[1], 5000));
            Assert.InRange(watch.ElapsedMilliseconds, 0, 1000);
        }
    }

    [Fact]
    public void StreamsAreAddedWholeAndPeekedIntoAClearedStream()
    {
        using (var queue = CCycleQueueSM.Create(NewName(), 128, 128, true))
        {
            var written = new MemoryStream();
            written.Write(new byte[] { 1, 2, 3 }, 0, 3);
            // The stream's position is at its end after Write, yet all three bytes are queued.
            Assert.True(queue.Add(written));
            var target = new MemoryStream();
            target.Write(new byte[] { 9, 9, 9, 9, 9 }, 0, 5);
            // Peek replaces the target's old five bytes with the entry. A failed Peek leaves the
            // target as it was.
            Assert.True(queue.Peek(ref target));
            Assert.Equal(new byte[] { 1, 2, 3 }, target.ToArray());
            Assert.False(queue.Peek(ref target, 50));
            Assert.Equal(new byte[] { 1, 2, 3 }, target.ToArray());

            var trickle = new TwoBytesAtATime();
            trickle.Write(new byte[] { 4, 5, 6, 7, 8 }, 0, 5);
            // TwoBytesAtATime returns at most two bytes per Read, so Add has to keep reading until
            // all five bytes are in.
            Assert.True(queue.Add(trickle));
            Assert.Equal(new byte[] { 4, 5, 6, 7, 8 }, queue.Peek(0));
        }
    }

    class TwoBytesAtATime : MemoryStream
    {
        public override int Read(byte[] buffer, int offset, int count) => base.Read(buffer, offset, Math.Min(count, 2));
    }
}
