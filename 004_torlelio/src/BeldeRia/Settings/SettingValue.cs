using System;
using System.Collections;
using System.ComponentModel;

namespace BeldeRia.Settings
{
    /// <summary>
    /// One value of a settings object as a row of a view model: Read takes it from the object,
    /// Write puts it back. A live row writes each change at once; the others are written when
    /// their page is saved.
    /// </summary>
    public class SettingValue : INotifyPropertyChanged
    {
        private readonly Func<object> m_read;
        private readonly Action<object> m_write;
        private object m_value;

        public SettingValue(string group, string name, object defaultValue, Func<object> read, Action<object> write)
        {
            Group = group;
            Name = name;
            Default = m_value = defaultValue;
            m_read = read;
            m_write = write;
            if (defaultValue is Enum)
                Choices = Enum.GetValues(defaultValue.GetType());
            else if (defaultValue is bool)
                Choices = new[] { false, true };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Group { get; }

        public string Name { get; }

        public object Default { get; }

        /// <summary>
        /// The values the view offers: an enum's members, or a list the settings object gives.
        /// </summary>
        public IEnumerable Choices { get; set; }

        public bool IsLive { get; set; }

        /// <summary>
        /// Text from the view is converted to the type of the default value.
        /// </summary>
        public object Value
        {
            get { return m_value; }
            set
            {
                var text = value as string;
                m_value = text != null && !(Default is string)
                    ? TypeDescriptor.GetConverter(Default.GetType()).ConvertFromInvariantString(text)
                    : value;
                if (IsLive)
                    Write();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            }
        }

        public bool IsDefault => Equals(m_value, Default);

        public void Read()
        {
            m_value = m_read() ?? Default;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
        }

        public void Write()
        {
            m_write(m_value);
        }
    }
}
