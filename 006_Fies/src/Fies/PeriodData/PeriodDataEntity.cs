using System;
using System.Runtime.Serialization;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using EnumFields;
using Fields;
using Fies.PoliticalDistrict;
using KeyFields;
using Schema;
using TimeFields;




namespace Fies.PeriodData
{
	#region CLASS PeriodDataEntity

	/// <summary>
	/// Представляет класс для сущности 'Данные за период'.
	/// </summary>
	[Serializable]
	public class PeriodDataEntity : PersistentRecord
	{
		/// <summary>
		/// The name passed to the base selects the data definition for period data.
		/// </summary>
		public PeriodDataEntity( ): base("FIES.PERIOD_DATA")
		{
		}

		protected PeriodDataEntity(String DataName): base(DataName)
		{
		}

		protected PeriodDataEntity(ObjectDefinition od, DataContext apartment, object pkValue): base(od, apartment, pkValue)
		{
		}

		protected PeriodDataEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
 
		/// <summary>
		/// Создает вновь экземпляр записи для последующей инициализации его ридером 
		/// (используется динамической загрузкой)
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pk)
		{
			// Returns PeriodDataEntity so that loaded records expose the typed accessors.
			return new PeriodDataEntity(od, apartment, pk);
		}

		/// <summary>
		/// Создает экземпляр записи для последующего клонирования
		/// </summary>
		protected override EntityRecord CreateEmpty()
		{
			// The clone keeps the source record's object definition.
			return new PeriodDataEntity(this.GetDataName());
		}
	

		#region PROPERTIES

		/// <summary>
		/// Получить значение свойства 'Первичный ключ'.
		/// </summary>
		public IdField PeriodDataId
		{
			get { return (IdField) this.__EntityInstance["PeriodDataID"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Дата начала периода'.
		/// </summary>
		public DateTimeField BeginDate
		{
			// Begin and end are separate fields. Nothing in this class checks that EndDate falls
			// after BeginDate.
			get { return (DateTimeField) this.__EntityInstance["BeginDate"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Дата окончания периода'.
		/// </summary>
		public DateTimeField EndDate
		{
			get { return (DateTimeField) this.__EntityInstance["EndDate"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Количество'.
		/// </summary>
		public IntegerField CountData
		{
			get { return (IntegerField) this.__EntityInstance["CountData"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Категория данных'.
		/// </summary>
		public StatusField PeriodDataCategory
		{
			// Category and type are both StatusField, so the cast succeeds for either key.
			// Swapping "PeriodDataCategory" and "PeriodDataType" would exchange the values
			// silently instead of failing.
			get { return (StatusField) this.__EntityInstance["PeriodDataCategory"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Тип данных'.
		/// </summary>
		public StatusField PeriodDataType
		{
			get { return (StatusField) this.__EntityInstance["PeriodDataType"]; }
		}
	
		/// <summary>
		/// Получить значение свойства 'Политический район'.
		/// </summary>
		public PoliticalDistrictEntity PoliticalDistrict
		{
			// Returns the referenced political district. A null reference gives null, and a record
			// of another type throws InvalidCastException.
			get { return (PoliticalDistrictEntity) this.__EntityInstance["PoliticalDistrict"].Value; }
			set { this.__EntityInstance["PoliticalDistrict"].Value = value; }
		}
		#endregion

		/// <summary>
		/// Keys must stay identical to those used by the properties.
		/// </summary>
		public static readonly FieldDescriptor PeriodDataIdColumn = new FieldDescriptor("PeriodDataID");
		public static readonly FieldDescriptor BeginDateColumn = new FieldDescriptor("BeginDate");
		public static readonly FieldDescriptor EndDateColumn = new FieldDescriptor("EndDate");
		public static readonly FieldDescriptor CountDataColumn = new FieldDescriptor("CountData");
		public static readonly FieldDescriptor PeriodDataCategoryColumn = new FieldDescriptor("PeriodDataCategory");
		public static readonly FieldDescriptor PeriodDataTypeColumn = new FieldDescriptor("PeriodDataType");
		public static readonly FieldDescriptor PoliticalDistrictColumn = new FieldDescriptor("PoliticalDistrict");
	}

	#endregion
	
}
