/*
 * Defines a persistent record for the data name "FIES.AGE_GROUP", with an ID, two FolderRef text
 * fields (Name and Alias) and an integer Position. Each typed property looks up its field in
 * GetFields() by column name and casts it. The CreateInstance and CreateEmpty overrides make sure
 * every record the base class builds through them is an AgeGroupEntity again.
 */
namespace Fies.AgeGroup {
    [System.Serializable]
    public class AgeGroupEntity : App.Records.PersistentRecord {
        
        /// <summary>
        /// The public constructor fixes the data name; the protected string constructor lets
        /// CreateEmpty and subclasses keep whatever name the current instance carries.
        /// </summary>
        public AgeGroupEntity() : 
                base("FIES.AGE_GROUP") {
        }
        
        protected AgeGroupEntity(string DataName) : 
                base(DataName) {
        }
        
        protected AgeGroupEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue) {
        }
        
        protected AgeGroupEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        /// <summary>
        /// Returning an AgeGroupEntity here keeps the typed accessors below available on records
        /// built through this hook.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) {
            return new AgeGroupEntity(od, apartment, pkValue);
        }
        
        protected override EntityFactories.EntityRecord CreateEmpty() {
            // Passing GetDataName() instead of calling the public constructor keeps this
            // instance's data name, which differs from the default when the string constructor was
            // used.
            return new AgeGroupEntity(this.GetDataName());
        }
        
        public KeyFields.IdField AgeGroupId
        {
            get {
                // The field is looked up by its string key on every call; if the field stored
                // under that key has another type, the cast throws InvalidCastException.
                return ((KeyFields.IdField)(this.GetFields()["AgeGroupID"]));
            }
        }
        
        public TextFields.FolderRef Name
        {
            get {
                return ((TextFields.FolderRef)(this.GetFields()["Name"]));
            }
        }
        
        public TextFields.FolderRef Alias
        {
            get {
                return ((TextFields.FolderRef)(this.GetFields()["Alias"]));
            }
        }
        
        public Fields.IntegerField Position
        {
            get {
                return ((Fields.IntegerField)(this.GetFields()["Position"]));
            }
        }
        
        /// <summary>
        /// These descriptors repeat the accessor keys as literals, so renaming a column means
        /// changing both places.
        /// </summary>
        public static readonly Schema.FieldDescriptor AgeGroupIdColumn = new Schema.FieldDescriptor("AgeGroupID");
        
        public static readonly Schema.FieldDescriptor NameColumn = new Schema.FieldDescriptor("Name");
        
        public static readonly Schema.FieldDescriptor AliasColumn = new Schema.FieldDescriptor("Alias");
        
        public static readonly Schema.FieldDescriptor PositionColumn = new Schema.FieldDescriptor("Position");
    }
}
