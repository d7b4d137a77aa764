/*
 * Maps the FIES.MEDICAL_SERVICE data object onto a persistent record. Its id, Code and Name fields
 * are exposed as typed field objects taken from RawAtomOuter() by key. The two factory overrides
 * let the base record create instances of this subclass, either bound to an object definition,
 * context and key value or empty under the current data name.
 */
namespace App.MedicalServices
{
	/// <summary>
	/// There are no comments for FIES.MEDICAL_SERVICE.
	/// </summary>
	[System.Serializable]
	public class MedicalServiceEntity : App.Records.PersistentRecord
	{
		public MedicalServiceEntity() : base("FIES.MEDICAL_SERVICE") {;}
		protected MedicalServiceEntity(string DataName) : base(DataName) {;}
		protected MedicalServiceEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue) {;}
		protected MedicalServiceEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {;}

		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition a, DataAccess.DataContext b, object c)
		{
			return new MedicalServiceEntity(a, b, c);
		}

		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			return new MedicalServiceEntity(base.GetDataName());
		}

		/// <summary>
		/// Each accessor casts through object, so a field of another type fails only at run time
		/// with InvalidCastException, not at compile time.
		/// </summary>
		public KeyFields.IdField ServiceId() { return (KeyFields.IdField)(object)this.RawAtomOuter()["MedicalServiceID"]; }
		public TextFields.FolderRef Code() { return (TextFields.FolderRef)(object)this.RawAtomOuter()["Code"]; }
		public TextFields.FolderRef Name() { return (TextFields.FolderRef)(object)this.RawAtomOuter()["Name"]; }

		public static readonly Schema.FieldDescriptor ServiceIdKey = new Schema.FieldDescriptor("MedicalServiceID");
		public static readonly Schema.FieldDescriptor CodeKey = new Schema.FieldDescriptor("Code");
		public static readonly Schema.FieldDescriptor NameKey = new Schema.FieldDescriptor("Name");
	}
}
