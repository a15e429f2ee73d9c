using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using BeldeRia.AutoTrading.ViewModel;
using BeldeRia.Settings;

namespace BeldeRia.AutoTrading.ViewElements
{
    /// <summary>
    /// Shows an AutoTradingActivateMessageVM in the activation question: the broker, the stop at
    /// session end when it applies, and a button for the broker's properties.
    /// </summary>
    public class AutoTradingActivateMessageControl : UserControl
    {
        public AutoTradingActivateMessageControl()
        {
            Content = SettingsViews.Load(
                "<StackPanel Margin='8'><StackPanel.Resources><BooleanToVisibilityConverter x:Key='visible'/></StackPanel.Resources>" +
                "<TextBlock TextWrapping='Wrap'>Auto trading will send orders to the broker <Run Text='{Binding BrokerName, Mode=OneWay}'/>. Turn it on?</TextBlock>" +
                "<TextBlock TextWrapping='Wrap' Margin='0,8,0,0' Visibility='{Binding IsBreakOnSessionOff, Converter={StaticResource visible}}'>It is turned off when the broker's session goes off.</TextBlock>" +
                "<Button Content='Broker properties...' HorizontalAlignment='Left' Margin='0,8,0,0' Padding='8,2' IsEnabled='{Binding HasBrokerProperties, Mode=OneWay}'/>" +
                "</StackPanel>");
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler((s, e) =>
            {
                var source = PresentationSource.FromVisual(this) as HwndSource;
                (DataContext as AutoTradingActivateMessageVM)?.ShowBrokerProperties(source != null ? source.Handle : IntPtr.Zero);
            }));
        }
    }
}
