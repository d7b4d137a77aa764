using System;
using App.Records;
using DataObjects;
using DataAccess;
using EntityFactories;
using Schema;
using KeyFields;
using Fies.Organizations;

namespace Fies.Soul
{
	/// <summary>
	/// Таблица MoSoulEntity
	/// </summary>
	[Serializable]
	public class MoSoulEntity : PersistentRecord
	{
		/// <summary>
		/// Конструктор для таблицы БД MoSoulEntity
		/// </summary>
		public MoSoulEntity()
			: base("FIES.MO_SOUL")
		{
		}

		/// <summary>
		/// Конструктор для наследников
		/// </summary>
		/// <param name="DataName">имя набора данных</param>
		protected MoSoulEntity(string DataName)
			: base(DataName)
		{
		}

		/// <summary>
		/// Конструктор для чтения из базы
		/// </summary>
		/// <param name="od">Описатель базы данных</param>
		/// <param name="apartment">Имя таблицы с данными конкретной записи</param>
		/// <param name="pkValue">Первичный ключ конкретной записи</param>
		protected MoSoulEntity(ObjectDefinition od, DataContext apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// Конструктор для десериализации
		/// </summary>
		/// <param name="info">Контейнер сериализации</param>
		/// <param name="context">Описатель потока</param>
		protected MoSoulEntity(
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
			// Returns the concrete type so factory-loaded records expose MoSoulID and Mo.
			return new MoSoulEntity(od, apartment, pkValue);
		}

		protected override EntityRecord CreateEmpty()
		{
			// Keeps the current DataName rather than "FIES.MO_SOUL", so copies of a subclass stay
			// on its data set.
			return new MoSoulEntity(DataName);
		}

		/// <summary>
		/// Ключевое поле для таблицы MO_SOUL
		/// </summary>
		public IdField MoSoulID { get { return (IdField)FieldSet["MoSoulID"]; } }

		/// <summary>
		/// Exposes the stored value cast to AccountInfo, not the field object; assignments go
		/// through SetValue.
		/// </summary>
		public AccountInfo Mo
		{
			get { return (AccountInfo)FieldSet["Mo"].Value; }
			set { FieldSet["Mo"].SetValue(value); }
		}


		/// <summary>
		/// Descriptor names must match the FieldSet keys used by MoSoulID and Mo, so change both
		/// together.
		/// </summary>
		public static readonly FieldDescriptor _MoSoulID = new FieldDescriptor("MoSoulID");

		public static readonly FieldDescriptor _Mo = new FieldDescriptor("Mo");
	}
}
