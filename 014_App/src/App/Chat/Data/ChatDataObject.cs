namespace App.Chat.Data {
    
    
    /// <summary><para>
    ///   Base class for all entity classes in namespace IxbeVel.Entities.
    /// </para></summary>
    [System.SerializableAttribute()]
    public class ChatDataObject : App.Records.PersistentRecord {
        
        /// <summary><para>
        ///   Initializes a new instance of the <see cref="ChatDataObject"/>
        ///   class.
        /// </para></summary>
        /// 
        /// <param name="DataName">
        ///   The name of original entity. It is abstract parameter.
        /// </param>
        protected ChatDataObject(string DataName) : 
                base(DataName) {
        }
        
        /// <summary><para>
        ///   Initializes a new instance of the <see cref="ChatDataObject"/>
        ///   class.
        /// </para></summary>
        /// 
        /// <param name="od">
        ///   The metamodel of original entity. It is abstract parameter.
        /// </param>
        /// <param name="apartment">
        ///   The apartment, where instance of original entity were created.
        /// </param>
        /// <param name="pkValue">
        ///   The primary key of original entity.
        /// </param>
        protected ChatDataObject(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue) {
        }
        
        /// <summary><para>
        ///   Initializes a new instance of the <see cref="ChatDataObject"/>
        ///   class.
        /// </para></summary>
        /// 
        /// <param name="info">
        ///   The System.Runtime.Serialization.SerializationInfo.
        /// </param>
        /// <param name="context">
        ///   The System.Runtime.Serialization.StreamingContext.
        /// </param>
        protected ChatDataObject(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
    }
}
