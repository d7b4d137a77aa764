/*
 * Holds a descriptor plus twelve integer counters: requests, errors, retries, timeouts, hits,
 * misses, evictions, loads, saves, opens, closes and flushes. All of them are stored as fields of
 * the underlying entity and fetched by numeric id. Each accessor looks its field up again on every
 * call rather than holding it, so callers always get whatever field object the entity currently
 * has. Reset clears the base state first and then sets each counter to zero. ReportSummary builds
 * one of these as a running total by writing summed values through the same accessors.
 */
using EntityModel;

namespace Telemetry.Counters
{
    /// <summary>
    /// CounterSet Persistent Class.
    /// </summary>
    [System.Serializable]
    public partial class CounterSet : EntityBase
    {
        #region Default ( Empty ) Class Constructor

        /// <summary>
        /// default constructor
        /// </summary>
        public CounterSet() : base(Protect_System.ResourceStrings.Get(44))
        {
        }

        #endregion

        #region Required Methods

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected CounterSet(string entityName) :
                base(entityName)
        {
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected CounterSet(FailureInfo failure, StreamContext context, object state) :
                base(failure, context, state)
        {
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected CounterSet(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
                base(info, context)
        {
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected override ExceptionInfo Construct(FailureInfo failure, StreamContext context, object state)
        {
            // Forwards failure, stream context and state to the matching protected constructor, so
            // the rebuilt object is a CounterSet and not just an EntityBase.
            return new CounterSet(failure, context, state);
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected override ExceptionInfo CloneEmpty()
        {
            // Only this instance's entity name is passed to the new object; no counter values are
            // carried over here.
            return new CounterSet(base.GetEntityName());
        }

        #endregion

        #region Fields

        public ErrorCodeValue Descriptor()
        {
            // The descriptor is returned as the field object itself. Ids 6000001 to 6000013 in
            // these accessors are the same ids the static constructor gives the keys, one per
            // accessor.
            return (ErrorCodeValue)base.Fields().Get(6000001);
        }

        public FlagValue Requests()
        {
            // Each counter comes back as its FlagValue field object, not as a number, so callers
            // read or write it through GetValue and SetValue. A counter may also be null, which
            // ReportSummary counts as zero.
            return (FlagValue)base.Fields().Get(6000002);
        }

        public FlagValue Errors()
        {
            return (FlagValue)base.Fields().Get(6000003);
        }

        public FlagValue Retries()
        {
            return (FlagValue)base.Fields().Get(6000004);
        }

        public FlagValue Timeouts()
        {
            return (FlagValue)base.Fields().Get(6000005);
        }

        public FlagValue Hits()
        {
            return (FlagValue)base.Fields().Get(6000006);
        }

        public FlagValue Misses()
        {
            return (FlagValue)base.Fields().Get(6000007);
        }

        public FlagValue Evictions()
        {
            return (FlagValue)base.Fields().Get(6000008);
        }

        public FlagValue Loads()
        {
            return (FlagValue)base.Fields().Get(6000009);
        }

        public FlagValue Saves()
        {
            return (FlagValue)base.Fields().Get(6000010);
        }

        public FlagValue Opens()
        {
            return (FlagValue)base.Fields().Get(6000011);
        }

        public FlagValue Closes()
        {
            return (FlagValue)base.Fields().Get(6000012);
        }

        public FlagValue Flushes()
        {
            return (FlagValue)base.Fields().Get(6000013);
        }

        #endregion

        /// <summary>
        /// Sets every counter back to zero.
        /// </summary>
        protected override void Reset()
        {
            // Only the twelve counters below are set to zero here; the descriptor is not touched
            // by this method.
            base.Reset();
            Requests().SetValue(0);
            Errors().SetValue(0);
            Retries().SetValue(0);
            Timeouts().SetValue(0);
            Hits().SetValue(0);
            Misses().SetValue(0);
            Evictions().SetValue(0);
            Loads().SetValue(0);
            Saves().SetValue(0);
            Opens().SetValue(0);
            Closes().SetValue(0);
            Flushes().SetValue(0);
        }

        static CounterSet()
        {
            // Each key uses the same id as its matching accessor above, from descriptor 6000001
            // through flushes 6000013.
            descriptorKey = new Key(6000001);
            requestsKey = new Key(6000002);
            errorsKey = new Key(6000003);
            retriesKey = new Key(6000004);
            timeoutsKey = new Key(6000005);
            hitsKey = new Key(6000006);
            missesKey = new Key(6000007);
            evictionsKey = new Key(6000008);
            loadsKey = new Key(6000009);
            savesKey = new Key(6000010);
            opensKey = new Key(6000011);
            closesKey = new Key(6000012);
            flushesKey = new Key(6000013);
        }
    }
}
