using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Address.Streets;
using App.Records;
using ChangeTracking;
using CityModel;
using DataAccess;
using DataObjects;
using EntityFactories;
using KeyFields;
using Schema;
using TextFields;
using Values;

namespace AddressModel
{
	/// <summary>
	/// Адрес (FIES.ADDRESS)
	/// </summary>
	[Serializable()]
	public class AddressEntity : PersistentRecord
	{
        #region Поля
		
		public static readonly FieldDescriptor AddressIdKey = new FieldDescriptor("AddressID");
		
		public static readonly FieldDescriptor HouseKey = new FieldDescriptor("House");
		
		public static readonly FieldDescriptor BlockKey = new FieldDescriptor("Block");
		
		public static readonly FieldDescriptor FlatKey = new FieldDescriptor("Flat");
		
		public static readonly FieldDescriptor ZipCodeKey = new FieldDescriptor("ZIPCode");
		
		public static readonly FieldDescriptor FreeAddressStringKey = new FieldDescriptor("FreeAddressString");
		
		public static readonly FieldDescriptor CityKey = new FieldDescriptor("City");
		
		public static readonly FieldDescriptor StreetKey = new FieldDescriptor("Street");
		
		public static readonly FieldDescriptor AddressKey = new FieldDescriptor("Address");
		

        #endregion
	
        #region Конструкторы
        public AddressEntity() :
			base("FIES.ADDRESS")
		{
		}

		/// <summary>
		/// Lets subclasses bind to a data name other than FIES.ADDRESS.
		/// </summary>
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

		protected override EntityRecord CloneEntity()
		{
			// The clone keeps this record's data name, so subclasses bound to another data name
			// clone correctly.
			return new AddressEntity(base.GetDataName());
		}
		protected override EntityRecord CreateEntity(ObjectDefinition od, DataContext apartment, object rawValue)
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
		/// Runs for field changes and acts only on the field named "Address". Whatever value was
		/// being set is replaced by a string built from the other parts. The base call always runs
		/// afterwards, so the base sees the built value. Example: zip "101000", city type "г", city
		/// "N", street type "ул", street "S", house "5", flat "12" gives "101000, г.N, ул.S, д.5,
		/// кв.12".
		/// </summary>
		protected override void ComposeFullAddress(FieldValueContext e, FieldDescriptor descriptor)
		{
			// при изменении поля Address формируем строку адреса из его составляющих
			if (((IMonthValue)e.Field).Name=="Address"){
				StringBuilder sb=new StringBuilder();
	
				// Postcode precedence: the address's own, then the street's, then the city's. At
				// most one is written.
				if(!String.IsNullOrEmpty(ZipCode.Text)){
					sb.Append(ZipCode.Text).Append(", ");
				}else if(Street!=null && !String.IsNullOrEmpty(Street.StreetZipCode.Text)){
					sb.Append(Street.StreetZipCode.Text).Append(", ");
				}else if(City!=null && !String.IsNullOrEmpty(City.ZipCode.Text)){
					sb.Append(City.ZipCode.Text).Append(", ");
				}
				
				// When a city is set its name is always written. Country and type are written only
				// when they have text.
				if(City!=null){
					if(City.Country!=null && !String.IsNullOrEmpty(City.Country.Name.Text)){
					    sb.Append(City.Country.Name.Text).Append(", ");
					}
					if(!String.IsNullOrEmpty(City.CityType.Text)){
						sb.Append(City.CityType.Text).Append(".");
					}
					sb.Append(City.Name.Text).Append(", ");				
				}
				
				// An empty street name drops the whole street part, including its type.
				if(Street!=null && !String.IsNullOrEmpty(Street.StreetName.Text)){
					if(!String.IsNullOrEmpty(Street.StreetType.Text)){
						sb.Append(Street.StreetType.Text).Append(".");
					}
					sb.Append(Street.StreetName.Text).Append(", ");
				}
				
				if(!String.IsNullOrEmpty(House.Text)){
					sb.Append("д.").Append(House.Text).Append(", ");
				}
				
				if(!String.IsNullOrEmpty(Block.Text)){
					sb.Append("корп.").Append(Block.Text).Append(", ");
				}
				
				// Flat is written with no trailing separator. When it is empty the string keeps
				// the ", " after the last part written.
				if(!String.IsNullOrEmpty(Flat.Text)){
					sb.Append("кв.").Append(Flat.Text);
				}
				
				e.SetValue(sb.ToString());
			}
			base.ComposeFullAddress(e, descriptor);
		}
		#endregion
	}
}
