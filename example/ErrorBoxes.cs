/*
 * Shows each error-box helper's message box in turn while a timer watches them. Each box is
 * printed once when first seen and closed once it has been open longer than the given seconds. The
 * exception carries MESSAGE as its message and SOURCE as its Source. Disposing the timer at the
 * end of the using block stops the watching.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SampleWebApp;

static partial class Program
{
    /// <summary>J2: j2 MODULE FUNCTION SOURCE MESSAGE [CAPTION] [SECONDS]; each box is closed after SECONDS (default 3).</summary>
    static void Cmd_j2(string[] a)
    {
        // SECONDS is the sixth argument. Without it, boxes are closed after 3 seconds.
        int seconds = a.Length > 5 ? int.Parse(a[5]) : 3;
        var ex = new Exception(a[3]) { Source = a[2] };
        using (WatchBoxes(seconds))
        {
            ErrorHandler.HandleError(a[0], a[1], ex);
            ErrorHandler.RunMessageBoxInThread(a.Length > 4 ? a[4] : "", a[3], MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // The sleep outlasts the close time by 1.5 s, about seven 200 ms timer ticks, so the
            // threaded box is closed before the owned one opens.
            Thread.Sleep(seconds * 1000 + 1500);
            using (var owner = new Form { Text = "Owner", ShowInTaskbar = false })
            {
                // The owner is shown before ShowErrorMessage, so the box can be tied to a visible
                // window. The watcher prints the owner's caption.
                owner.Show();
                ErrorHandler.ShowErrorMessage(a[3], a.Length > 4 ? a[4] : "", owner);
            }
        }
    }

    /// <summary>Prints the caption and text of each message box that opens, and closes it after the given time.</summary>
    static IDisposable WatchBoxes(int seconds)
    {
        var seen = new System.Collections.Generic.Dictionary<Form, DateTime>();
        return new System.Threading.Timer(_ =>
        {
            // Boxes are picked by type name. ToList copies the open forms before any of them is
            // closed.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.Contains("MessageBox")).ToList())
            {
                if (!seen.ContainsKey(box))
                {
                    seen[box] = DateTime.Now;
                    // The box text is read from a private field by reflection. If the field is
                    // absent, the ?. yields null and an empty text is printed.
                    var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box);
                    Console.WriteLine($"box \"{box.Text}\" owner={box.Owner?.Text ?? "none"}:{Environment.NewLine}{text}");
                }
                else if (DateTime.Now - seen[box] > TimeSpan.FromSeconds(seconds))
                    box.BeginInvoke((Action)box.Close);
            }
        }, null, 200, 200);
    }
}
