using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SampleWebApp;
using Xunit;

public class ErrorBoxTests
{
    /// <summary>Runs show on a UI thread, closes every message box it opens, and returns (caption, owner, text) of each.</summary>
    /// <remarks>Mono's window mapping runs queued calls, so a Close can come before the modal loop and be lost: each tick closes every open box again.</remarks>
    static List<(string Caption, string Owner, string Text)> Boxes(Action show, int expected)
    {
        var seen = new List<(string, string, string)>();
        var known = new HashSet<Form>();
        int closed = 0;
        using (new System.Threading.Timer(_ =>
        {
            lock (known)
                try
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.Contains("MessageBox")).ToList())
                    {
                        if (known.Add(box))
                        {
                            var text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                            lock (seen) seen.Add((box.Text, box.Owner?.Text, text));
                            box.FormClosed += (s, e) => Interlocked.Increment(ref closed);
                        }
                        box.BeginInvoke((Action)box.Close);
                    }
                }
                catch (InvalidOperationException) { } // a box closed or the list changed meanwhile: the next tick tries again
        }, null, 100, 100))
        {
            var ui = new Thread(() => show()) { IsBackground = true };
            ui.Start();
            Assert.True(ui.Join(30000));
            for (int i = 0; i < 100 && Volatile.Read(ref closed) < expected; i++) Thread.Sleep(100);
        }
        lock (seen) return seen.ToList();
    }

    [Fact]
    public void EachBoxShowsItsCaptionAndText()
    {
        var ex = new Exception("lost") { Source = "Gateway" };
        var boxes = Boxes(() =>
        {
            ErrorHandler.HandleError("Orders", "Place", ex);
            ErrorHandler.RunMessageBoxInThread("Note", "on its own thread", MessageBoxButtons.OK, MessageBoxIcon.Information);
            using (var owner = new Form { Text = "Owner" })
            {
                owner.Show();
                ErrorHandler.ShowErrorMessage("owned", "", owner);
            }
        }, 3);
        Assert.Contains(("Error", null, $"Module : Orders{Environment.NewLine}Function : Place{Environment.NewLine}Error Source : Gateway{Environment.NewLine}Error Description : lost"), boxes);
        Assert.Contains(("Note", null, "on its own thread"), boxes);
        Assert.Contains(("Error", "Owner", "owned"), boxes);
    }

    [Fact]
    public void AGivenCaptionIsKept()
    {
        var boxes = Boxes(() => ErrorHandler.ShowErrorMessage("m", "Custom", null), 1);
        Assert.Equal(("Custom", (string)null, "m"), boxes.Single());
    }
}
