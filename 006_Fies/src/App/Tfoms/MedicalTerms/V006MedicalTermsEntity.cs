/*
 * Maps one row of FIES.V006_MEDICAL_TERMS onto a persistent record with an integer IDUMP, a name,
 * a start and end date pair, an integer OtherCode and a text RegionalCode. Every property returns
 * the typed field object stored in _Attributes under its column name, so reads and writes go
 * through that field. The static descriptors repeat the same names for building paths, and the
 * factory overrides make new and empty instances of this type.
 */
using System;

namespace App.Tfoms.MedicalTerms
{
	[Serializable()]
	public class V006MedicalTermsEntity : App.Records.PersistentRecord
	{
		public V006MedicalTermsEntity() : base("FIES.V006_MEDICAL_TERMS")
		{
		}

		protected V006MedicalTermsEntity(string DataName) : base(DataName)
		{
		}

		protected V006MedicalTermsEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected V006MedicalTermsEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext dataContext, object pkValue)
		{
			// Builds the loaded form from the given definition, context and key value, keeping the
			// V006MedicalTermsEntity type.
			return new V006MedicalTermsEntity(definition, dataContext, pkValue);
		}

		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			// Reuses this instance's data name, which the protected string constructor may have
			// set to something other than FIES.V006_MEDICAL_TERMS.
			return new V006MedicalTermsEntity(GetDataName());
		}
		
		/// <summary>
		/// V006_MEDICAL_TERMS.IDUMP
		/// </summary>
		public Fields.IntegerField IDUMP
		{
			get
			{
				return (Fields.IntegerField)_Attributes["IDUMP"];
			}
		}

		/// <summary>
		/// V006_MEDICAL_TERMS.UMPNAME
		/// </summary>
		public TextFields.FolderRef UMPNAME
		{
			get
			{
				return (TextFields.FolderRef)_Attributes["UMPNAME"];
			}
		}

		/// <summary>
		/// V006_MEDICAL_TERMS.DATEBEG
		/// </summary>
		public TimeFields.DateTimeField DATEBEG
		{
			get
			{
				return (TimeFields.DateTimeField)_Attributes["DATEBEG"];
			}
		}

		/// <summary>
		/// V006_MEDICAL_TERMS.DATEEND
		/// </summary>
		public TimeFields.DateTimeField DATEEND
		{
			get
			{
				return (TimeFields.DateTimeField)_Attributes["DATEEND"];
			}
		}

		/// <summary>
		/// V006_MEDICAL_TERMS.OtherCode
		/// </summary>
		public Fields.IntegerField OtherCode
		{
			get
			{
				// OtherCode is an integer field while RegionalCode below is a text field, so the
				// two codes cannot be compared without converting one of them.
				return (Fields.IntegerField)_Attributes["OtherCode"];
			}
		}

		/// <summary>
		/// V006_MEDICAL_TERMS.RegionalCode
		/// </summary>
		public TextFields.FolderRef RegionalCode
		{
			get
			{
				return (TextFields.FolderRef)_Attributes["RegionalCode"];
			}
		}

		public static readonly Schema.FieldDescriptor IDUMPKey = new Schema.FieldDescriptor("IDUMP");
		/// <summary>
		/// The member names differ in case from their strings, as UmpNameKey does for UMPNAME. Only
		/// the string is passed to the descriptor, and it is the same key the getter uses.
		/// </summary>
		public static readonly Schema.FieldDescriptor UmpNameKey = new Schema.FieldDescriptor("UMPNAME");
		public static readonly Schema.FieldDescriptor DateBegKey = new Schema.FieldDescriptor("DATEBEG");
		public static readonly Schema.FieldDescriptor DateEndKey = new Schema.FieldDescriptor("DATEEND");
		public static readonly Schema.FieldDescriptor OtherCodeKey = new Schema.FieldDescriptor("OtherCode");
		public static readonly Schema.FieldDescriptor RegionalCodeKey = new Schema.FieldDescriptor("RegionalCode");
	}
}
