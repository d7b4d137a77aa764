/*
 * Presents a stored address row as typed properties and gives two static ways in: Open returns a
 * record from the default path or from a given DataContext, and OpenByKey looks one up by primary
 * key. The id, text and FIAS link fields come back as field objects, the municipality is read and
 * written as a value, and the two related collections come back as PlanValueSmoSet objects.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fies.Organizations;
using KeyFields;
using PlanValues;
using Schema;
using TextFields;

#region App.Addresses
namespace App.Addresses
{
    #region MoAddressEntity
    /// <summary>
    /// Bound to the stored object "CALDANIX.MO_ADDRESS". The default constructor, Open and
    /// OpenByKey repeat this name, so they must change together.
    /// </summary>
    [Serializable()]
    public class MoAddressEntity : PersistentRecord
    {
        public MoAddressEntity() : base("CALDANIX.MO_ADDRESS") { }
        protected MoAddressEntity(string DataName) : base(DataName) { }
        protected MoAddressEntity(ObjectDefinition od,DataContext apartment,object pkValue) : base(od,apartment,pkValue){}
        protected MoAddressEntity(SerializationInfo info, StreamingContext context) : base(info, context){}
        /// <summary>
        /// Keeps the definition, context and key as given, so a record made through this hook is a
        /// MoAddressEntity.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue) { return new MoAddressEntity(od, apartment, pkValue); }
        protected override EntityRecord CreateEmpty() { return new MoAddressEntity(base.DataName); }

		#region Поля
		/// <summary>
		/// The properties below index ObjectData with these same strings as literals, so a key
		/// change has to be made in both places.
		/// </summary>
		public static readonly FieldDescriptor AddressIdColumn = new FieldDescriptor("MoAddressID");
		public static readonly FieldDescriptor AddressColumn = new FieldDescriptor("Address");
		public static readonly FieldDescriptor CodeColumn = new FieldDescriptor("Code");
		public static readonly FieldDescriptor FiasAddrObjIdColumn = new FieldDescriptor("FiasAddrObjID");
		public static readonly FieldDescriptor MunicipalityColumn = new FieldDescriptor("Mo");
		public static readonly FieldDescriptor DepartmentAddressesColumn = new FieldDescriptor("MoDepartmentAddresss");
		public static readonly FieldDescriptor AddressLicenseWorksColumn = new FieldDescriptor("MoAddressLicenseWorks");
		#endregion

		#region Свойства
		/// <summary>
		///  Id адреса
		/// </summary>
		public IdField AddressId
		{
			get
			{
				return (IdField)ObjectData["MoAddressID"];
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
		///  Связь с Фиас
		/// </summary>
		public IdField FiasAddrObjId
		{
			get
			{
				return (IdField)ObjectData["FiasAddrObjID"];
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

		public PlanValueSmoSet DepartmentAddresses
		{
			get
			{
				// Only a getter: the set object itself is returned, so the property can't be
				// reassigned and any change goes through that object.
				return (PlanValueSmoSet)ObjectData["MoDepartmentAddresss"];
			}
		}

		public PlanValueSmoSet AddressLicenseWorks
		{
			get
			{
				return (PlanValueSmoSet)ObjectData["MoAddressLicenseWorks"];
			}
		}
		#endregion

		#region Статические методы для доступа к данным одного объекта
		public static MoAddressEntity Open(bool SafeInstanceMode = true, DataContext apartment = null)
		{
			// With no context the static EntityRecord.Create is used, otherwise that context's
			// Create. SafeInstanceMode, true by default, is passed on in both branches, and the
			// result is cast to this type.
			if (apartment == null)
				return (MoAddressEntity)EntityRecord.Create("CALDANIX.MO_ADDRESS", SafeInstanceMode);
			return (MoAddressEntity)apartment.Create("CALDANIX.MO_ADDRESS", SafeInstanceMode);
		}
    	public static MoAddressEntity OpenByKey(object pkValue, DataContext apartment = null)
		{
			// Mirrors Open, using Find with the given key. pkValue is not checked here, and a null
			// from Find stays null after the cast.
			if (apartment == null)
				return (MoAddressEntity)EntityRecord.Find("CALDANIX.MO_ADDRESS", pkValue);
			return (MoAddressEntity)apartment.Find("CALDANIX.MO_ADDRESS", pkValue);
		}
		#endregion
	}
	#endregion
}
#endregion
