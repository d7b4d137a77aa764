using System;
using App.Records;
using DataObjects;
using DataAccess;
using EntityFactories;
using Schema;
using TextFields;
using TimeFields;

namespace Fies.Oksm
{
	/// <summary>
	/// Таблица O001OksmEntity
	/// </summary>
	[Serializable]
	public class O001OksmEntity : PersistentRecord
	{
		/// <summary>
		/// Конструктор для таблицы БД O001OksmEntity
		/// </summary>
		public O001OksmEntity()
			: base("FIES.O001_OKSM")
		{
		}

		/// <summary>
		/// Конструктор для наследников
		/// </summary>
		/// <param name="DataName">имя набора данных</param>
		protected O001OksmEntity(string DataName)
			: base(DataName)
		{
		}

		/// <summary>
		/// Конструктор для чтения из базы
		/// </summary>
		/// <param name="od">Описатель базы данных</param>
		/// <param name="apartment">Имя таблицы с данными конкретной записи</param>
		/// <param name="pkValue">Первичный ключ конкретной записи</param>
		protected O001OksmEntity(ObjectDefinition od, DataContext apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// Конструктор для десериализации
		/// </summary>
		/// <param name="info">Контейнер сериализации</param>
		/// <param name="context">Описатель потока</param>
		protected O001OksmEntity(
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
			// Returns the concrete type so factory-loaded records expose the classifier columns.
			return new O001OksmEntity(od, apartment, pkValue);
		}

		protected override EntityRecord CreateEmpty()
		{
			// Keeps the current DataName rather than "FIES.O001_OKSM", so copies of a subclass
			// stay on its data set.
			return new O001OksmEntity(DataName);
		}

		/// <summary>
		/// Код страны (KODSTRAN из VV)
		/// </summary>
		public FolderRef KOD { get { return (FolderRef)FieldSet["KOD"]; } }

		/// <summary>
		/// Короткое наименование страны на русском языке (сокращенная версия)
		/// </summary>
		public FolderRef NAME11 { get { return (FolderRef)FieldSet["NAME11"]; } }

		/// <summary>
		/// Полное наименование страны на русском языке
		/// </summary>
		public FolderRef NAME12 { get { return (FolderRef)FieldSet["NAME12"]; } }

		/// <summary>
		/// Двухсимвольный буквенный код страны
		/// </summary>
		public FolderRef ALFA2 { get { return (FolderRef)FieldSet["ALFA2"]; } }

		/// <summary>
		/// Трехсимвольный буквенный код страны
		/// </summary>
		public FolderRef ALFA3 { get { return (FolderRef)FieldSet["ALFA3"]; } }

		/// <summary>
		/// Полное наименование страны на английском языке
		/// </summary>
		public FolderRef NOMDESCR { get { return (FolderRef)FieldSet["NOMDESCR"]; } }

		/// <summary>
		/// Дата акта об утверждении
		/// </summary>
		public FolderRef NOMAKT { get { return (FolderRef)FieldSet["NOMAKT"]; } }

		/// <summary>
		/// Дата последнего обновления
		/// </summary>
		public DateTimeField DATA_UPD { get { return (DateTimeField)FieldSet["DATA_UPD"]; } }


		/// <summary>
		/// Unlike the other tables, no IdField member or descriptor is declared here. Each
		/// descriptor name must match the FieldSet key its property reads.
		/// </summary>
		public static readonly FieldDescriptor _KOD = new FieldDescriptor("KOD");

		public static readonly FieldDescriptor _NAME11 = new FieldDescriptor("NAME11");

		public static readonly FieldDescriptor _NAME12 = new FieldDescriptor("NAME12");

		/// <summary>
		/// ALFA2 and ALFA3 are separate columns, and nothing here keeps them consistent with each
		/// other or with KOD.
		/// </summary>
		public static readonly FieldDescriptor _ALFA2 = new FieldDescriptor("ALFA2");

		public static readonly FieldDescriptor _ALFA3 = new FieldDescriptor("ALFA3");

		public static readonly FieldDescriptor _NOMDESCR = new FieldDescriptor("NOMDESCR");

		/// <summary>
		/// NOMAKT is read as FolderRef even though it holds a date, while only DATA_UPD is a
		/// DateTimeField, so date handling must treat the two differently.
		/// </summary>
		public static readonly FieldDescriptor _NOMAKT = new FieldDescriptor("NOMAKT");

		public static readonly FieldDescriptor _DATA_UPD = new FieldDescriptor("DATA_UPD");
	}
}
