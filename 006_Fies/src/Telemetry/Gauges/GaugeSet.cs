/*
 * Groups a descriptor, a session summary, a timing record and a sample collection as fields of one
 * entity, each looked up by numeric id on every call. Session and timing are exposed as the values
 * stored in their fields, and paired setters write back through the same field. The descriptor and
 * samples are handed out as the field objects themselves. The static constructor creates one key
 * per field, using the same ids the accessors use.
 */
using EntityModel;
using Inventory;

namespace Telemetry.Gauges
{
    /// <summary>
    /// GaugeSet Persistent Class.
    /// </summary>
    [System.Serializable]
    public partial class GaugeSet : EntityBase
    {
        #region Default ( Empty ) Class Constructor

        /// <summary>
        /// default constructor
        /// </summary>
        public GaugeSet() : base(Protect_System.ResourceStrings.Get(47))
        {
        }

        #endregion

        #region Required Methods

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected GaugeSet(string entityName) :
                base(entityName)
        {
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected GaugeSet(FailureInfo failure, StreamContext context, object state) :
                base(failure, context, state)
        {
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected GaugeSet(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
                base(info, context)
        {
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected override ExceptionInfo CreateCopy(FailureInfo failure, StreamContext context, object state)
        {
            return new GaugeSet(failure, context, state);
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected override ExceptionInfo CloneCore()
        {
            return new GaugeSet(base.GetEntityName());
        }

        #endregion

        #region Fields

        public ErrorCodeValue Descriptor()
        {
            return (ErrorCodeValue)base.Fields().Get(5460001);
        }

        public Summary Session()
        {
            // GetValue unwraps the stored object before the cast, so a field holding something
            // other than a Summary throws InvalidCastException here, while a null value passes
            // through the cast as null.
            return (Summary)base.Fields().Get(5460002).GetValue();
        }

        public void SetSession(Summary session)
        {
            // Writes into the same field id 5460002 that Session reads, so a value set here is
            // what the next Session call returns.
            base.Fields().Get(5460002).SetValue(session);
        }

        public StockRecord Timing()
        {
            // Follows the same pattern as Session: the field's value is unwrapped and cast, here
            // to StockRecord.
            return (StockRecord)base.Fields().Get(5460004).GetValue();
        }

        public void SetTiming(StockRecord timing)
        {
            base.Fields().Get(5460004).SetValue(timing);
        }

        public Collection Samples()
        {
            // Unlike Session and Timing, the field itself is cast to Collection with no GetValue
            // call, so callers work on the field object directly.
            return (Collection)base.Fields().Get(5460005);
        }

        #endregion

        static GaugeSet()
        {
            // Key ids match the accessors: descriptor 5460001, session 5460002, timing 5460004,
            // samples 5460005.
            descriptorKey = new Key(5460001);
            sessionKey = new Key(5460002);
            timingKey = new Key(5460004);
            samplesKey = new Key(5460005);
        }
    }
}
