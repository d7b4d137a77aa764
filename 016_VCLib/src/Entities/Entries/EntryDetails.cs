using System;
using DataAccess;
using DataObjects;
using NodeKinds;

namespace Entities.Entries
{
    /// <summary>
    /// The record of a schedule entry's details (shown by Scheduling.Dialogs.EntryDetailsPanel):
    /// the keys of its title, subject and note columns.
    /// </summary>
    [Serializable]
    public class EntryDetails : EntityFactories.EntityRecord
    {
        public static BindingMode TitleField { get; } = new BindingMode("Title");
        public static BindingMode SubjectField { get; } = new BindingMode("Subject");
        public static BindingMode NoteField { get; } = new BindingMode("Note");

        protected EntryDetails(string dataName) : base(dataName)
        {
        }

        protected EntryDetails(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected EntryDetails(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
