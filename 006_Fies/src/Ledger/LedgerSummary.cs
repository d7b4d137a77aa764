/*
 * Counter set that also holds a link to an invoice document and can add up its counters. Its
 * factory overrides, Construct and CloneEmpty, build new instances either from failure data or
 * from the table name alone. Invoice gets and sets the InvoiceDocument stored in field 5450001,
 * which InvoiceKey also names.
 */
namespace Ledger {
    using System;
    using System.Runtime.Serialization;
    using Invoicing2;
    using Telemetry.Counters;

    [Serializable]
    public class LedgerSummary : CounterSet {
        public static readonly Key InvoiceKey;

        public LedgerSummary() : 
                base(Protect_System.ResourceStrings.GetString(48)) {
        }
        
        protected LedgerSummary(string entityName) : 
                base(entityName) {
        }
        
        protected LedgerSummary(FailureInfo failure, StreamContext context, object state) : 
                base(failure, context, state) {
        }
        
        protected LedgerSummary(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext streamingContext) : 
                base(info, streamingContext) {
        }
        
        protected override ExceptionInfo Construct(FailureInfo failure, StreamContext context, object state) {
            return new LedgerSummary(failure, context, state);
        }
        
        protected override ExceptionInfo CloneEmpty() {
            return new LedgerSummary(base.GetTableName());
        }
        
        public InvoiceDocument Invoice {
            get {
                return ((InvoiceDocument)(this.GetFields().GetField(5450001).GetValue()));
            }
            set {
                this.GetFields().GetField(5450001).SetValue(value);
            }
        }
        
        public int ComputeTotal() {
            // Adds the GetCount results of all twelve counters read here; with 3 requests, 1 error
            // and every other count at 0, the total is 4. This is plain int addition, so a sum
            // past int.MaxValue wraps unless the build checks for overflow.
            int total = Requests().GetCount() + Errors().GetCount() + Retries().GetCount() + Timeouts().GetCount() + Hits().GetCount() + Misses().GetCount() + Evictions().GetCount() + Loads().GetCount() + Saves().GetCount() + Opens().GetCount() + Closes().GetCount() + Flushes().GetCount();
            return total;
        }
        static LedgerSummary() {
            InvoiceKey = new Key(5450001);
        }
    }
}
