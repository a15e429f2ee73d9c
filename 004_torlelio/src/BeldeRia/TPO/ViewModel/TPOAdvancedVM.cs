using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BeldeRia.Settings;
using BeldeRia.TPO.Interfaces;
using torlelio.interop;

namespace BeldeRia.TPO.ViewModel
{
    /// <summary>
    /// The advanced TPO page: every value of the market-profile settings the host hands in, one
    /// row each, grouped by tool. The rows are live (each change goes into the settings at once),
    /// the page's owner reloads them when it becomes active, and the selected group is kept in
    /// UIState. Defaults are false, 0 (for the enums too) and an empty string; without
    /// settings (InitializeFake) the rows show them and write nowhere.
    /// </summary>
    public class TPOAdvancedVM : SettingsVM, INotifyPropertyChanged
    {
        private ITPOAdvancedSettings m_settings;
        private ICOMUpdate m_owner;
        private int m_uiState;
        private readonly SettingValue m_fontSize;

        public TPOAdvancedVM()
        {
            var s = (Func<ITPOAdvancedSettings>)(() => m_settings);
            const string mp = "Market profile";
            Add(mp, "Style", () => s().MarketProfile.style, v => s().MarketProfile.style = v);
            Add(mp, "FontName", () => s().MarketProfile.FontName, v => s().MarketProfile.FontName = v);
            m_fontSize = Add(mp, "FontSize", () => s().MarketProfile.FontSize, v => s().MarketProfile.FontSize = v);
            Add(mp, "BlockSize", () => s().MarketProfile.BlockSize, v => s().MarketProfile.BlockSize = v);
            Add(mp, "StartPoint", () => s().MarketProfile.StartPoint, v => s().MarketProfile.StartPoint = v);
            Add(mp, "ShowEmptyLevels", () => s().MarketProfile.ShowEmptyLevels, v => s().MarketProfile.ShowEmptyLevels = v);
            Add(mp, "LastPriceMarkerColor", () => s().MarketProfile.LastPriceMarkerColor, v => s().MarketProfile.LastPriceMarkerColor = v);
            Add(mp, "LastForcePI", () => s().MarketProfile.LastForcePI, v => s().MarketProfile.LastForcePI = v);
            Element(mp, "ForcePriceIncrement.", () => s().MarketProfile.ForcePriceIncrement);
            Add(mp, "ForcePriceIncrement.Value", () => s().MarketProfile.ForcePriceIncrement.Value, v => s().MarketProfile.ForcePriceIncrement.Value = v);
            Add(mp, "Blocks.UseCAS", () => s().MarketProfile.BlocksSettings.UseCAS, v => s().MarketProfile.BlocksSettings.UseCAS = v);
            Add(mp, "Blocks.CASId", () => s().MarketProfile.BlocksSettings.CASId, v => s().MarketProfile.BlocksSettings.CASId = v);
            Add(mp, "Blocks.Background", () => s().MarketProfile.BlocksSettings.Background, v => s().MarketProfile.BlocksSettings.Background = v);
            Colored(mp, "Blocks.Border.", () => s().MarketProfile.BlocksSettings.Border);
            Add(mp, "Bars.Width", () => s().MarketProfile.BarsSettings.Width, v => s().MarketProfile.BarsSettings.Width = v);
            Add(mp, "Bars.Background", () => s().MarketProfile.BarsSettings.Background, v => s().MarketProfile.BarsSettings.Background = v);
            Colored(mp, "Bars.Border.", () => s().MarketProfile.BarsSettings.Border);

            ValueArea("Value area", () => s().ValueArea);
            ValueArea("Value area 2", () => s().ValueArea2);
            Colored("Counts", "", () => s().Counts);

            Stick("IBR", "", () => s().IBR);
            var extensions = new Func<IIBRExtensionSettings>[] { () => s().IBR.IBRExtension1, () => s().IBR.IBRExtension2, () => s().IBR.IBRExtension3, () => s().IBR.IBRExtension4 };
            for (int i = 0; i < extensions.Length; i++)
            {
                var e = extensions[i];
                var prefix = "IBRExtension" + (i + 1) + ".";
                Element("IBR", prefix, e);
                Add("IBR", prefix + "size", () => e().size, v => e().size = v);
                Line("IBR", prefix + "UpExtension.", () => e().UpExtension);
                Line("IBR", prefix + "DownExtension.", () => e().DownExtension);
            }
            Stick("OR", "", () => s().OR);

            PriceTool("POC", () => s().POC);
            Line("POC", "Extension.", () => s().POC.Extension);
            PriceTool("Open", () => s().Open);
            Add("Open", "Overridden", () => s().Open.Overridden, v => s().Open.Overridden = v);
            PriceTool("Close", () => s().Close);
            Add("Close", "Overridden", () => s().Close.Overridden, v => s().Close.Overridden = v);
            PriceTool("Midpoint", () => s().Midpoint);
            Line("Midpoint", "Extension.", () => s().Midpoint.Extension);

            const string vp = "Volume profile";
            Colored(vp, "", () => s().VolumeProfile);
            Add(vp, "Width", () => s().VolumeProfile.Width, v => s().VolumeProfile.Width = v);
            Add(vp, "Orientation", () => s().VolumeProfile.Orientation, v => s().VolumeProfile.Orientation = v);
            Colored(vp, "Border.", () => s().VolumeProfile.Border);
            ColoredValue(vp, "ValueArea.", () => s().VolumeProfile.ValueArea);
            ColoredValue(vp, "ValueArea2.", () => s().VolumeProfile.ValueArea2);
            Colored(vp, "POC.", () => s().VolumeProfile.POC);
            Colored(vp, "TextInfo.", () => s().VolumeProfile.TextInfo);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The rows by group, in the order they were made.
        /// </summary>
        public List<KeyValuePair<string, SettingValue[]>> Groups =>
            Settings.GroupBy(r => r.Group).Select(g => new KeyValuePair<string, SettingValue[]>(g.Key, g.ToArray())).ToList();

        /// <summary>
        /// The group shown, kept in the settings' UIState.
        /// </summary>
        public int UIState
        {
            get { return m_uiState; }
            set
            {
                m_uiState = value;
                if (m_settings != null)
                    m_settings.UIState = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(UIState)));
            }
        }

        public void InitializeFake()
        {
            m_settings = null;
            foreach (var setting in Settings)
                setting.IsLive = false;
        }

        public void Initialize(ref ITPOAdvancedSettings settings, ICOMUpdate owner)
        {
            m_settings = settings;
            m_owner = owner;
            owner.UpdateDataAction = UpdateData;
            UpdateData();
            foreach (var setting in Settings)
                setting.IsLive = true;
        }

        /// <summary>
        /// Reads every row again from the settings, and the font sizes they allow.
        /// </summary>
        public void UpdateData()
        {
            if (m_settings == null)
                return;
            ReadSettings();
            var profile = m_settings.MarketProfile;
            m_fontSize.Choices = Enumerable.Range(profile.MinFontSize, Math.Max(0, profile.MaxFontSize - profile.MinFontSize + 1)).ToArray();
            m_uiState = m_settings.UIState;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(UIState)));
        }

        public override void Dispose()
        {
            if (m_owner != null)
                m_owner.UpdateDataAction = null;
            m_owner = null;
            m_settings = null;
        }

        private void Element(string group, string prefix, Func<IElement> e)
        {
            Add(group, prefix + "Active", () => e().Active, v => e().Active = v);
        }

        private void Colored(string group, string prefix, Func<IColoredElement> e)
        {
            Element(group, prefix, e);
            Add(group, prefix + "color", () => e().color, v => e().color = v);
        }

        private void ColoredValue(string group, string prefix, Func<IColoredValueElement> e)
        {
            Element(group, prefix, e);
            Add(group, prefix + "color", () => e().color, v => e().color = v);
            Add(group, prefix + "Value", () => e().Value, v => e().Value = v);
        }

        private void Line(string group, string prefix, Func<IColoredLineElement> e)
        {
            Element(group, prefix, e);
            Add(group, prefix + "Width", () => e().Width, v => e().Width = v);
            Add(group, prefix + "color", () => e().color, v => e().color = v);
        }

        private void Stick(string group, string prefix, Func<IStickElement> e)
        {
            Line(group, prefix, e);
            Add(group, prefix + "size", () => e().size, v => e().size = v);
            Line(group, prefix + "Extension.", () => e().Extension);
        }

        private void ValueArea(string group, Func<IValueAreaSettings> e)
        {
            Colored(group, "", e);
            Add(group, "size", () => e().size, v => e().size = v);
            Add(group, "CalculationMethod", () => e().CalculationMethod, v => e().CalculationMethod = v);
        }

        private void PriceTool(string group, Func<IPriceTool> e)
        {
            Colored(group, "", e);
            Add(group, "Highlighted", () => e().Highlighted, v => e().Highlighted = v);
            Colored(group, "Marker.", () => e().Marker);
            Add(group, "Marker.Type", () => e().Marker.Type, v => e().Marker.Type = v);
            Add(group, "Marker.Alignment", () => e().Marker.Alignment, v => e().Marker.Alignment = v);
        }
    }
}
