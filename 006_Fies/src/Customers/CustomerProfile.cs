/*
 * Defines an entity whose fields are looked up by numeric id in the base field collection. The
 * public constructor names the entity through an indexed resource string, and the protected ones
 * rebuild it from failure data, a table name or serialized state. Name, Email and Rating return
 * the field objects themselves, while Address reads and writes the value held inside its field.
 */
namespace Customers {
    using System;
    using System.Text;
    using System.Runtime.Serialization;
    using EntityModel;

    [Serializable]
    public class CustomerProfile : EntityBase {
        /// <summary>
        /// Each key carries the same id its property reads: NameKey 5070001 pairs with Name, and
        /// AddressKey 5070004 with Address, though AddressKey is declared before RatingKey 5070003.
        /// </summary>
        public static readonly Key NameKey;
        public static readonly Key EmailKey;
        public static readonly Key AddressKey;
        public static readonly Key RatingKey;

        public CustomerProfile() : 
                base(Protect_System.ResourceStrings.GetString(54)) {
        }
        
        protected CustomerProfile(string entityName) : 
                base(entityName) {
        }
        
        protected CustomerProfile(FailureInfo failure, StreamContext context, object state) : 
                base(failure, context, state) {
        }
        
        protected CustomerProfile(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext streamingContext) : 
                base(info, streamingContext) {
        }
        
        protected override ExceptionInfo CreateCopy(FailureInfo failure, StreamContext context, object state) {
            return new CustomerProfile(failure, context, state);
        }
        
        protected override ExceptionInfo CloneCore() {
            // The new instance receives only this one's table name, through the protected name
            // constructor.
            return new CustomerProfile(base.GetTableName());
        }
        
        public ErrorCodeValue Name {
            get {
                return ((ErrorCodeValue)(this.GetFields().GetField(5070001)));
            }
        }
        
        public FlagValue Email {
            get {
                return ((FlagValue)(this.GetFields().GetField(5070002)));
            }
        }
        
        public Summary Address {
            get {
                // The cast applies to the value returned by GetValue, not to the field itself, and
                // throws at run time if that value is of another type.
                return ((Summary)(this.GetFields().GetField(5070004).GetValue()));
            }
            set {
                this.GetFields().GetField(5070004).SetValue(value);
            }
        }
        
        public Collection Rating {
            get {
                return ((Collection)(this.GetFields().GetField(5070003)));
            }
        }
        static CustomerProfile() {
            NameKey = new Key(5070001);
            EmailKey = new Key(5070002);
            AddressKey = new Key(5070004);
            RatingKey = new Key(5070003);
        }
    }
}
