using System;
using App.Records;
using App.Departments;
using DataObjects;
using DataAccess;
using EntityFactories;
using KeyFields;
using TextFields;
using TimeFields;
using Schema;
using Fies.Organizations;

namespace MedicalLicensing
{
	/// <summary>
	/// Класс сущности "Лицензия МО" (MO_LICENSE).
	/// </summary>
	[Serializable]
	public class MoLicenseEntity : PersistentRecord
	{
		/// <summary>
		/// The data name "FIES.MO_LICENSE" must stay equal to the name used in Load and LoadByKey,
		/// so that all three refer to the same stored type.
		/// </summary>
		public MoLicenseEntity(): base("FIES.MO_LICENSE") {}


		/// <summary>
		/// Lets a subclass bind these same accessors to a different stored type name.
		/// </summary>
		protected MoLicenseEntity(string DataName) : base(DataName) {}


		protected MoLicenseEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) {}


		/// <summary>
		/// Deserialization calls this constructor, so removing it breaks restoring a serialized
		/// licence record.
		/// </summary>
		protected MoLicenseEntity(System.Runtime.Serialization.SerializationInfo info,
			    System.Runtime.Serialization.StreamingContext context) : base(info, context) {}


		/// <summary>
		/// The base builds loaded records through this factory. A subclass that doesn't override it
		/// gets plain MoLicenseEntity instances.
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
		{	return new MoLicenseEntity(od, apartment, pkValue); }


		/// <summary>
		/// Passes the instance's own data name rather than the literal, so a record built through
		/// the protected constructor keeps its name in the empty copy.
		/// </summary>
		protected override EntityRecord CreateEmpty() {
			return new MoLicenseEntity(base.DataName);
		}


		/// <summary>
		/// Атрибут сущности "Лицензия МО": Идентификатор (id).
		/// </summary>
		public IdField LicenseId { 
			// Plain fields return the field object itself. Linked records such as Mo and
			// Department return the stored Value instead.
			get { return (IdField)Attributes["MoLicenseID"]; }
		}


		/// <summary>
		/// Атрибут сущности "Лицензия МО": № документа (N_DOC).
		/// </summary>
		public FolderRef DocumentNumber { 
			get { return (FolderRef)Attributes["N_DOC"]; }
		}


		/// <summary>
		/// Атрибут сущности "Лицензия МО": Дата начала (D_START).
		/// </summary>
		public DateTimeField StartDate { 
			get { return (DateTimeField)Attributes["D_START"]; }
		}


		/// <summary>
		/// Атрибут сущности "Лицензия МО": Дата окончания (DATA_E).
		/// </summary>
		public DateTimeField EndDate { 
			get { return (DateTimeField)Attributes["DATA_E"]; }
		}


		/// <summary>
		/// Атрибут сущности "Лицензия МО": Загружено (IsLoaded).
		/// </summary>
		public FlagValue IsLoaded { 
			get { return (FlagValue)Attributes["IsLoaded"]; }
		}


		/// <summary>
		/// Атрибут сущности "Лицензия МО": Рабочий код (WorkCode).
		/// </summary>
		public FolderRef WorkCode { 
			get { return (FolderRef)Attributes["WorkCode"]; }
		}


		/// <summary>
		/// Атрибут сущности "Лицензия МО": МО (Mo).
		/// </summary>
		public AccountInfo Mo { 
			get { return (AccountInfo)Attributes["Mo"].Value; }
			set { Attributes["Mo"].SetValue(value); }
		}


		/// <summary>
		/// Атрибут сущности "Лицензия МО": Подразделение (MoDepartment).
		/// </summary>
		public MoDepartmentEntity Department { 
			get { return (MoDepartmentEntity)Attributes["MoDepartment"].Value; }
			set { Attributes["MoDepartment"].SetValue(value); }
		}


		/// <summary>
		/// Атрибут сущности "Лицензия МО": Регистрационная информация по ОКС СЭМД при лицензировании (MoLicenseUslOks).
		/// </summary>
		public PlanValueSmoSet LicenseApprovals { 
			// This is the child set of care-condition records. Each child points back here through
			// MoLicenseUslOkEntity.MoLicense.
			get { return (PlanValueSmoSet)Attributes["MoLicenseUslOks"]; }
		}


		/// <summary>
		/// Атрибут OID первичного ключа (id).
		/// </summary>
		public static readonly FieldDescriptor LicenseIdKey = new FieldDescriptor(@"MoLicenseID");


		/// <summary>
		/// Атрибут OID "Номер документа" (N_DOC).
		/// </summary>
		public static readonly FieldDescriptor DocumentNumberKey = new FieldDescriptor(@"N_DOC");


		/// <summary>
		/// Атрибут OID "Дата начала" (D_START).
		/// </summary>
		public static readonly FieldDescriptor StartDateKey = new FieldDescriptor(@"D_START");


		/// <summary>
		/// Атрибут OID "Дата окончания" (DATA_E).
		/// </summary>
		public static readonly FieldDescriptor EndDateKey = new FieldDescriptor(@"DATA_E");


		/// <summary>
		/// Атрибут OID "Загружено" (IsLoaded).
		/// </summary>
		public static readonly FieldDescriptor IsLoadedKey = new FieldDescriptor(@"IsLoaded");


		/// <summary>
		/// Атрибут OID "Рабочий код" (WorkCode).
		/// </summary>
		public static readonly FieldDescriptor WorkCodeKey = new FieldDescriptor(@"WorkCode");


		/// <summary>
		/// Атрибут OID "МО" (Mo).
		/// </summary>
		public static readonly FieldDescriptor FacilityKey = new FieldDescriptor(@"Mo");


		/// <summary>
		/// Атрибут OID "Подразделение" (MoDepartment).
		/// </summary>
		public static readonly FieldDescriptor DepartmentKey = new FieldDescriptor(@"MoDepartment");


		/// <summary>
		/// Атрибут OID "Регистрационная информация по ОКС СЭМД при лицензировании" (MoLicenseUslOks).
		/// </summary>
		public static readonly FieldDescriptor LicenseApprovalsKey = new FieldDescriptor(@"MoLicenseUslOks");


		/// <summary>
		/// Загрузить объект.
		/// </summary>
		/// <param name="reload">Перегрузить</param>
		/// <param name="inApartment">Апартамент, в котором наход. объект</param>
		public static MoLicenseEntity Load(bool reload = true, DataContext inApartment = null) 
		{
			// Without a context the record is loaded through EntityRecord. With one, it is loaded
			// within that context.
			if (inApartment == null)
				return (MoLicenseEntity) EntityRecord.Create("FIES.MO_LICENSE", reload);
			
			return (MoLicenseEntity) inApartment.Create("FIES.MO_LICENSE", reload);
		}


		/// <summary>
		/// Загрузить по значению первичного ключа.
		/// </summary>
		/// <param name="pkValue">Значение первичного ключа</param>
		/// <param name="inApartment">Апартамент, в котором наход. объект</param>
		public static MoLicenseEntity LoadByKey(object pkValue, DataContext inApartment = null) 
		{
			if (inApartment == null)
				return (MoLicenseEntity) EntityRecord.Find("FIES.MO_LICENSE", pkValue);
			
			return (MoLicenseEntity) inApartment.Find("FIES.MO_LICENSE", pkValue);
		}


		/// <summary>
		/// New records start with IsLoaded set to false, and the base setup runs first. IsLoaded is
		/// the only default this type sets.
		/// </summary>
		protected override void InitializeDefaults()
		{
			base.InitializeDefaults();
			IsLoaded.SetDefaultValue(false);
		}
	}
}
