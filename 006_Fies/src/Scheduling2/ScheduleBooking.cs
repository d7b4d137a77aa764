/*
 * Counter set that records a booking as two values, Slot of type Sessions2.SessionFault and
 * Resource of type ResourceRef, kept in fields 5310001 and 5310002. Reads cast whatever the field
 * holds, and writes store the new value through SetValue. The public constructor gets its entity
 * name from an indexed resource string. Construct and CloneEmpty create new instances from failure
 * data or from the table name alone.
 */
namespace Scheduling2 {
    using System;
    using System.Text;
    using System.Runtime.Serialization;
    using Telemetry.Counters;

    [Serializable]
    public class ScheduleBooking : CounterSet {
        public static readonly Key SlotKey;
        public static readonly Key ResourceKey;

        public ScheduleBooking() : 
                base(Protect_System.ResourceStrings.GetString(52)) {
        }
        
        protected ScheduleBooking(string entityName) : 
                base(entityName) {
        }
        
        protected ScheduleBooking(FailureInfo failure, StreamContext context, object state) : 
                base(failure, context, state) {
        }
        
        protected ScheduleBooking(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext streamingContext) : 
                base(info, streamingContext) {
        }
        
        protected override ExceptionInfo Construct(FailureInfo failure, StreamContext context, object state) {
            return new ScheduleBooking(failure, context, state);
        }
        
        protected override ExceptionInfo CloneEmpty() {
            return new ScheduleBooking(base.GetTableName());
        }
        
        public Sessions2.SessionFault Slot {
            get {
                return ((Sessions2.SessionFault)(this.GetFields().GetField(5310001).GetValue()));
            }
            set {
                this.GetFields().GetField(5310001).SetValue(value);
            }
        }
        
        public ResourceRef Resource {
            get {
                // The cast applies to the result of GetValue, and a value of another type makes it
                // throw.
                return ((ResourceRef)(this.GetFields().GetField(5310002).GetValue()));
            }
            set {
                this.GetFields().GetField(5310002).SetValue(value);
            }
        }
        static ScheduleBooking() {
            SlotKey = new Key(5310001);
            ResourceKey = new Key(5310002);
        }
    }
}
