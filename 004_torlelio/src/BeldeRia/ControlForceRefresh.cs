using System.Windows.Controls;

namespace BeldeRia
{
    public static class ControlForceRefresh
    {
        /// <summary>
        /// Redoes the layout of a hosted view at once and has it rendered again.
        /// </summary>
        public static void Refresh(Control control)
        {
            control.InvalidateVisual();
            control.UpdateLayout();
        }
    }
}
