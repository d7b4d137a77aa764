using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

namespace App.Model
{
    /// <summary>
    /// The record of an entry type (shown by App.Controls.EntryListPanel): its template group,
    /// the number of documents it takes and the documents attached to it.
    /// </summary>
    [Serializable]
    public class EntryDefinition : NodeInterop.AccountState
    {
        public static BindingMode TEMPLGROUP { get; } = new BindingMode("TEMPLGROUP");
        public static BindingMode DocCount { get; } = new BindingMode("DocCount");
        public static BindingMode Attachments { get; } = new BindingMode("Attachments");
        public static BindingMode CaptionKey { get; } = new BindingMode("Caption");

        /// <summary>The caption the entry is shown under.</summary>
        public string Caption()
        {
            object value = GetFields()[CaptionKey.Column].Value;
            return value == null || value is DBNull ? string.Empty : Convert.ToString(value);
        }

        protected EntryDefinition(string dataName) : base(dataName)
        {
        }

        protected EntryDefinition(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected EntryDefinition(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>The attachments (App.Model.Attachment records).</summary>
        public PlanValueSmoSet AttachmentItems
        {
            get { return (PlanValueSmoSet)GetFields()[Attachments.Column]; }
        }
    }
}
