/*
 * Describes a report as a descriptor, a SessionMetrics value, a collection of sampled documents
 * and a computed total. The total is not read like the other fields. When ReadFields is given the
 * key with id 5410004, it walks every sampled InvoiceDocument and adds up the twelve counters of
 * each document's Account. It then writes the sums into a CounterSet held in that field. Any other
 * key goes to the base class unchanged. Missing accounts and null counters both count as zero, so
 * the totals cover only values that are present.
 */
using EntityModel;
using Invoicing2;
using Telemetry.Counters;
using Telemetry.Sessions;

namespace Telemetry.Reports
{
    /// <summary>
    /// ReportSummary Persistent Class.
    /// </summary>
    [System.Serializable]
    public partial class ReportSummary : EntityBase
    {
        #region Default ( Empty ) Class Constructor

        /// <summary>
        /// default constructor
        /// </summary>
        public ReportSummary() : base(Protect_System.ResourceStrings.Get(46))
        {
        }

        #endregion

        #region Required Methods

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected ReportSummary(string entityName) :
                base(entityName)
        {
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected ReportSummary(FailureInfo failure, StreamContext context, object state) :
                base(failure, context, state)
        {
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected ReportSummary(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
                base(info, context)
        {
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected override ExceptionInfo CreateCopy(FailureInfo failure, StreamContext context, object state)
        {
            return new ReportSummary(failure, context, state);
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected override ExceptionInfo CloneCore()
        {
            // Only the entity name is carried into the new instance; the metrics, samples and
            // total are not copied here.
            return new ReportSummary(base.GetEntityName());
        }

        #endregion

        #region Fields

        public ErrorCodeValue Descriptor()
        {
            return (ErrorCodeValue)base.Fields().Get(5410001);
        }

        public SessionMetrics Metrics()
        {
            // The metrics object is the value stored in field 5410002, unwrapped with GetValue and
            // cast; SetMetrics writes through the same field.
            return (SessionMetrics)base.Fields().Get(5410002).GetValue();
        }

        public void SetMetrics(SessionMetrics metrics)
        {
            base.Fields().Get(5410002).SetValue(metrics);
        }

        public Collection Samples()
        {
            // Returns the field object itself as a Collection; ReadFields reaches the same samples
            // through samplesKey instead of calling this method.
            return (Collection)base.Fields().Get(5410003);
        }

        #endregion

        /// <summary>
        /// Computes the total counters from the accounts of all sampled documents.
        /// </summary>
        protected override void ReadFields(Field field, Key key)
        {
            // Only the total field is computed here; for any other key the base implementation
            // runs and the method returns straight away.
            if (key.GetId() != 5410004)
            {
                base.ReadFields(field, key);
                return;
            }

            // On the first read the field is empty, so a CounterSet is created and stored in it.
            // Later reads reuse that same object and overwrite its counters.
            if (!field.HasValue())
            {
                field.SetValue((CounterSet)ExceptionInfo.Create(600, true));
            }

            // The sums start at zero on every call, so each read recomputes the totals from
            // scratch instead of adding to the previous ones.
            Collection samples = (Collection)base.GetRelated((Handler)samplesKey);
            int requests = 0;
            int errors = 0;
            int retries = 0;
            int timeouts = 0;
            int hits = 0;
            int misses = 0;
            int evictions = 0;
            int loads = 0;
            int saves = 0;
            int opens = 0;
            int closes = 0;
            int flushes = 0;

            // Each item is cast to InvoiceDocument by the foreach. An item of any other type
            // throws InvalidCastException at this point.
            foreach (InvoiceDocument document in samples)
            {
                CounterSet account = document.Account;
                // Documents without an account add nothing. For example, accounts with Requests 3
                // and Requests null, plus one document with no account, give a total Requests of
                // 3.
                if (object.ReferenceEquals(account, null))
                {
                    continue;
                }
                requests += ValueOf(account.Requests());
                errors += ValueOf(account.Errors());
                retries += ValueOf(account.Retries());
                timeouts += ValueOf(account.Timeouts());
                hits += ValueOf(account.Hits());
                misses += ValueOf(account.Misses());
                evictions += ValueOf(account.Evictions());
                loads += ValueOf(account.Loads());
                saves += ValueOf(account.Saves());
                opens += ValueOf(account.Opens());
                closes += ValueOf(account.Closes());
                flushes += ValueOf(account.Flushes());
            }

            // The CounterSet is read back from the field, so the first read and later reads follow
            // the same path before the twelve sums are written into it.
            CounterSet total = (CounterSet)field.GetValue();
            total.Requests().SetValue(requests);
            total.Errors().SetValue(errors);
            total.Retries().SetValue(retries);
            total.Timeouts().SetValue(timeouts);
            total.Hits().SetValue(hits);
            total.Misses().SetValue(misses);
            total.Evictions().SetValue(evictions);
            total.Loads().SetValue(loads);
            total.Saves().SetValue(saves);
            total.Opens().SetValue(opens);
            total.Closes().SetValue(closes);
            total.Flushes().SetValue(flushes);
        }

        /// <summary>
        /// Returns zero for a null counter by checking IsNull through the value's Lockable view
        /// before calling GetValue.
        /// </summary>
        private static int ValueOf(FlagValue value)
        {
            return ((Lockable)value).IsNull() ? 0 : value.GetValue();
        }

        static ReportSummary()
        {
            descriptorKey = new Key(5410001);
            metricsKey = new Key(5410002);
            samplesKey = new Key(5410003);
            totalKey = new Key(5410004);
        }
    }
}
