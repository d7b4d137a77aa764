using System;
using App.Records;
using App.Tfoms.Profile;
using DataObjects;
using DataAccess;
using EntityFactories;
using KeyFields;
using TimeFields;
using Schema;
using LicenseApprovals;

namespace LicenseProfiles
{
	/// <summary>
	/// Класс сущности "Профили лицензии" (MO_LICENSE_PROFILE).
	/// </summary>
	[Serializable]
	public class MoLicenseProfileEntity : PersistentRecord
	{
		/// <summary>
		/// Binds to "FIES.MO_LICENSE_PROFILE". This type declares no Load or LoadByKey of its own.
		/// </summary>
		public MoLicenseProfileEntity(): base("FIES.MO_LICENSE_PROFILE") {}


		protected MoLicenseProfileEntity(string DataName) : base(DataName) {}


		protected MoLicenseProfileEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) {}


		/// <summary>
		/// Deserialization calls this constructor, so the serializable record needs it to be
		/// restored.
		/// </summary>
		protected MoLicenseProfileEntity(System.Runtime.Serialization.SerializationInfo info,
			    System.Runtime.Serialization.StreamingContext context) : base(info, context) {}


		/// <summary>
		/// The base builds loaded records through this factory. A subclass must override it to get
		/// its own type.
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
		{	return new MoLicenseProfileEntity(od, apartment, pkValue); }


		protected override EntityRecord CreateEmpty() {
			return new MoLicenseProfileEntity(base.DataName);
		}


		/// <summary>
		/// Атрибут сущности "Профили лицензии": Дата начала (DateBegin).
		/// </summary>
		public DateTimeField DateBegin { 
			get { return (DateTimeField)Attributes["DateBegin"]; }
		}


		/// <summary>
		/// Атрибут сущности "Профили лицензии": Профили лицензии.Идентификатор (id).
		/// </summary>
		public IdField MoLicenseProfileID { 
			// The attribute name "MoLicenseProfileID" must match MoLicenseProfileIDKey, because
			// the two strings are written separately.
			get { return (IdField)Attributes["MoLicenseProfileID"]; }
		}


		/// <summary>
		/// Атрибут сущности "Профили лицензии": Дата окончания (DateEnd).
		/// </summary>
		public DateTimeField DateEnd { 
			get { return (DateTimeField)Attributes["DateEnd"]; }
		}


		/// <summary>
		/// Атрибут сущности "Профили лицензии": Регистрационная информация по ОКС СЭМД при лицензировании.Идентификатор (MoLicenseUslOk).
		/// </summary>
		public MoLicenseUslOkEntity MoLicenseUslOk { 
			// This is the parent care-condition record. Its MoLicenseProfiles set is the matching
			// child side.
			get { return (MoLicenseUslOkEntity)Attributes["MoLicenseUslOk"].Value; }
			set { Attributes["MoLicenseUslOk"].SetValue(value); }
		}


		/// <summary>
		/// Атрибут сущности "Профили лицензии": Профиль по классификатору V002 (V002Profile).
		/// </summary>
		public V002ProfileEntity V002Profile { 
			// The setter stores only the profile link. DateBegin and DateEnd are left unchanged.
			get { return (V002ProfileEntity)Attributes["V002Profile"].Value; }
			set { Attributes["V002Profile"].SetValue(value); }
		}


		/// <summary>
		/// Атрибут OID "Дата начала" (DateBegin).
		/// </summary>
		public static readonly FieldDescriptor DateBeginKey = new FieldDescriptor(@"DateBegin");


		/// <summary>
		/// Атрибут OID "Идентификатор" (MoLicenseProfileID).
		/// </summary>
		public static readonly FieldDescriptor MoLicenseProfileIDKey = new FieldDescriptor(@"MoLicenseProfileID");


		/// <summary>
		/// Атрибут OID "Дата окончания" (DateEnd).
		/// </summary>
		public static readonly FieldDescriptor DateEndKey = new FieldDescriptor(@"DateEnd");


		/// <summary>
		/// Атрибут OID "Идентификатор" (MoLicenseUslOk).
		/// </summary>
		public static readonly FieldDescriptor MoLicenseUslOkKey = new FieldDescriptor(@"MoLicenseUslOk");


		/// <summary>
		/// Атрибут OID "Профиль по классификатору V002" (V002Profile).
		/// </summary>
		public static readonly FieldDescriptor V002ProfileKey = new FieldDescriptor(@"V002Profile");
	}
}
