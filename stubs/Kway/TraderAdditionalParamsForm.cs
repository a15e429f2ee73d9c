// Stand-in for Kway's settings form (the vendor library is not served by any registry): a plain
// WinForms form that edits TraderAdditionalParams, with only the members that 018_MCTP uses.
using System;
using System.Windows.Forms;

namespace Kway
{
    public class TraderAdditionalParamsForm : Form
    {
        readonly TextBox account_ = new TextBox { Name = "Account", Left = 90, Top = 12, Width = 180 };

        public TraderAdditionalParamsForm()
        {
            Text = "Trader Additional Parameters";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(285, 80);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 114, Top = 45 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 195, Top = 45 };
            Controls.AddRange(new Control[] { new Label { Text = "Account", Left = 12, Top = 15, Width = 75 }, account_, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public LayoutType Layout { get; private set; }
        public bool IsOEM { get; private set; }

        /// <summary>The parameters as edited, set when the form is closed with OK.</summary>
        public TraderAdditionalParams TraderAdditionalParams { get; private set; }

        public void SetLayout(LayoutType layout, bool isOEM)
        {
            Layout = layout;
            IsOEM = isOEM;
        }

        /// <summary>
        /// Shows the form modally over parentHWND (none if 0) with the given parameters (empty if null);
        /// true with TraderAdditionalParams set on OK, false on Cancel. option: its one caller passes false,
        /// its meaning is not known.
        /// </summary>
        public bool Execute(ulong parentHWND, PluginControl plugin, TraderAdditionalParams tap, string commonRegKey, bool option)
        {
            account_.Text = tap == null ? "" : tap.Account;
            if (ShowDialog(parentHWND == 0 ? null : new Owner((IntPtr)(long)parentHWND)) != DialogResult.OK)
                return false;
            TraderAdditionalParams = new TraderAdditionalParams { Account = account_.Text };
            return true;
        }

        class Owner : IWin32Window
        {
            public Owner(IntPtr handle) { Handle = handle; }
            public IntPtr Handle { get; }
        }
    }
}
