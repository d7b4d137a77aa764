using System;
using System.Runtime.Serialization;
using DataObjects;
using EntityFactories;
using NodeKinds;
using TimeFields;

namespace Entities.Schedules
{
    /// <summary>
    /// An availability (shown by Scheduling.Views.AvailabilityPanel): either linked to an entry or
    /// a range of days from a start to an end date, with its days (AvailabilityDate).
    /// </summary>
    [Serializable]
    public class Availability : NodeInterop.AccountState
    {
        public static BindingMode EntryField { get; } = new BindingMode("Entry");
        public static BindingMode StartDateField { get; } = new BindingMode("StartDate");
        public static BindingMode EndDateField { get; } = new BindingMode("EndDate");
        public static BindingMode DatesField { get; } = new BindingMode("Dates");

        /// <summary>The entry the availability is linked to, or null.</summary>
        public EntityRecord GetEntry()
        {
            return (EntityRecord)GetFields()[EntryField.Column].Value;
        }

        public void SetEntry(EntityRecord entry)
        {
            GetFields()[EntryField.Column].SetValue(entry);
        }

        public DateTimeField GetStartDate()
        {
            return (DateTimeField)GetFields()[StartDateField.Column];
        }

        public DateTimeField GetEndDate()
        {
            return (DateTimeField)GetFields()[EndDateField.Column];
        }

        /// <summary>The days of the availability.</summary>
        public Data.FieldCollection GetDates()
        {
            return new Data.FieldCollection((PlanValueSmoSet)GetFields()[DatesField.Column]);
        }

        /// <summary>True when the availability may still be changed: it is not a past one.</summary>
        public bool IsEditable()
        {
            return !IsPast();
        }

        protected Availability(string dataName) : base(dataName)
        {
        }

        protected Availability(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected Availability(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
