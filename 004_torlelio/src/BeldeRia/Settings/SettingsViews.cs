using System.Windows.Markup;

namespace BeldeRia.Settings
{
    /// <summary>
    /// The views' content as XAML read at run time.
    /// </summary>
    internal static class SettingsViews
    {
        /// <summary>
        /// The setting rows at <paramref name="path"/>: each name with an editable box offering
        /// the row's choices, and <paramref name="right"/> (XAML) at the box's right.
        /// </summary>
        internal static string Rows(string path, string right = "") =>
            "<ScrollViewer VerticalScrollBarVisibility='Auto'><ItemsControl ItemsSource='{Binding " + path + "}'>" +
            "<ItemsControl.ItemTemplate><DataTemplate><DockPanel Margin='2'>" +
            "<TextBlock Text='{Binding Name}' Width='220' VerticalAlignment='Center'/>" + right +
            "<ComboBox IsEditable='True' ItemsSource='{Binding Choices}' Text='{Binding Value, UpdateSourceTrigger=PropertyChanged}'/>" +
            "</DockPanel></DataTemplate></ItemsControl.ItemTemplate></ItemsControl></ScrollViewer>";

        internal static object Load(string xaml)
        {
            return XamlReader.Parse(xaml.Insert(xaml.IndexOfAny(new[] { ' ', '>' }),
                " xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'"));
        }
    }
}
