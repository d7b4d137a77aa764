using System;
using System.Runtime.Serialization;
using App.Records;
using CityModel;
using DataAccess;
using DataObjects;
using EntityFactories;
using KeyFields;
using Schema;
using TextFields;




namespace Fies.District
{
	#region CLASS DistrictEntity

	/// <summary>
	/// Представляет класс для сущности 'Район'.
	/// </summary>
	[Serializable]
	public class DistrictEntity : PersistentRecord
	{
		/// <summary>
		/// Shares the display name 'Район' with RajonEntity but selects its own data definition.
		/// </summary>
		public DistrictEntity( ): base("FIES.DISTRICT")
		{
		}

		protected DistrictEntity(String DataName): base(DataName)
		{
		}

		protected DistrictEntity(ObjectDefinition od, DataContext apartment, object pkValue): base(od, apartment, pkValue)
		{
		}

		protected DistrictEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
 
		/// <summary>
		/// Создает вновь экземпляр записи для последующей инициализации его ридером 
		/// (используется динамической загрузкой)
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pk)
		{
			// Returns DistrictEntity so that loaded records carry the typed accessors. Subclasses
			// must override this to get their own type back.
			return new DistrictEntity(od, apartment, pk);
		}

		/// <summary>
		/// Создает экземпляр записи для последующего клонирования
		/// </summary>
		protected override EntityRecord CreateEmpty()
		{
			// The clone keeps the source record's object definition.
			return new DistrictEntity(this.GetDataName());
		}
	

		#region PROPERTIES

		/// <summary>
		/// Получить значение свойства 'Первичный ключ'.
		/// </summary>
		public IdField DistrictId
		{
			get { return (IdField) this.__EntityInstance["DistrictID"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Название'.
		/// </summary>
		public FolderRef Name
		{
			get { return (FolderRef) this.__EntityInstance["Name"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Код ОКФС'.
		/// </summary>
		public FolderRef Code
		{
			get { return (FolderRef) this.__EntityInstance["Code"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Код ОКАТО'.
		/// </summary>
		public FolderRef Okato
		{
			get { return (FolderRef) this.__EntityInstance["Okato"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Город'.
		/// </summary>
		public CityEntity City
		{
			// This returns the referenced record through Value, not the field itself. A null
			// reference casts to null rather than throwing.
			get { return (CityEntity) this.__EntityInstance["City"].Value; }
			// Writes through the same field's Value that the getter reads.
			set { this.__EntityInstance["City"].Value = value; }
		}
		#endregion

		/// <summary>
		/// Keys must stay identical to the indexer keys used by the properties.
		/// </summary>
		public static readonly FieldDescriptor DistrictIdColumn = new FieldDescriptor("DistrictID");
		public static readonly FieldDescriptor NameColumn = new FieldDescriptor("Name");
		public static readonly FieldDescriptor CodeColumn = new FieldDescriptor("Code");
		public static readonly FieldDescriptor OkatoColumn = new FieldDescriptor("Okato");
		public static readonly FieldDescriptor CityColumn = new FieldDescriptor("City");
	}

	#endregion
	
}
