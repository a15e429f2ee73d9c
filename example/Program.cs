using System;
using System.Linq;
using System.Reflection;

/// <summary>
/// Does the native host's part: one command a job (a static method named after it in a part of this
/// class), which calls the project's classes on the input given and prints what they return.
/// </summary>
static partial class Program
{
    static int Main(string[] args)
    {
        var commands = typeof(Program).GetMethods(BindingFlags.NonPublic | BindingFlags.Static)
            .Where(m => m.Name.StartsWith("Cmd_")).ToDictionary(m => m.Name.Substring(4));
        if (args.Length == 0 || !commands.ContainsKey(args[0]))
        {
            Console.Error.WriteLine("usage: Example.exe COMMAND ARGS... (see README); commands: " + string.Join(" ", commands.Keys.OrderBy(k => k)));
            return 2;
        }
        try
        {
            commands[args[0]].Invoke(null, new object[] { args.Skip(1).ToArray() });
            return 0;
        }
        catch (TargetInvocationException e)
        {
            Console.Error.WriteLine(e.InnerException);
            return 1;
        }
    }

    static string Hex(byte[] bytes) => BitConverter.ToString(bytes);

    static byte[] FromHex(string hex) =>
        Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
}
