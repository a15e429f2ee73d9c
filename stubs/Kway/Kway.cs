// Stand-in for the vendor library Kway (the broker's order-entry client, not served by any
// registry): the layouts, the trader's parameters and the plug-in's control, with only the members
// that 018_MCTP uses. Its settings form is in TraderAdditionalParamsForm.cs.
namespace Kway
{
    /// <summary>The settings form's layout: the two order-keyboard layouts, or a broker's own (OEM) one.</summary>
    public enum LayoutType
    {
        Keybord4,
        Keybord2,
        Concords,
    }

    /// <summary>The trader's parameters that the host holds for the plug-in and the settings form edits.</summary>
    public class TraderAdditionalParams
    {
        public string Account = "";
    }

    /// <summary>Made for the trading plug-in that the settings form works for; keeps nothing.</summary>
    public class PluginControl
    {
        public PluginControl(object plugin)
        {
        }
    }
}
