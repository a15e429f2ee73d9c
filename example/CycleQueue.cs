/*
 * Exercises a named cyclic queue. It creates the queue from a name, block size and block count,
 * then adds each remaining argument as UTF-8 bytes. It then opens a second handle by the same name
 * and peeks entries until Peek returns null. The second handle is opened while the first is still
 * held by its using block.
 */
using System;
using System.IO;
using System.Text;
using Cube.TORMENEXLib;

static partial class Program
{
    /// <summary>
    /// J11: j11 NAME BLOCK_SIZE BLOCK_COUNT ENTRY...; creates the queue, adds each entry (every
    /// second one through a stream), opens the queue again by name and peeks the entries back.
    /// </summary>
    static void Cmd_j11(string[] a)
    {
        CCycleQueueSM queue;
        try
        {
            // Create's failure is handled in two forms: an ArgumentOutOfRangeException, whose
            // message is printed, and a null result checked below. Both print and return without
            // touching the queue.
            queue = CCycleQueueSM.Create(a[0], uint.Parse(a[1]), uint.Parse(a[2]), true);
        }
        catch (ArgumentOutOfRangeException e)
        {
            Console.WriteLine(e.Message);
            return;
        }
        if (queue == null)
        {
            Console.WriteLine($"create {a[0]}: failed");
            return;
        }
        using (queue)
        {
            for (int i = 3; i < a.Length; i++)
            {
                byte[] entry = Encoding.UTF8.GetBytes(a[i]);
                bool added;
                // Argument index parity picks the Add overload. With entries at a[3], a[4] and
                // a[5], index 4 goes in through a MemoryStream and indexes 3 and 5 as byte arrays.
                if (i % 2 == 0)
                {
                    var stream = new MemoryStream();
                    stream.Write(entry, 0, entry.Length);
                    added = queue.Add(stream, 0);
                }
                else
                {
                    added = queue.Add(entry, 0);
                }
                Console.WriteLine($"add \"{a[i]}\"{(i % 2 == 0 ? " (stream)" : "")}: {added}");
            }
            using (CCycleQueueSM opened = CCycleQueueSM.Open(a[0]))
            {
                Console.WriteLine($"opened {a[0]}: block size {opened.BlockSize}, block count {opened.BlockCount}");
                byte[] peeked;
                // The loop has no count limit, so it ends only when Peek on the reopened handle
                // returns null.
                while ((peeked = opened.Peek(0)) != null)
                {
                    Console.WriteLine($"peek \"{Encoding.UTF8.GetString(peeked)}\" ({peeked.Length} bytes)");
                }
            }
        }
    }
}
