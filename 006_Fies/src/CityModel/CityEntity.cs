/*
 * Holds the persisted city record stored under FIES.CITY. Its name, codes, type, zip code and
 * status are exposed as typed field objects looked up by name in FieldValues. Country, Region and
 * Rajon are linked records read through each field's Value and written through SetValue, while
 * Streets and PoliticalDistricts return the field object itself as a PlanValueSmoSet.
 * AddressEntity reads Name, CityType, ZipCode and Country.Name from this record when it builds its
 * address line, so empty type, zip or country name values leave those parts out of that line.
 */
using System;
using System.Runtime.Serialization;
using Address.Regions;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fields;
using Fies.Country;
using Fies.Rajon;
using KeyFields;
using Schema;
using TextFields;

namespace CityModel
{
	/// <summary>
	/// Город (FIES.CITY)
	/// </summary>
	[Serializable()]
	public class CityEntity : PersistentRecord
	{
        #region Поля
		
		/// <summary>
		/// Each descriptor carries the same name string that the matching property below uses as
		/// its FieldValues key.
		/// </summary>
		public static readonly FieldDescriptor CityIdKey = new FieldDescriptor("CityID");
		
		public static readonly FieldDescriptor NameKey = new FieldDescriptor("Name");
		
		public static readonly FieldDescriptor CodeKey = new FieldDescriptor("Code");
		
		public static readonly FieldDescriptor OkatoKey = new FieldDescriptor("Okato");
		
		public static readonly FieldDescriptor CityTypeKey = new FieldDescriptor("CityType");
		
		public static readonly FieldDescriptor ZipCodeKey = new FieldDescriptor("ZIPCode");
		
		public static readonly FieldDescriptor StatusKey = new FieldDescriptor("Status");

		public static readonly FieldDescriptor CountryKey = new FieldDescriptor("Country");

		public static readonly FieldDescriptor RegionKey = new FieldDescriptor("Region");

		public static readonly FieldDescriptor RajonKey = new FieldDescriptor("Rajon");

		/// <summary>
		/// Streets and PoliticalDistricts name collection fields rather than single values or
		/// links.
		/// </summary>
		public static readonly FieldDescriptor StreetsKey = new FieldDescriptor("Streets");

		public static readonly FieldDescriptor PoliticalDistrictsKey = new FieldDescriptor("PoliticalDistricts");

		#endregion
    
        #region Конструкторы
        /// <summary>
        /// The public constructor binds a new record to the FIES.CITY data name.
        /// </summary>
        public CityEntity() :
			base("FIES.CITY")
		{
		}

		protected CityEntity(string DataName)
			: base(DataName)
		{
		}

		protected CityEntity(ObjectDefinition od, DataContext apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		protected CityEntity(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Reuses the current data name rather than the fixed table name, so a record made through
		/// the protected string constructor keeps its own name in the empty copy.
		/// </summary>
		protected override EntityRecord CreateEmpty()
		{
			return new CityEntity(base.GetDataName());
		}
		/// <summary>
		/// Builds a record from a definition, data context and key value, for the base class to
		/// fill when loading.
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object rawValue)
		{
			return new CityEntity(od, apartment, rawValue);
		}
		
		#endregion
    
		#region Свойства
		

		/// <summary>
		/// Идентификатор
		/// </summary>
		public IdField CityId
		{
			get { return (IdField)FieldValues["CityID"]; }
		}

		/// <summary>
		/// Наименование
		/// </summary>
		public FolderRef Name
		{
			// AddressEntity appends this name whenever the city is linked, even if the text is
			// empty.
			get { return (FolderRef)FieldValues["Name"]; }
		}

		/// <summary>
		/// ГАС ГМУ код
		/// </summary>
		public FolderRef Code
		{
			get { return (FolderRef)FieldValues["Code"]; }
		}

		/// <summary>
		/// ОКАТО
		/// </summary>
		public FolderRef Okato
		{
			get { return (FolderRef)FieldValues["Okato"]; }
		}

		/// <summary>
		/// Вид
		/// </summary>
		public FolderRef CityType
		{
			// AddressEntity puts this type in front of the city name, joined with a dot, and skips
			// it when empty.
			get { return (FolderRef)FieldValues["CityType"]; }
		}

		/// <summary>
		/// Почтовый индекс
		/// </summary>
		public FolderRef ZipCode
		{
			// AddressEntity falls back to this zip code only when both the address's own and the
			// street's zip codes are empty.
			get { return (FolderRef)FieldValues["ZIPCode"]; }
		}

		/// <summary>
		/// Статус
		/// </summary>
		public IntegerField Status
		{
			get { return (IntegerField)FieldValues["Status"]; }
		}

		/// <summary>
		/// Страна
		/// </summary>
		public CountryEntity Country
		{
			// The getter casts the stored Value to CountryEntity; the setter replaces it through
			// SetValue on the same field.
			get { return (CountryEntity)FieldValues["Country"].Value; }
			set { FieldValues["Country"].SetValue(value); }
		}

		/// <summary>
		/// Регион
		/// </summary>
		public Region Region
		{
			get { return (Region)FieldValues["Region"].Value; }
			set { FieldValues["Region"].SetValue(value); }
		}

		/// <summary>
		/// Район
		/// </summary>
		public RajonEntity Rajon
		{
			get { return (RajonEntity)FieldValues["Rajon"].Value; }
			set { FieldValues["Rajon"].SetValue(value); }
		}

		/// <summary>
		/// Улицы
		/// </summary>
		public PlanValueSmoSet Streets
		{
			// Returns the collection field itself, so callers work on the set directly instead of
			// assigning a new one.
			get { return (PlanValueSmoSet)FieldValues["Streets"]; }
		}

		/// <summary>
		/// Политический округ
		/// </summary>
		public PlanValueSmoSet PoliticalDistricts
		{
			get { return (PlanValueSmoSet)FieldValues["PoliticalDistricts"]; }
		}
		
		#endregion
	
    
    }
}
