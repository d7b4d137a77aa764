using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeKinds;

namespace Records
{
    /// <summary>
    /// A file of entries (shown by Browser.RecordBrowserPanel): its search settings (page size,
    /// search text, option, category, filter, date), its form text, its entries and its lines.
    /// </summary>
    [Serializable]
    public class FileRecord : NodeInterop.AccountState
    {
        public static BindingMode PageSizeKey { get; } = new BindingMode("PageSize");
        public static BindingMode SearchKey { get; } = new BindingMode("Search");
        public static BindingMode OptionKey { get; } = new BindingMode("Option");
        public static BindingMode CategoryKey { get; } = new BindingMode("Category");
        public static BindingMode FormKey { get; } = new BindingMode("Form");
        public static BindingMode FilterKey { get; } = new BindingMode("Filter");
        public static BindingMode DateKey { get; } = new BindingMode("Date");
        public static BindingMode EntriesKey { get; } = new BindingMode("Entries");
        public static BindingMode LinesKey { get; } = new BindingMode("Lines");

        /// <summary>The file's entries.</summary>
        public Data.FieldCollection GetEntries()
        {
            return new Data.FieldCollection((PlanValueSmoSet)GetFields()[EntriesKey.Column]);
        }

        /// <summary>The file's lines (a child set of LineItems.LineItem).</summary>
        public PlanValueSmoSet GetLines()
        {
            return (PlanValueSmoSet)GetFields()[LinesKey.Column];
        }

        protected FileRecord(string dataName) : base(dataName)
        {
        }

        protected FileRecord(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected FileRecord(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
