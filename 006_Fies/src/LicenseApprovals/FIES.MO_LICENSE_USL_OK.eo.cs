using System;
using App.Records;
using App.Tfoms.MedicalTerms;
using DataObjects;
using DataAccess;
using EntityFactories;
using KeyFields;
using TimeFields;
using Schema;
using Fies.MedicalType;
using MedicalLicensing;

namespace LicenseApprovals
{
	/// <summary>
	/// Класс сущности "Регистрационная информация по ОКС СЭМД при лицензировании" (MO_LICENSE_USL_OK).
	/// </summary>
	[Serializable]
	public class MoLicenseUslOkEntity : PersistentRecord
	{
		/// <summary>
		/// Binds to "FIES.MO_LICENSE_USL_OK". Like the profile type, this type declares no static
		/// loaders.
		/// </summary>
		public MoLicenseUslOkEntity(): base("FIES.MO_LICENSE_USL_OK") {}


		protected MoLicenseUslOkEntity(string DataName) : base(DataName) {}


		protected MoLicenseUslOkEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) {}


		/// <summary>
		/// Deserialization calls this constructor, so it is needed to restore a serialized record.
		/// </summary>
		protected MoLicenseUslOkEntity(System.Runtime.Serialization.SerializationInfo info,
			    System.Runtime.Serialization.StreamingContext context) : base(info, context) {}


		/// <summary>
		/// The base builds loaded records of this type through this factory.
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
		{	return new MoLicenseUslOkEntity(od, apartment, pkValue); }


		/// <summary>
		/// Copies the instance's own data name rather than the literal, so a record bound to
		/// another name keeps it.
		/// </summary>
		protected override EntityRecord CreateEmpty() {
			return new MoLicenseUslOkEntity(base.DataName);
		}


		/// <summary>
		/// Атрибут сущности "Регистрационная информация по ОКС СЭМД при лицензировании": Регистрационная информация по ОКС СЭМД при лицензировании.Идентификатор (MoLicenseUslOkID).
		/// </summary>
		public IdField MoLicenseUslOkID { 
			// The key attribute "MoLicenseUslOkID" must match MoLicenseUslOkIDKey, because the two
			// strings are written separately.
			get { return (IdField)Attributes["MoLicenseUslOkID"]; }
		}


		/// <summary>
		/// Атрибут сущности "Регистрационная информация по ОКС СЭМД при лицензировании": Дата начала (DateBegin).
		/// </summary>
		public DateTimeField DateBegin { 
			get { return (DateTimeField)Attributes["DateBegin"]; }
		}


		/// <summary>
		/// Атрибут сущности "Регистрационная информация по ОКС СЭМД при лицензировании": Дата окончания (DateEnd).
		/// </summary>
		public DateTimeField DateEnd { 
			get { return (DateTimeField)Attributes["DateEnd"]; }
		}


		/// <summary>
		/// Атрибут сущности "Регистрационная информация по ОКС СЭМД при лицензировании": Лицензия МО.Идентификатор (MoLicense).
		/// </summary>
		public MoLicenseEntity MoLicense { 
			// This is the link up to the licence. MoLicenseEntity.LicenseApprovals is the child
			// set on the other side.
			get { return (MoLicenseEntity)Attributes["MoLicense"].Value; }
			set { Attributes["MoLicense"].SetValue(value); }
		}


		/// <summary>
		/// Атрибут сущности "Регистрационная информация по ОКС СЭМД при лицензировании": Медицинские работы/услуги (MedicalTerms).
		/// </summary>
		public V006MedicalTermsEntity MedicalTerms { 
			// MedicalTerms and MedicalType are separate links. Setting one leaves the other as it
			// was, and nothing here derives one from the other.
			get { return (V006MedicalTermsEntity)Attributes["MedicalTerms"].Value; }
			set { Attributes["MedicalTerms"].SetValue(value); }
		}


		/// <summary>
		/// Атрибут сущности "Регистрационная информация по ОКС СЭМД при лицензировании": Медицинские работы/услуги. Тип медицинского события (MedicalType).
		/// </summary>
		public V008MedicalTypeEntity MedicalType { 
			get { return (V008MedicalTypeEntity)Attributes["MedicalType"].Value; }
			set { Attributes["MedicalType"].SetValue(value); }
		}


		/// <summary>
		/// Атрибут сущности "Регистрационная информация по ОКС СЭМД при лицензировании": Профили лицензии (MoLicenseProfiles).
		/// </summary>
		public PlanValueSmoSet MoLicenseProfiles { 
			// These are the child profiles, and each points back through
			// MoLicenseProfileEntity.MoLicenseUslOk. The set has the same type as LicenseApprovals
			// on the licence.
			get { return (PlanValueSmoSet)Attributes["MoLicenseProfiles"]; }
		}


		/// <summary>
		/// Атрибут OID "Регистрационная информация по ОКС СЭМД при лицензировании" (MoLicenseUslOkID).
		/// </summary>
		public static readonly FieldDescriptor MoLicenseUslOkIDKey = new FieldDescriptor(@"MoLicenseUslOkID");


		/// <summary>
		/// Атрибут OID "Дата начала" (DateBegin).
		/// </summary>
		public static readonly FieldDescriptor DateBeginKey = new FieldDescriptor(@"DateBegin");


		/// <summary>
		/// Атрибут OID "Дата окончания" (DateEnd).
		/// </summary>
		public static readonly FieldDescriptor DateEndKey = new FieldDescriptor(@"DateEnd");


		/// <summary>
		/// Атрибут OID "Лицензия МО" (MoLicense).
		/// </summary>
		public static readonly FieldDescriptor MoLicenseKey = new FieldDescriptor(@"MoLicense");


		/// <summary>
		/// Атрибут OID "Медицинские работы/услуги" (MedicalTerms).
		/// </summary>
		public static readonly FieldDescriptor MedicalTermsKey = new FieldDescriptor(@"MedicalTerms");


		/// <summary>
		/// Атрибут OID "Медицинские работы/услуги. Тип медицинского события" (MedicalType).
		/// </summary>
		public static readonly FieldDescriptor MedicalTypeKey = new FieldDescriptor(@"MedicalType");


		/// <summary>
		/// Атрибут OID "Профили лицензии" (MoLicenseProfiles).
		/// </summary>
		public static readonly FieldDescriptor MoLicenseProfilesKey = new FieldDescriptor(@"MoLicenseProfiles");
	}
}
