/*
 * Entity with two fields, Location and Bin, reached by id through the base field collection. Both
 * properties return the field objects themselves and have no setters, so callers change values
 * through those objects. The public constructor takes its entity name from an indexed resource
 * string, and the protected ones support copying, cloning by table name and deserialization.
 */
namespace Inventory {
    using System;
    using System.Text;
    using System.Runtime.Serialization;
    using EntityModel;

    [Serializable]
    public class StockRecord : EntityBase {
        public static readonly Key LocationKey;
        public static readonly Key BinKey;

        public StockRecord() : 
                base(Protect_System.ResourceStrings.GetString(49)) {
        }
        protected StockRecord(string entityName) : 
                base(entityName) {
        }
        
        protected StockRecord(FailureInfo failure, StreamContext context, object state) : 
                base(failure, context, state) {
        }
        
        protected StockRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext streamingContext) : 
                base(info, streamingContext) {
        }
        
        protected override ExceptionInfo CreateCopy(FailureInfo failure, StreamContext context, object state) {
            return new StockRecord(failure, context, state);
        }
        
        protected override ExceptionInfo CloneCore() {
            return new StockRecord(base.GetTableName());
        }
        
        public ErrorCodeValue Location {
            get {
                return ((ErrorCodeValue)(this.GetFields().GetField(5500001)));
            }
        }
        
        public FlagValue Bin {
            get {
                return ((FlagValue)(this.GetFields().GetField(5500002)));
            }
        }
        /// <summary>
        /// Runs once before the type is first used, filling the keys with ids 5500001 and 5500002,
        /// which the two properties also look up.
        /// </summary>
        static StockRecord() {
            LocationKey = new Key(5500001);
            BinKey = new Key(5500002);
        }
    }
}
