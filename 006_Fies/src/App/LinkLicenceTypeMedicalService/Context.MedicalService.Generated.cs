/*
 * Maps the FIES.LINK_MO_LICENCE_TYPE_MEDICAL_SERVICE data object onto a persistent record that
 * pairs a MoLicenceTypeEntity with a MedicalServiceEntity. The base record builds instances
 * through the CreateInstance and CreateEmpty overrides. Each accessor reaches a field of
 * RawAtomOuter() by its string key: the id is returned as the field object itself, while the two
 * references are read through Value and written through SetValue.
 */
namespace App.LinkLicenceTypeMedicalService
{
	/// <summary>
	/// There are no comments for FIES.LINK_MO_LICENCE_TYPE_MEDICAL_SERVICE.
	/// </summary>
	[System.Serializable]
	public class LinkMoLicenceTypeMedicalServiceEntity : App.Records.PersistentRecord
	{
		/// <summary>
		/// The parameterless constructor fixes the data name. The protected ones let derived types,
		/// the factory overrides and deserialization supply their own values.
		/// </summary>
		public LinkMoLicenceTypeMedicalServiceEntity() : base("FIES.LINK_MO_LICENCE_TYPE_MEDICAL_SERVICE") {;}
		protected LinkMoLicenceTypeMedicalServiceEntity(string DataName) : base(DataName) {;}
		protected LinkMoLicenceTypeMedicalServiceEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue) {;}
		protected LinkMoLicenceTypeMedicalServiceEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {;}

		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition a, DataAccess.DataContext b, object c)
		{
			return new LinkMoLicenceTypeMedicalServiceEntity(a, b, c);
		}

		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			return new LinkMoLicenceTypeMedicalServiceEntity(base.GetDataName());
		}

		public KeyFields.IdField LinkLicenceTypeServiceId() { return (KeyFields.IdField)(object)this.RawAtomOuter()["LinkMoLicenceTypeMedicalServiceID"]; }
		public global::Fies.LicenceType.MoLicenceTypeEntity MoLicence() { return (global::Fies.LicenceType.MoLicenceTypeEntity)this.RawAtomOuter()["MoLicenceType"].Value; }
		/// <summary>
		/// The getter and setter share the name MoLicence and differ only in parameters, and both
		/// address the MoLicenceType key.
		/// </summary>
		public void MoLicence(global::Fies.LicenceType.MoLicenceTypeEntity value) { this.RawAtomOuter()["MoLicenceType"].SetValue(value); }
		public App.MedicalServices.MedicalServiceEntity Service() { return (App.MedicalServices.MedicalServiceEntity)this.RawAtomOuter()["MedicalService"].Value; }
		public void Service(App.MedicalServices.MedicalServiceEntity value) { this.RawAtomOuter()["MedicalService"].SetValue(value); }

		/// <summary>
		/// These keys repeat the strings used by the accessors above, so renaming one without the
		/// other makes them address different fields.
		/// </summary>
		public static readonly Schema.FieldDescriptor LinkLicenceTypeServiceIdKey = new Schema.FieldDescriptor("LinkMoLicenceTypeMedicalServiceID");
		public static readonly Schema.FieldDescriptor MoLicenceKey = new Schema.FieldDescriptor("MoLicenceType");
		public static readonly Schema.FieldDescriptor ServiceKey = new Schema.FieldDescriptor("MedicalService");
	}
}
