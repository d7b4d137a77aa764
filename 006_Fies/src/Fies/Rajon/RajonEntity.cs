using System;
using System.Runtime.Serialization;
using Address.Regions;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using KeyFields;
using Schema;
using TextFields;




namespace Fies.Rajon
{
	#region CLASS RajonEntity

	/// <summary>
	/// Представляет класс для сущности 'Район'.
	/// </summary>
	[Serializable]
	public class RajonEntity : PersistentRecord
	{
		/// <summary>
		/// Same display name as DistrictEntity, but it has its own data definition and refers to a
		/// Region instead of a City.
		/// </summary>
		public RajonEntity( ): base("FIES.RAJON")
		{
		}

		protected RajonEntity(String DataName): base(DataName)
		{
		}

		protected RajonEntity(ObjectDefinition od, DataContext apartment, object pkValue): base(od, apartment, pkValue)
		{
		}

		protected RajonEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
 
		/// <summary>
		/// Создает вновь экземпляр записи для последующей инициализации его ридером 
		/// (используется динамической загрузкой)
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pk)
		{
			// Returns RajonEntity so that loaded records expose the typed accessors.
			return new RajonEntity(od, apartment, pk);
		}

		/// <summary>
		/// Создает экземпляр записи для последующего клонирования
		/// </summary>
		protected override EntityRecord CreateEmpty()
		{
			// The clone keeps the source record's object definition.
			return new RajonEntity(this.GetDataName());
		}
	

		#region PROPERTIES

		/// <summary>
		/// Получить значение свойства 'Первичный ключ'.
		/// </summary>
		public IdField RajonId
		{
			get { return (IdField) this.__EntityInstance["RajonID"]; }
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
		/// Получить значение свойства 'Регион'.
		/// </summary>
		public Region Region
		{
			// Returns the referenced Region through Value, and a null reference gives null.
			get { return (Region) this.__EntityInstance["Region"].Value; }
			set { this.__EntityInstance["Region"].Value = value; }
		}
		#endregion

		/// <summary>
		/// Keys must stay identical to those used by the properties.
		/// </summary>
		public static readonly FieldDescriptor RajonIdColumn = new FieldDescriptor("RajonID");
		public static readonly FieldDescriptor NameColumn = new FieldDescriptor("Name");
		public static readonly FieldDescriptor CodeColumn = new FieldDescriptor("Code");
		public static readonly FieldDescriptor OkatoColumn = new FieldDescriptor("Okato");
		public static readonly FieldDescriptor RegionColumn = new FieldDescriptor("Region");
	}

	#endregion
	
}
