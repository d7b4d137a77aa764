/*
 * Holds the persisted address record stored under FIES.ADDRESS. Its columns are exposed as typed
 * field objects looked up by name in FieldValues, and its city and street as linked records. When
 * the computed Address field is evaluated, CalculateParameter builds a readable address line from
 * the zip code, country, city, street, house, block and flat, reading through City and Street, so
 * both links feed the result. The factory overrides let the base record class create empty or
 * loaded instances of the same type.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Address.Streets;
using App.Records;
using CityModel;
using DataAccess;
using DataObjects;
using EntityFactories;
using KeyFields;
using Schema;
using TextFields;
using Contracts;

namespace AddressModel
{
	/// <summary>
	/// Адрес (FIES.ADDRESS)
	/// </summary>
	[Serializable()]
	public partial class AddressEntity : PersistentRecord
	{
        #region Поля
		
		/// <summary>
		/// Each descriptor carries the same name string that the matching property below uses as
		/// its FieldValues key.
		/// </summary>
		public static readonly FieldDescriptor AddressIdKey = new FieldDescriptor("AddressID");
		
		public static readonly FieldDescriptor HouseKey = new FieldDescriptor("House");
		
		public static readonly FieldDescriptor BlockKey = new FieldDescriptor("Block");
		
		public static readonly FieldDescriptor FlatKey = new FieldDescriptor("Flat");
		
		public static readonly FieldDescriptor ZipCodeKey = new FieldDescriptor("ZIPCode");
		
		public static readonly FieldDescriptor FreeAddressStringKey = new FieldDescriptor("FreeAddressString");
		
		public static readonly FieldDescriptor CityKey = new FieldDescriptor("City");
		
		public static readonly FieldDescriptor StreetKey = new FieldDescriptor("Street");
		
		/// <summary>
		/// Address has no property of its own; its value is produced in CalculateParameter from the
		/// other fields.
		/// </summary>
		public static readonly FieldDescriptor AddressKey = new FieldDescriptor("Address");
		

        #endregion
	
        #region Конструкторы
        /// <summary>
        /// The public constructor binds a new record to the FIES.ADDRESS data name.
        /// </summary>
        public AddressEntity() :
			base("FIES.ADDRESS")
		{
		}

		protected AddressEntity(string DataName)
			: base(DataName)
		{
		}

		protected AddressEntity(ObjectDefinition od, DataContext apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		protected AddressEntity(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Reuses the current data name rather than the fixed table name, so a record made through
		/// the protected string constructor keeps its own name in the empty copy.
		/// </summary>
		protected override EntityRecord CreateEmpty()
		{
			return new AddressEntity(base.GetDataName());
		}
		/// <summary>
		/// Builds a record from a definition, data context and key value, for the base class to
		/// fill when loading.
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object rawValue)
		{
			return new AddressEntity(od, apartment, rawValue);
		}
		
		#endregion
	
		#region Свойства


		/// <summary>
		/// Идентификатор
		/// </summary>
		public IdField AddressId
		{
			get { return (IdField)FieldValues["AddressID"]; }
		}

		/// <summary>
		/// Дом
		/// </summary>
		public FolderRef House
		{
			get { return (FolderRef)FieldValues["House"]; }
		}

		/// <summary>
		/// Корпус
		/// </summary>
		public FolderRef Block
		{
			get { return (FolderRef)FieldValues["Block"]; }
		}

		/// <summary>
		/// Квартира
		/// </summary>
		public FolderRef Flat
		{
			get { return (FolderRef)FieldValues["Flat"]; }
		}

		/// <summary>
		/// Zip-индекс
		/// </summary>
		public FolderRef ZipCode
		{
			get { return (FolderRef)FieldValues["ZIPCode"]; }
		}

		/// <summary>
		/// Строка адреса
		/// </summary>
		public FolderRef FreeAddressString
		{
			get { return (FolderRef)FieldValues["FreeAddressString"]; }
		}

		/// <summary>
		/// Город
		/// </summary>
		public CityEntity City
		{
			// Linked records are kept in the field's Value and assigned through SetValue on the
			// same field.
			get { return (CityEntity)FieldValues["City"].Value; }
			set { FieldValues["City"].SetValue(value); }
		}

		/// <summary>
		/// Улица
		/// </summary>
		public Street Street
		{
			get { return (Street)FieldValues["Street"].Value; }
			set { FieldValues["Street"].SetValue(value); }
		}

		#endregion
	
	


        #region Методы
		/// <summary>
		/// Only the field named Address is computed here; every field, Address included, then goes
		/// on to the base implementation.
		/// </summary>
		protected override void CalculateParameter(FieldValueContext e, FieldDescriptor descriptor)
		{
			// при изменении поля Address формируем строку адреса из его составляющих
			if (((IMonthValue)e.Descriptor).Name=="Address"){
				StringBuilder sb=new StringBuilder();
	
				// The zip code comes from the first non-empty source, in order: the address's own,
				// then the street's, then the city's; at most one is appended.
				if(!String.IsNullOrEmpty(ZipCode.GetText())){
					sb.Append(ZipCode.GetText()).Append(", ");
				}else if(Street!=null && !String.IsNullOrEmpty(Street.StreetZipCode().GetText())){
					sb.Append(Street.StreetZipCode().GetText()).Append(", ");
				}else if(City!=null && !String.IsNullOrEmpty(City.ZipCode.GetText())){
					sb.Append(City.ZipCode.GetText()).Append(", ");
				}
				
				// The city name is appended whenever a city is linked, even if its text is empty,
				// while country and city type are each skipped when empty.
				if(City!=null){
					if(City.Country!=null && !String.IsNullOrEmpty(City.Country.Name.GetText())){
					    sb.Append(City.Country.Name.GetText()).Append(", ");
					}
					if(!String.IsNullOrEmpty(City.CityType.GetText())){
						sb.Append(City.CityType.GetText()).Append(".");
					}
					sb.Append(City.Name.GetText()).Append(", ");				
				}
				
				// Street parts are added only when the street name is non-empty; the type is
				// joined to the name with a dot, so ул and Тверская give ул.Тверская.
				if(Street!=null && !String.IsNullOrEmpty(Street.StreetName().GetText())){
					if(!String.IsNullOrEmpty(Street.StreetType().GetText())){
						sb.Append(Street.StreetType().GetText()).Append(".");
					}
					sb.Append(Street.StreetName().GetText()).Append(", ");
				}
				
				if(!String.IsNullOrEmpty(House.GetText())){
					sb.Append("д.").Append(House.GetText()).Append(", ");
				}
				
				if(!String.IsNullOrEmpty(Block.GetText())){
					sb.Append("корп.").Append(Block.GetText()).Append(", ");
				}
				
				// The flat comes last and gets no trailing separator. Example: own zip empty,
				// street zip 101000, no country, city type г, city Москва, street ул Тверская,
				// house 1, block empty, flat 5 gives 101000, г.Москва, ул.Тверская, д.1, кв.5.
				if(!String.IsNullOrEmpty(Flat.GetText())){
					sb.Append("кв.").Append(Flat.GetText());
				}
				
				// The assembled text becomes the Address value before the base call runs.
				e.SetValue(sb.ToString());
			}
			base.CalculateParameter(e, descriptor);
		}
		#endregion
	}
}
