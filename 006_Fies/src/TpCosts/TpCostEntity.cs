namespace TpCosts {
    using System;
    using System.Runtime.Serialization;
    using PriteTra.Expression;
    using App.Records;
    using DataAccess;
    using DataObjects;
    using EntityFactories;
    using Fields;
    using KeyFields;
    using TimeFields;
    using TextFields;
    using Schema;
    using Contracts;
    using MonthValues;
    using PlanValues;
    using Fies.PlanPeriods;
    using TpSource;
    using TpOtherSource;
    using TpCostItems;
    
    
    /// <summary>
    /// Затраты согласно Территориальной программе
    /// <br/>(Таблица БД FIES.TP_COST)</summary>
    [global::System.SerializableAttribute()]
    public partial class TpCostEntity : PersistentRecord {
        
        /// <summary>
        /// Имя ключа внешней таблицы
        /// <br/>(=TpCostID)</summary>
        public static readonly FieldDescriptor TpCostIdKey = new FieldDescriptor("TpCostID");
        
        /// <summary>
        /// Дата
        /// <br/>(=TpDate)</summary>
        public static readonly FieldDescriptor TpDateKey = new FieldDescriptor("TpDate");
        
        /// <summary>
        /// Число застрахованных
        /// <br/>(=PeopleCount)</summary>
        public static readonly FieldDescriptor PeopleCountKey = new FieldDescriptor("PeopleCount");
        
        /// <summary>
        /// Среднегодовая численность
        /// <br/>(=PeopleSum)</summary>
        public static readonly FieldDescriptor PeopleSumKey = new FieldDescriptor("PeopleSum");
        
        /// <summary>
        /// 
        /// <br/>(=Descr)</summary>
        public static readonly FieldDescriptor DescriptionKey = new FieldDescriptor("Descr");
        
        /// <summary>
        /// Объём финансирования ТФОМС на обеспечение деятельности ТФОМС
        /// <br/>(=TfomsSum)</summary>
        public static readonly FieldDescriptor TfomsSumKey = new FieldDescriptor("TfomsSum");
        
        /// <summary>
        /// Объём финансирования ТФОМС на обеспечение проведения диспансеризации в стациона
        /// <br/>(=NszZpSum)</summary>
        public static readonly FieldDescriptor NszZpSumKey = new FieldDescriptor("NszZpSum");
        
        /// <summary>
        /// Плата страхователям
        /// <br/>(=SmoSum)</summary>
        public static readonly FieldDescriptor SmoSumKey = new FieldDescriptor("SmoSum");
        
        /// <summary>
        /// Нераспределённый объём ТФОМС
        /// <br/>(=UndistributedSum)</summary>
        public static readonly FieldDescriptor UndistributedSumKey = new FieldDescriptor("UndistributedSum");
        
        /// <summary>
        /// Всего
        /// <br/>(=AllSum)</summary>
        public static readonly FieldDescriptor AllSumKey = new FieldDescriptor("AllSum");
        
        /// <summary>
        /// Сумма по статьям
        /// <br/>(=ItemsSum)</summary>
        public static readonly FieldDescriptor ItemsSumKey = new FieldDescriptor("ItemsSum");
        
        /// <summary>
        /// Регионально обоснованный коэффициент Севера
        /// <br/>(=RegCorrectionCoefficient)</summary>
        public static readonly FieldDescriptor RegCorrectionCoefficientKey = new FieldDescriptor("RegCorrectionCoefficient");
        
        /// <summary>
        /// СМО (%)
        /// <br/>(=SmoPerc)</summary>
        public static readonly FieldDescriptor SmoPercKey = new FieldDescriptor("SmoPerc");
        
        /// <summary>
        /// Финансирование ТФОМС в соответствии с единым подушевым нормативом и расчётом тарифа
        /// <br/>(=FapFunding)</summary>
        public static readonly FieldDescriptor FapFundingKey = new FieldDescriptor("FapFunding");
        
        /// <summary>
        /// Год планирования (вкл.-исключ. в месяцах)
        /// <br/>(=PlanPeriod)</summary>
        public static readonly FieldDescriptor PlanPeriodKey = new FieldDescriptor("PlanPeriod");
        
        /// <summary>
        /// Пред. год (вкл.-исключ. в месяцах)
        /// <br/>(=TpCostPrev)</summary>
        public static readonly FieldDescriptor TpCostPrevKey = new FieldDescriptor("TpCostPrev");
        
        /// <summary>
        /// Источник исходных данных
        /// <br/>(=TpSource)</summary>
        public static readonly FieldDescriptor TpSourceKey = new FieldDescriptor("TpSource");
        
        /// <summary>
        /// Пред. год
        /// <br/>(=TpCostPrevYear)</summary>
        public static readonly FieldDescriptor TpCostPrevYearKey = new FieldDescriptor("TpCostPrevYear");
        
        /// <summary>
        /// Затраты
        /// <br/>(=<see cref="TpCostItemEntity"/>.TpCostID)</summary>
        public static readonly FieldDescriptor TpCostItemsKey = new FieldDescriptor("TpCostItems");
        
        /// <summary>
        /// Прочие источники
        /// <br/>(=<see cref="TpOtherSourceEntity"/>.TpCostID)</summary>
        public static readonly FieldDescriptor TpOtherSourcesKey = new FieldDescriptor("TpOtherSources");
        
        /// <summary>
        /// Расчёт нормативов по источникам
        /// <br/>(=TpCostFapCalculationEntity.TpCostID)</summary>
        public static readonly FieldDescriptor TpCostFapCalculationsKey = new FieldDescriptor("TpCostFapCalculations");
        
        /// <summary>
        /// Идентификатор записи
        /// <br/>(Primary key, =TpCostID)</summary>
        public IdField TpCostId {
            get {
                return ((IdField)(Values["TpCostID"]));
            }
        }
        
        /// <summary>
        /// Дата
        /// <br/>(=TpDate)</summary>
        public DateTimeField TpDate {
            get {
                return ((DateTimeField)(Values["TpDate"]));
            }
        }
        
        /// <summary>
        /// Число застрахованных
        /// <br/>(=PeopleCount)</summary>
        public IntegerField PeopleCount {
            get {
                return ((IntegerField)(Values["PeopleCount"]));
            }
        }
        
        /// <summary>
        /// Среднегодовая численность
        /// <br/>(=PeopleSum)</summary>
        public Amount PeopleSum {
            get {
                return ((Amount)(Values["PeopleSum"]));
            }
        }
        
        /// <summary>
        /// 
        /// <br/>(=Descr)</summary>
        public FolderRef Description {
            get {
                return ((FolderRef)(Values["Descr"]));
            }
        }
        
        /// <summary>
        /// Объём финансирования ТФОМС на обеспечение деятельности ТФОМС
        /// <br/>(=TfomsSum)</summary>
        public Amount TfomsSum {
            get {
                return ((Amount)(Values["TfomsSum"]));
            }
        }
        
        /// <summary>
        /// Объём финансирования ТФОМС на обеспечение проведения диспансеризации в стациона
        /// <br/>(=NszZpSum)</summary>
        public Amount NszZpSum {
            get {
                return ((Amount)(Values["NszZpSum"]));
            }
        }
        
        /// <summary>
        /// Регионально обоснованный коэффициент Севера
        /// <br/>(Doesn't allow NULL, =RegCorrectionCoefficient)</summary>
        public Amount RegCorrectionCoefficient {
            get {
                return ((Amount)(Values["RegCorrectionCoefficient"]));
            }
        }
        
        /// <summary>
        /// СМО (%)
        /// <br/>(Doesn't allow NULL, =SmoPerc)</summary>
        public Amount SmoPercent {
            get {
                return ((Amount)(Values["SmoPerc"]));
            }
        }
        
        /// <summary>
        /// Год планирования (вкл.-исключ. в месяцах)
        /// <br/>(=PlanPeriod)</summary>
        public PlanContext PlanPeriod {
            // Unlike the Amount properties, this returns the referenced value itself rather than
            // the field object, and it can be null.
            get {
                return ((PlanContext)(Values["PlanPeriod"].Value));
            }
            set {
                Values["PlanPeriod"].SetValue(value);
            }
        }
        
        /// <summary>
        /// Источник исходных данных
        /// <br/>(=TpSource)</summary>
        public TpSourceEntity TpSource {
            // Returns the referenced source record rather than the field, so it can be null.
            get {
                return ((TpSourceEntity)(Values["TpSource"].Value));
            }
            set {
                Values["TpSource"].SetValue(value);
            }
        }
        
        /// <summary>
        /// Затраты
        /// <br/>(=<see cref="TpCostItemEntity"/>.TpCostID)</summary>
        public PlanValueSmoSet TpCostItems {
            // These sets are reached through the same Values names as the static descriptors;
            // renaming one without the other breaks the lookup.
            get {
                return ((PlanValueSmoSet)(Values["TpCostItems"]));
            }
        }
        
        /// <summary>
        /// Прочие источники
        /// <br/>(=<see cref="TpOtherSourceEntity"/>.TpCostID)</summary>
        public PlanValueSmoSet TpOtherSources {
            get {
                return ((PlanValueSmoSet)(Values["TpOtherSources"]));
            }
        }
        
        /// <summary>
        /// Расчёт нормативов по источникам
        /// <br/>(=TpCostFapCalculationEntity.TpCostID)</summary>
        public PlanValueSmoSet TpCostFapCalculationList {
            get {
                return ((PlanValueSmoSet)(Values["TpCostFapCalculations"]));
            }
        }
        
        /// <summary>
        /// Binds new records to the FIES.TP_COST table.
        /// </summary>
        public TpCostEntity() : 
                base("FIES.TP_COST") {
        }
        
        /// <summary>
        /// Lets CreateEmpty and derived types keep whatever data name the current instance was
        /// created with.
        /// </summary>
        protected TpCostEntity(string DataName) : 
                base(DataName) {
        }
        
        protected TpCostEntity(ObjectDefinition od, DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue) {
        }
        
        /// <summary>
        /// Required so that the serializable record can be restored from serialized data.
        /// </summary>
        protected TpCostEntity(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
        }
        
        /// <summary>
        /// Makes records loaded for this definition come back as TpCostEntity, so callers can cast
        /// them.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue) {
            return new TpCostEntity(od, apartment, pkValue);
        }
        
        /// <summary>
        /// Passes DataName through so an empty copy keeps the same table mapping as this instance.
        /// </summary>
        protected override EntityRecord CreateEmpty() {
            return new TpCostEntity(DataName);
        }
        
        /// <summary>
        /// The base defaults run first, so these three values win over anything the base assigns.
        /// </summary>
        protected override void InitializeDefaults() {
            base.InitializeDefaults();
            // A coefficient of 1 and a percent of 1 start the record with neutral multipliers, and
            // NszZpSum starts at zero instead of unassigned.
            RegCorrectionCoefficient.SetValue(1m);
            SmoPercent.SetValue(1m);
            NszZpSum.SetValue(0m);
        }

        /// <summary>
        /// When the field being set is TpOtherSources, the incoming value is not stored through the
        /// base. Instead the set's source list is rebuilt from the other-source entries of every
        /// cost item in TpCostItems. Every other field goes to the base unchanged.
        /// </summary>
        protected override void CalculateParameter(FieldValueContext context, FieldDescriptor field) {
            // The path must implement IMonthValue, or this cast throws before any field is
            // handled.
            if (((IMonthValue)context.Descriptor).Name == "TpOtherSources") {
                System.Collections.Generic.List<EntityRecord> sources = ((PlanValueSmoSet)context.Value).GetSmoList();
                // Clearing first makes a repeated call rebuild the list rather than append
                // duplicates. With no cost items, the list ends up empty.
                sources.Clear();
                foreach (EntityRecord item in TpCostItems) {
                    // Every entry in TpCostItems must be a TpCostItemEntity; any other record type
                    // makes this cast throw.
                    foreach (TpOtherSourceEntity otherSource in ((TpCostItemEntity)item).TpOtherSources) {
                        sources.Add(otherSource);
                    }
                }
            } else {
                base.CalculateParameter(context, field);
            }
        }

        
        /// <summary>
        /// Returns the record linked as the previous year, or null when no link is set.
        /// </summary>
        public TpCostEntity GetPreviousYearCost() {
            object value = GetFieldValue(new Path((ExpressionType)TpCostPrevYearKey));
            // The local value may come wrapped in a FieldValueContext, so it is unwrapped before
            // the cast.
            if ((value is FieldValueContext)) {
                value = ((FieldValueContext)(value)).Value;
            }
            return ((TpCostEntity)(value));
        }

        /// <summary>
        /// Returns this year's insured count minus the previous year's. For example, 1200 now and
        /// 1150 before gives 50, and a drop gives a negative number.
        /// </summary>
        public global::System.Nullable<int> GetPeopleCountDifference() {
            object value = GetFieldValue(new Path(new ConfigOption[] { TpCostPrevYearKey, PeopleCountKey }));
            if ((value is FieldValueContext)) {
                value = ((FieldValueContext)(value)).Value;
            }
            // Null means the difference cannot be computed: either this record's count is
            // unassigned, or there is no previous-year record or count.
            if (((ItemFlags)PeopleCount).IsNull() || (value == null)) {
                return null;
            } else {
                // The previous-year value must be a boxed int here; any other numeric type makes
                // the unboxing cast throw.
                return new global::System.Nullable<int>((PeopleCount.AsInt() - ((int)(value))));
            }
        }
    }
}
