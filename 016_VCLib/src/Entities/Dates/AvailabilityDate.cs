using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeKinds;
using TimeFields;

namespace Entities.Dates
{
    /// <summary>A day of an availability (Entities.Schedules.Availability): its date and its end.</summary>
    [Serializable]
    public class AvailabilityDate : NodeInterop.AccountState
    {
        public static BindingMode DateField { get; } = new BindingMode("Date");
        public static BindingMode EndDateField { get; } = new BindingMode("EndDate");

        public DateTimeField GetDate()
        {
            return (DateTimeField)GetFields()[DateField.Column];
        }

        protected AvailabilityDate(string dataName) : base(dataName)
        {
        }

        protected AvailabilityDate(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected AvailabilityDate(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
