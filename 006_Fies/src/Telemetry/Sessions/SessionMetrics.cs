/*
 * Holds a descriptor, a session summary, a timing record and a sample collection as entity fields
 * fetched by numeric id. It has the same accessor shape as GaugeSet but uses its own ids. Session
 * and timing are unwrapped from their fields and have setters, while the descriptor and samples
 * are returned as the field objects. Reset clears the base state and then installs a new summary
 * from SummaryDefaults.Create, so after a reset the session field holds that new summary.
 * ReportSummary keeps one of these as its metrics value.
 */
using EntityModel;
using Inventory;

namespace Telemetry.Sessions
{
    /// <summary>
    /// SessionMetrics Persistent Class.
    /// </summary>
    [System.Serializable]
    public partial class SessionMetrics : EntityBase
    {
        #region Default ( Empty ) Class Constructor

        /// <summary>
        /// default constructor
        /// </summary>
        public SessionMetrics() : base(Protect_System.ResourceStrings.Get(45))
        {
        }

        #endregion

        #region Required Methods

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected SessionMetrics(string entityName) :
                base(entityName)
        {
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected SessionMetrics(FailureInfo failure, StreamContext context, object state) :
                base(failure, context, state)
        {
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected SessionMetrics(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
                base(info, context)
        {
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected override ExceptionInfo CreateCopy(FailureInfo failure, StreamContext context, object state)
        {
            return new SessionMetrics(failure, context, state);
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected override ExceptionInfo CloneCore()
        {
            // Only the entity name is passed on; the session, timing and samples of this instance
            // are not copied here.
            return new SessionMetrics(base.GetEntityName());
        }

        #endregion

        #region Fields

        public ErrorCodeValue Descriptor()
        {
            return (ErrorCodeValue)base.Fields().Get(5390001);
        }

        public Summary Session()
        {
            // Session is stored at id 5390004, timing at 5390006 and samples at 5390005, so the
            // ids do not follow the order in which the accessors are declared.
            return (Summary)base.Fields().Get(5390004).GetValue();
        }

        public void SetSession(Summary session)
        {
            // Writes to the same field that Session reads, and Reset uses this setter to install
            // its fresh summary.
            base.Fields().Get(5390004).SetValue(session);
        }

        public StockRecord Timing()
        {
            return (StockRecord)base.Fields().Get(5390006).GetValue();
        }

        public void SetTiming(StockRecord timing)
        {
            base.Fields().Get(5390006).SetValue(timing);
        }

        public Collection Samples()
        {
            // The field itself is the collection; no GetValue call is made, unlike Session and
            // Timing.
            return (Collection)base.Fields().Get(5390005);
        }

        #endregion

        /// <summary>
        /// Starts over with a fresh session summary.
        /// </summary>
        protected override void Reset()
        {
            // The base reset runs before the new summary is set, so the summary written on the
            // next line is the one in place when Reset returns.
            base.Reset();
            SetSession(SummaryDefaults.Create());
        }

        static SessionMetrics()
        {
            // Each key carries the same id as its accessor above: descriptor 5390001, session
            // 5390004, timing 5390006, samples 5390005.
            descriptorKey = new Key(5390001);
            sessionKey = new Key(5390004);
            timingKey = new Key(5390006);
            samplesKey = new Key(5390005);
        }
    }
}
