/*
 * Session-metrics entity with a Carrier field and a Route field, both returned as field objects
 * looked up by id rather than as values, so neither property has a setter. Reset runs the base
 * Reset first and then initializes Route to 0. The protected constructors and the CreateCopy and
 * CloneCore overrides support copying, cloning by table name and deserialization.
 */
namespace Shipping {
    using System;
    using System.Text;
    using System.Runtime.Serialization;
    using Telemetry.Sessions;

    [Serializable]
    public class ShipmentRoute : SessionMetrics {
        public static readonly Key CarrierKey;
        public static readonly Key RouteKey;

        public ShipmentRoute() : 
                base(Protect_System.ResourceStrings.GetString(50)) {
        }
        
        protected ShipmentRoute(string entityName) : 
                base(entityName) {
        }
        
        protected ShipmentRoute(FailureInfo failure, StreamContext context, object state) : 
                base(failure, context, state) {
        }
        
        protected ShipmentRoute(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext streamingContext) : 
                base(info, streamingContext) {
        }
        
        protected override ExceptionInfo CreateCopy(FailureInfo failure, StreamContext context, object state) {
            return new ShipmentRoute(failure, context, state);
        }
        
        protected override ExceptionInfo CloneCore() {
            return new ShipmentRoute(base.GetTableName());
        }
        
        public CarrierHandle Carrier {
            get {
                return ((CarrierHandle)(this.GetFields().GetField(5400001)));
            }
        }
        
        public CodeField Route {
            get {
                return ((CodeField)(this.GetFields().GetField(5400002)));
            }
        }
        
        protected override void Reset() {
            base.Reset();
            // Because this call comes after base.Reset, giving Route its value of 0 is the last
            // step of the reset.
            Route.Initialize(0);
        }
        static ShipmentRoute() {
            // Ids 5400001 and 5400002 match the ids the Carrier and Route getters look up.
            CarrierKey = new Key(5400001);
            RouteKey = new Key(5400002);
        }
    }
}
