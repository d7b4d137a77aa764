/*
 * Presents a stored department row as typed properties. Code, name, address, short name, the
 * head's three name parts and phone come back as FolderRef field objects. EditDate comes back as a
 * DateTimeField, PeopleCount as an IntegerField and DepartmentType as a StatusField, so callers
 * read and change these values through those objects. Only Municipality unwraps a Value and has a
 * setter, and the license and department-address collections come back as PlanValueSmoSet objects.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using EnumFields;
using Fields;
using Fies.Organizations;
using KeyFields;
using PlanValues;
using Schema;
using TextFields;
using TimeFields;

#region App.Departments
namespace App.Departments
{
    #region MoDepartmentEntity
    /// <summary>
    /// Department record bound to "CALDANIX.MO_DEPARTMENT". The default constructor passes this
    /// name to the base.
    /// </summary>
    [Serializable()]
    public class MoDepartmentEntity : PersistentRecord
    {
        public MoDepartmentEntity() : base("CALDANIX.MO_DEPARTMENT") { }
        protected MoDepartmentEntity(string DataName) : base(DataName) { }
        protected MoDepartmentEntity(ObjectDefinition od,DataContext apartment,object pkValue) : base(od,apartment,pkValue){}
        /// <summary>
        /// Passes serialization info and context straight to the base; this class has no instance
        /// state of its own to restore.
        /// </summary>
        protected MoDepartmentEntity(SerializationInfo info, StreamingContext context) : base(info, context){}
        /// <summary>
        /// Keeps the definition, context and key as given, so a record made through this hook is a
        /// MoDepartmentEntity.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue) { return new MoDepartmentEntity(od, apartment, pkValue); }
        /// <summary>
        /// Uses the current DataName instead of the literal, so an empty record made from one
        /// opened under another name keeps that name.
        /// </summary>
        protected override EntityRecord CreateEmpty() { return new MoDepartmentEntity(base.DataName); }

		#region Поля
		/// <summary>
		/// Each property below repeats its descriptor's key as a literal in ObjectData, so a key
		/// change must be made in both places.
		/// </summary>
		public static readonly FieldDescriptor DepartmentIdColumn = new FieldDescriptor("MoDepartmentID");
		public static readonly FieldDescriptor CodeColumn = new FieldDescriptor("Code");
		public static readonly FieldDescriptor NameColumn = new FieldDescriptor("Name");
		public static readonly FieldDescriptor AddressColumn = new FieldDescriptor("Address");
		public static readonly FieldDescriptor ShortNameColumn = new FieldDescriptor("ShortName");
		/// <summary>
		/// The head-name and phone keys Fam_ruk_sp, Im_ruk_sp, Ot_ruk_sp and Phone_sp differ from
		/// the property names HeadFamilyName, HeadFirstName, HeadPatronymic and Phone, so search by
		/// the key string when tracing a column.
		/// </summary>
		public static readonly FieldDescriptor HeadFamilyNameColumn = new FieldDescriptor("Fam_ruk_sp");
		public static readonly FieldDescriptor HeadFirstNameColumn = new FieldDescriptor("Im_ruk_sp");
		public static readonly FieldDescriptor HeadPatronymicColumn = new FieldDescriptor("Ot_ruk_sp");
		public static readonly FieldDescriptor PhoneColumn = new FieldDescriptor("Phone_sp");
		public static readonly FieldDescriptor EditDateColumn = new FieldDescriptor("EditDate");
		public static readonly FieldDescriptor PeopleCountColumn = new FieldDescriptor("PeopleCount");
		public static readonly FieldDescriptor DepartmentTypeColumn = new FieldDescriptor("DepartmentType");
		/// <summary>
		/// This is the same key Mo as on the address record; the matching property below unwraps it
		/// as an AccountInfo.
		/// </summary>
		public static readonly FieldDescriptor MunicipalityColumn = new FieldDescriptor("Mo");
		public static readonly FieldDescriptor FapFundingColumn = new FieldDescriptor("FapFunding");
		public static readonly FieldDescriptor LicensesColumn = new FieldDescriptor("MoLicenses");
		public static readonly FieldDescriptor DepartmentAddressesColumn = new FieldDescriptor("MoDepartmentAddresss");
		#endregion

		#region Свойства
		/// <summary>
		///  ID объекта
		/// </summary>
		public IdField DepartmentId
		{
			get
			{
				return (IdField)ObjectData["MoDepartmentID"];
			}
		}

		/// <summary>
		///  Код объекта
		/// </summary>
		public FolderRef Code
		{
			get
			{
				return (FolderRef)ObjectData["Code"];
			}
		}

		/// <summary>
		///  Наименование объекта
		/// </summary>
		public FolderRef Name
		{
			get
			{
				return (FolderRef)ObjectData["Name"];
			}
		}

		/// <summary>
		///  Адрес объекта
		/// </summary>
		public FolderRef Address
		{
			get
			{
				return (FolderRef)ObjectData["Address"];
			}
		}

		/// <summary>
		///  Сокращённое наименование
		/// </summary>
		public FolderRef ShortName
		{
			get
			{
				return (FolderRef)ObjectData["ShortName"];
			}
		}

		/// <summary>
		///  Фамилия руководителя
		/// </summary>
		public FolderRef HeadFamilyName
		{
			get
			{
				return (FolderRef)ObjectData["Fam_ruk_sp"];
			}
		}

		/// <summary>
		///  Имя руководителя
		/// </summary>
		public FolderRef HeadFirstName
		{
			get
			{
				return (FolderRef)ObjectData["Im_ruk_sp"];
			}
		}

		/// <summary>
		///  Отчество руководителя
		/// </summary>
		public FolderRef HeadPatronymic
		{
			get
			{
				return (FolderRef)ObjectData["Ot_ruk_sp"];
			}
		}

		/// <summary>
		///  Контактный телефон
		/// </summary>
		public FolderRef Phone
		{
			get
			{
				return (FolderRef)ObjectData["Phone_sp"];
			}
		}

		/// <summary>
		///  Дата внесения изменений
		/// </summary>
		public DateTimeField EditDate
		{
			get
			{
				return (DateTimeField)ObjectData["EditDate"];
			}
		}

		/// <summary>
		///  Число обслуживаемых
		/// </summary>
		public IntegerField PeopleCount
		{
			get
			{
				return (IntegerField)ObjectData["PeopleCount"];
			}
		}

		/// <summary>
		///  Тип объекта
		/// </summary>
		public StatusField DepartmentType
		{
			get
			{
				return (StatusField)ObjectData["DepartmentType"];
			}
		}

		public AccountInfo Municipality
		{
			get
			{
				// Null passes through the cast, so an unset municipality reads as null; a stored
				// value of another type throws InvalidCastException.
				return (AccountInfo)ObjectData["Mo"].Value;
			}
			set
			{
				ObjectData["Mo"].SetValue(value);
			}
		}

		public PlanValueSmoSet Licenses
		{
			get
			{
				// Getter only: the set object itself is returned, so the property can't be
				// reassigned and changes go through that object.
				return (PlanValueSmoSet)ObjectData["MoLicenses"];
			}
		}

		public PlanValueSmoSet DepartmentAddresses
		{
			get
			{
				// The key MoDepartmentAddresss matches the address record's key letter for letter,
				// and lookups by string need that exact spelling.
				return (PlanValueSmoSet)ObjectData["MoDepartmentAddresss"];
			}
		}
		#endregion
	}
	#endregion
}
#endregion
