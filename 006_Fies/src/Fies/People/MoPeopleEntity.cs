using System;
using App.Records;
using DataObjects;
using DataAccess;
using EntityFactories;
using Schema;
using KeyFields;
using Fields;
using Fies.Organizations;

namespace Fies.People
{
	/// <summary>
	/// Таблица MoPeopleEntity
	/// </summary>
	[Serializable]
	public class MoPeopleEntity : PersistentRecord
	{
		/// <summary>
		/// Конструктор для таблицы БД MoPeopleEntity
		/// </summary>
		public MoPeopleEntity()
			: base("FIES.MO_PEOPLE")
		{
		}

		/// <summary>
		/// Конструктор для наследников
		/// </summary>
		/// <param name="DataName">имя набора данных</param>
		protected MoPeopleEntity(string DataName)
			: base(DataName)
		{
		}

		/// <summary>
		/// Конструктор для чтения из базы
		/// </summary>
		/// <param name="od">Описатель базы данных</param>
		/// <param name="apartment">Имя таблицы с данными конкретной записи</param>
		/// <param name="pkValue">Первичный ключ конкретной записи</param>
		protected MoPeopleEntity(ObjectDefinition od, DataContext apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// Конструктор для десериализации
		/// </summary>
		/// <param name="info">Контейнер сериализации</param>
		/// <param name="context">Описатель потока</param>
		protected MoPeopleEntity(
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
			// Returns the concrete type so records loaded through the factory keep
			// MoPeopleEntity's typed members.
			return new MoPeopleEntity(od, apartment, pkValue);
		}

		protected override EntityRecord CreateEmpty()
		{
			// Passes the current DataName rather than "FIES.MO_PEOPLE", so a copy made from a
			// subclass bound to another data set keeps that name.
			return new MoPeopleEntity(DataName);
		}

		/// <summary>
		/// Ключевое поле для таблицы MO_PEOPLE
		/// </summary>
		public IdField MoPeopleID { get { return (IdField)FieldSet["MoPeopleID"]; } }

		/// <summary>
		/// Численность населения на начало года (человек)
		/// </summary>
		public IntegerField PeopleCount { get { return (IntegerField)FieldSet["PeopleCount"]; } }

		/// <summary>
		/// YEAR and MONTH are plain integer fields; no range is enforced here.
		/// </summary>
		public IntegerField YEAR { get { return (IntegerField)FieldSet["YEAR"]; } }

		public IntegerField MONTH { get { return (IntegerField)FieldSet["MONTH"]; } }

		/// <summary>
		/// Unlike the members above, this exposes the stored value cast to AccountInfo rather than
		/// the field object; assignments go through SetValue.
		/// </summary>
		public AccountInfo Mo
		{
			get { return (AccountInfo)FieldSet["Mo"].Value; }
			set { FieldSet["Mo"].SetValue(value); }
		}


		/// <summary>
		/// Each descriptor string must match the key used in the matching FieldSet lookup above, so
		/// rename both together.
		/// </summary>
		public static readonly FieldDescriptor _MoPeopleID = new FieldDescriptor("MoPeopleID");

		public static readonly FieldDescriptor _PeopleCount = new FieldDescriptor("PeopleCount");

		public static readonly FieldDescriptor _YEAR = new FieldDescriptor("YEAR");

		public static readonly FieldDescriptor _MONTH = new FieldDescriptor("MONTH");

		public static readonly FieldDescriptor _Mo = new FieldDescriptor("Mo");
	}
}
