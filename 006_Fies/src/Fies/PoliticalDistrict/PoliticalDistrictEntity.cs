using System;
using System.Runtime.Serialization;
using App.Records;
using CityModel;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fields;
using KeyFields;
using Schema;
using TextFields;




namespace Fies.PoliticalDistrict
{
	#region CLASS PoliticalDistrictEntity

	/// <summary>
	/// Представляет класс для сущности 'Политический район'.
	/// </summary>
	[Serializable]
	public class PoliticalDistrictEntity : PersistentRecord
	{
		/// <summary>
		/// The name passed to the base selects the data definition for political districts.
		/// </summary>
		public PoliticalDistrictEntity( ): base("FIES.POLITICAL_DISTRICT")
		{
		}

		protected PoliticalDistrictEntity(String DataName): base(DataName)
		{
		}

		protected PoliticalDistrictEntity(ObjectDefinition od, DataContext apartment, object pkValue): base(od, apartment, pkValue)
		{
		}

		protected PoliticalDistrictEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
 
		/// <summary>
		/// Создает вновь экземпляр записи для последующей инициализации его ридером 
		/// (используется динамической загрузкой)
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pk)
		{
			// Returns PoliticalDistrictEntity so that loaded records expose the typed accessors.
			return new PoliticalDistrictEntity(od, apartment, pk);
		}

		/// <summary>
		/// Создает экземпляр записи для последующего клонирования
		/// </summary>
		protected override EntityRecord CreateEmpty()
		{
			// The clone keeps the source record's object definition.
			return new PoliticalDistrictEntity(this.GetDataName());
		}
	

		#region PROPERTIES

		/// <summary>
		/// Получить значение свойства 'Первичный ключ'.
		/// </summary>
		public IdField PoliticalDistrictId
		{
			get { return (IdField) this.__EntityInstance["PoliticalDistrictID"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Название'.
		/// </summary>
		public FolderRef Name
		{
			get { return (FolderRef) this.__EntityInstance["Name"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Код'.
		/// </summary>
		public IntegerField Code
		{
			// Here the code is an IntegerField, unlike the FolderRef codes of the other geo
			// records. Reading it as FolderRef throws InvalidCastException.
			get { return (IntegerField) this.__EntityInstance["Code"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Город'.
		/// </summary>
		public CityEntity City
		{
			// Returns the referenced city through Value, and a null reference gives null.
			get { return (CityEntity) this.__EntityInstance["City"].Value; }
			set { this.__EntityInstance["City"].Value = value; }
		}
		#endregion

		/// <summary>
		/// Keys must stay identical to those used by the properties.
		/// </summary>
		public static readonly FieldDescriptor PoliticalDistrictIdColumn = new FieldDescriptor("PoliticalDistrictID");
		public static readonly FieldDescriptor NameColumn = new FieldDescriptor("Name");
		public static readonly FieldDescriptor CodeColumn = new FieldDescriptor("Code");
		public static readonly FieldDescriptor CityColumn = new FieldDescriptor("City");
	}

	#endregion
	
}
