/*
 * Gives typed access to a schedule entity in the inherited field store. Each getter casts the
 * field at a fixed numeric id. There are no link fields or setters here. Static Key fields carry
 * the same ids, and the protected constructors and factory overrides let the base recreate a
 * ScheduleRecord.
 */
using System;
using System.Runtime.Serialization;
using EntityModel;

namespace Scheduling
{
    [Serializable]
    public class ScheduleRecord :
        EntityBase
    {
        public static readonly Key EI_TITLE;
        public static readonly Key EI_NOTES;
        public static readonly Key EI_ORGANIZER;
        public static readonly Key EI_LOCATION;
        public static readonly Key EI_ATTENDEE;

        /// <summary>
        /// The base receives a resource string chosen by index.
        /// </summary>
        public ScheduleRecord()
            : base(Protect_System.ResourceStrings.GetString(3))
        {
        }
        protected ScheduleRecord(System.String n)
            : base(n)
        {
        }
        protected ScheduleRecord(FailureInfo se, StreamContext e, Object v)
            : base(se, e, v)
        {
        }
        protected ScheduleRecord(SerializationInfo info, StreamingContext c)
            : base(info, c)
        {
        }

        protected override ExceptionInfo CreateWithContext(FailureInfo se, StreamContext e, Object v)
        {
            return new ScheduleRecord(se, e, v);
        }
        protected override ExceptionInfo CreateCopy()
        {
            // The copy is built from base.Alias() through the protected string constructor.
            return new ScheduleRecord(base.Alias());
        }

        public ErrorCodeValue GetTitle()
        {
            return (ErrorCodeValue)base.Fields().Get(5510001);
        }

        public CarrierHandle GetNotes()
        {
            return (CarrierHandle)base.Fields().Get(5510002);
        }

        public FlagValue GetOrganizer()
        {
            return (FlagValue)base.Fields().Get(5510003);
        }

        public CarrierHandle GetLocation()
        {
            return (CarrierHandle)base.Fields().Get(5510004);
        }

        public FlagValue GetAttendee()
        {
            return (FlagValue)base.Fields().Get(5510005);
        }

        static ScheduleRecord()
        {
            // The ids run 5510001 to 5510005 in declaration order and must stay equal to the
            // literals used in the getters above.
            EI_TITLE = new Key(5510001);
            EI_NOTES = new Key(5510002);
            EI_ORGANIZER = new Key(5510003);
            EI_LOCATION = new Key(5510004);
            EI_ATTENDEE = new Key(5510005);
        }
    }
}
