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
    static List<(string Caption, string Owner, string Text)> Boxes(Action show, int expected)
    {
        var seen = new List<(string, string, string)>();
        var known = new HashSet<Form>();
        using (new System.Threading.Timer(_ =>
        {
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.Contains("MessageBox")).ToList())
                if (known.Add(box))
                {
                    var text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    lock (seen) seen.Add((box.Text, box.Owner?.Text, text));
                    box.BeginInvoke((Action)box.Close);
                }
        }, null, 100, 100))
        {
            var ui = new Thread(() => show());
            ui.Start();
            ui.Join();
            for (int i = 0; i < 100 && seen.Count < expected; i++) Thread.Sleep(100);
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
