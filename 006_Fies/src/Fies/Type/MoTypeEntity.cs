using System;
using App.Records;
using DataObjects;
using DataAccess;
using EntityFactories;
using Schema;
using KeyFields;
using TextFields;

namespace Fies.Type
{
	/// <summary>
	/// Таблица MoTypeEntity
	/// </summary>
	[Serializable]
	public class MoTypeEntity : PersistentRecord
	{
		/// <summary>
		/// Конструктор для таблицы БД MoTypeEntity
		/// </summary>
		public MoTypeEntity()
			: base("FIES.MO_TYPE")
		{
		}

		/// <summary>
		/// Конструктор для наследников
		/// </summary>
		/// <param name="DataName">имя набора данных</param>
		protected MoTypeEntity(string DataName)
			: base(DataName)
		{
		}

		/// <summary>
		/// Конструктор для чтения из базы
		/// </summary>
		/// <param name="od">Описатель базы данных</param>
		/// <param name="apartment">Имя таблицы с данными конкретной записи</param>
		/// <param name="pkValue">Первичный ключ конкретной записи</param>
		protected MoTypeEntity(ObjectDefinition od, DataContext apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// Конструктор для десериализации
		/// </summary>
		/// <param name="info">Контейнер сериализации</param>
		/// <param name="context">Описатель потока</param>
		protected MoTypeEntity(
		System.Runtime.Serialization.SerializationInfo info,
		System.Runtime.Serialization.StreamingContext context)
		: base(info, context)
		{
		}
		/// <summary>
		/// Создание сущности
		/// </summary>
		/// <param name="od">Схема данных</param>
		/// <param name="apartment">Краткое имя</param>
		/// <param name="pkValue">Значение первичного ключа</param>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
		{
			// Returns the concrete type so factory-loaded records expose the typed members.
			return new MoTypeEntity(od, apartment, pkValue);
		}

		protected override EntityRecord CreateEmpty()
		{
			// Keeps the current DataName rather than "FIES.MO_TYPE", so copies of a subclass stay
			// on its data set.
			return new MoTypeEntity(DataName);
		}

		/// <summary>
		/// Ключевое поле для таблицы MO_TYPE
		/// </summary>
		public IdField MoTypeID { get { return (IdField)FieldSet["MoTypeID"]; } }

		/// <summary>
		/// Код категории
		/// </summary>
		public FolderRef Code { get { return (FolderRef)FieldSet["Code"]; } }

		/// <summary>
		/// Наименование категории
		/// </summary>
		public FolderRef Name { get { return (FolderRef)FieldSet["Name"]; } }


		/// <summary>
		/// Descriptor names must match the FieldSet keys used by the properties above, so change
		/// both together.
		/// </summary>
		public static readonly FieldDescriptor _MoTypeID = new FieldDescriptor("MoTypeID");

		/// <summary>
		/// The getters cast to FolderRef, so the fields registered under "Code" and "Name" must be
		/// of that type or reading them throws InvalidCastException.
		/// </summary>
		public static readonly FieldDescriptor _Code = new FieldDescriptor("Code");

		public static readonly FieldDescriptor _Name = new FieldDescriptor("Name");
	}
}
