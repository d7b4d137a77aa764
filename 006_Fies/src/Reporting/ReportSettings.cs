/*
 * Counter set carrying two extra values, Period of type Sessions2.SessionFault and Layout of type
 * Summary, each stored in a field looked up by id. Both properties read by casting the field's
 * value and write by passing the new value to the field's SetValue. The public constructor names
 * the entity with an indexed resource string. Construct and CloneEmpty rebuild instances from
 * failure data or from the table name.
 */
namespace Reporting {
    using System;
    using System.Text;
    using System.Runtime.Serialization;
    using Telemetry.Counters;

    [Serializable]
    public class ReportSettings : CounterSet {
        public static readonly Key PeriodKey;
        public static readonly Key LayoutKey;

        public ReportSettings() : 
                base(Protect_System.ResourceStrings.GetString(53)) {
        }
        
        protected ReportSettings(string entityName) : 
                base(entityName) {
        }
        
        protected ReportSettings(FailureInfo failure, StreamContext context, object state) : 
                base(failure, context, state) {
        }
        
        protected ReportSettings(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext streamingContext) : 
                base(info, streamingContext) {
        }
        
        protected override ExceptionInfo Construct(FailureInfo failure, StreamContext context, object state) {
            return new ReportSettings(failure, context, state);
        }
        
        protected override ExceptionInfo CloneEmpty() {
            return new ReportSettings(base.GetTableName());
        }
        
        public Sessions2.SessionFault Period {
            get {
                // A stored value of any other type makes this cast throw.
                return ((Sessions2.SessionFault)(this.GetFields().GetField(5340001).GetValue()));
            }
            set {
                this.GetFields().GetField(5340001).SetValue(value);
            }
        }
        
        public Summary Layout {
            get {
                return ((Summary)(this.GetFields().GetField(5340002).GetValue()));
            }
            set {
                this.GetFields().GetField(5340002).SetValue(value);
            }
        }
        /// <summary>
        /// Sets PeriodKey and LayoutKey once, before the type is first used, to ids 5340001 and
        /// 5340002, which match the ids the properties read.
        /// </summary>
        static ReportSettings() {
            PeriodKey = new Key(5340001);
            LayoutKey = new Key(5340002);
        }
    }
}
