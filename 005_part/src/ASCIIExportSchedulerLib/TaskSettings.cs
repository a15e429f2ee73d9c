using System.Collections.Generic;

namespace ASCIIExportSсhedulerLib
{
    /// <summary>
    /// A scheduled export task's settings as the scheduler hands them to the native export: the
    /// custom data fields to write for tick, minute and day data (null or empty: keep the format's).
    /// </summary>
    public class TaskSettings
    {
        public List<DataFields> FieldsTick { get; set; }
        public List<DataFields> FieldsMinute { get; set; }
        public List<DataFields> FieldsDay { get; set; }
    }

    /// <summary>
    /// A data column the export can write; the native side keeps its value (CustomDataFields).
    /// </summary>
    public enum DataFields
    {
    }
}
