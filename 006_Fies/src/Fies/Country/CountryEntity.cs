using System;
using System.Runtime.Serialization;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using KeyFields;
using Schema;
using TextFields;




namespace Fies.Country
{
	#region CLASS CountryEntity

	/// <summary>
	/// Представляет класс для сущности 'Страна'.
	/// </summary>
	[Serializable]
	public class CountryEntity : PersistentRecord
	{
		/// <summary>
		/// The name passed to the base selects the data definition this record uses, so it must
		/// stay in step with the schema.
		/// </summary>
		public CountryEntity( ): base("FIES.COUNTRY")
		{
		}

		protected CountryEntity(String DataName): base(DataName)
		{
		}

		protected CountryEntity(ObjectDefinition od, DataContext apartment, object pkValue): base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// Used on deserialization; the base restores the field values from info.
		/// </summary>
		protected CountryEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
 
		/// <summary>
		/// Создает вновь экземпляр записи для последующей инициализации его ридером 
		/// (используется динамической загрузкой)
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pk)
		{
			// Must build this concrete type so that records loaded by the reader expose the typed
			// properties below. A subclass that does not override this gets CountryEntity
			// instances instead.
			return new CountryEntity(od, apartment, pk);
		}

		/// <summary>
		/// Создает экземпляр записи для последующего клонирования
		/// </summary>
		protected override EntityRecord CreateEmpty()
		{
			// The blank takes this record's object definition rather than the default name, so a
			// clone stays bound to the same definition as its source.
			return new CountryEntity(this.GetDataName());
		}
	

		#region PROPERTIES

		/// <summary>
		/// Получить значение свойства 'Первичный ключ'.
		/// </summary>
		public IdField CountryId
		{
			// The key must match CountryIdColumn exactly. The cast throws InvalidCastException if
			// the stored field is of another type.
			get { return (IdField) this.__EntityInstance["CountryID"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Название'.
		/// </summary>
		public FolderRef Name
		{
			get { return (FolderRef) this.__EntityInstance["Name"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Код ОКСМ'.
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
		/// Получить значение свойства 'Полное название'.
		/// </summary>
		public FolderRef FullName
		{
			get { return (FolderRef) this.__EntityInstance["FullName"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Международный код (аббр.)'.
		/// </summary>
		public FolderRef Alpha2
		{
			get { return (FolderRef) this.__EntityInstance["Alpha2"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Международный код (полн.)'.
		/// </summary>
		public FolderRef Alpha3
		{
			get { return (FolderRef) this.__EntityInstance["Alpha3"]; }
		}
		#endregion

		/// <summary>
		/// These descriptors use the same keys as the property accessors, so rename both together.
		/// </summary>
		public static readonly FieldDescriptor CountryIdColumn = new FieldDescriptor("CountryID");
		public static readonly FieldDescriptor NameColumn = new FieldDescriptor("Name");
		public static readonly FieldDescriptor CodeColumn = new FieldDescriptor("Code");
		public static readonly FieldDescriptor OkatoColumn = new FieldDescriptor("Okato");
		public static readonly FieldDescriptor FullNameColumn = new FieldDescriptor("FullName");
		public static readonly FieldDescriptor Alpha2Column = new FieldDescriptor("Alpha2");
		public static readonly FieldDescriptor Alpha3Column = new FieldDescriptor("Alpha3");
	}

	#endregion
	
}
