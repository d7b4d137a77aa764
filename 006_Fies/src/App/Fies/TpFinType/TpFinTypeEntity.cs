namespace App.Fies.TpFinType {
    using System;
    using System.Runtime.Serialization;
    using DataObjects;
    using DataAccess;
    using EntityFactories;
    using App.Records;
    using KeyFields;
    using TextFields;
    using EnumFields;
    using PlanSections;
    using ParameterGroups;
    using PlanValues;
    using Schema;
    using PriteTra.Expression;
    /// <summary>
    /// Тип фин. потока
    /// Тип (класс) сущности TpFinType
    /// </summary>
    /// <remarks> Сгенерировано автоматически </remarks>
    [Serializable()]

    public class TpFinTypeEntity : PersistentRecord {

        #region Объявление внутренних переменных свойств сущности
        /// <summary>
        /// These hold the parsed forms of GroupLexem, Condition and SoulSumRealLexem, filled lazily
        /// by the Resolve methods. Null means not parsed yet or the field was empty. They are
        /// private, so objects built by CloneEmpty or CreateInstance start with no cache.
        /// </summary>
        private Lexem groupLexemCache; 
        private Lexem conditionCache; 
        private Lexem soulSumRealLexemCache; 
        #endregion Объявление внутренних переменных свойств сущности

        #region Объявление внутренних переменных свойств, которые являются справочниками 
        #endregion Объявление внутренних переменных свойств, которые являются справочниками

        #region Конструкторы

        /// <summary>
        /// Конструктор (класса) сущности TpFinType по умолчанию
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public TpFinTypeEntity() : base("FIES.TP_FIN_TYPE") {

        }

        /// <summary>
        /// Конструктор (класса) сущности TpFinType по имени DataUnit
        /// </summary>
        /// <param name="DataName">Имя единицы данных</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected TpFinTypeEntity(string DataName) : base(DataName) {

        }

        /// <summary>
        /// Конструктор (класса) сущности TpFinType, реализующий копирования объекта
        /// </summary>
        /// <param name="od">Объект доступа к данным, из которого будет производится копирование</param>
        /// <param name="apartment">Слой, в котором надо создать копию</param>
        /// <param name="pkValue">Первичный ключ, под которым будет создаваться копия</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected TpFinTypeEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) {

        }

        /// <summary>
        /// Конструктор (класса) сущности TpFinType, для сериализации
        /// </summary>
        /// <param name="info">Данные сериализации</param>
        /// <param name="context">Контекст сериализации</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected TpFinTypeEntity(SerializationInfo info, StreamingContext context) : base(info, context) {

        }

        /// <summary>
        /// Возвращает новый объект по переданному описанию объектов и слою над которым производить действие
        /// </summary>
        /// <param name="el">Описание объекта (ObjectDefinition)</param>
        /// <param name="ap">Слой над которым производить действие</param>
        /// <param name="pkVal">Идентификатор строки данных</param>
        /// <returns>Экземпляр объекта типа TpFinType</returns>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected override EntityRecord CreateInstance(ObjectDefinition el, DataContext ap, object pkVal) {

            // The base calls this to build a copy in context ap under key pkVal. It always yields
            // a TpFinTypeEntity, even for a derived instance.
            return new TpFinTypeEntity(el, ap, pkVal);
        }

        /// <summary>
        /// Функция-фабрика для создания объекта данного типа
        /// </summary>
        /// <returns>Новый объект данного типа</returns>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected override EntityRecord CreateEmpty() {

            // The empty object keeps this instance's data unit name, which differs from
            // FIES.TP_FIN_TYPE when a derived class passed its own name. It is always created as
            // TpFinTypeEntity.
            return new TpFinTypeEntity((string) this.GetDataName());
        }

        #endregion Конструкторы

        #region Свойства сущности

        /// <summary>
        /// Возвращает описание свойства сущности TpFinTypeID
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public IdField TpFinTypeId { 
    		get { 
                // The field names in these getters must match the strings in the FieldDescriptor
                // constants below. A field of another type throws InvalidCastException on the
                // cast.
                return (IdField)this.ObjectDescription["TpFinTypeID"];
    		}
    	} 

        /// <summary>
        /// Возвращает описание свойства сущности Condition
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public FolderRef Condition { 
    		get { 
                return (FolderRef)this.ObjectDescription["Condition"];
    		}
    	} 

        /// <summary>
        /// Возвращает описание свойства сущности GroupLexem
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public FolderRef GroupLexem { 
    		get { 
                return (FolderRef)this.ObjectDescription["GroupLexem"];
    		}
    	} 

        /// <summary>
        /// Возвращает описание свойства сущности Name
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public FolderRef Name { 
    		get { 
                return (FolderRef)this.ObjectDescription["Name"];
    		}
    	} 
        /// <summary>
        /// Возвращает описание свойства сущности NeedAgeSplit
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public FlagValue NeedAgeSplit { 
    		get { 
                return (FlagValue)this.ObjectDescription["NeedAgeSplit"];
    		}
    	} 
        /// <summary>
        /// Возвращает описание свойства сущности SoulSumRealLexem
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public FolderRef SoulSumRealLexem { 
    		get { 
                return (FolderRef)this.ObjectDescription["SoulSumRealLexem"];
    		}
    	} 

        /// <summary>
        /// Возвращает описание свойства сущности CalcType
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public StatusField CalcType { 
    		get { 
                return (StatusField)this.ObjectDescription["CalcType"];
    		}
    	} 
		/// <summary>
        /// Возвращает значение свойства-справочника PlanSection
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public PlanItem GetPlanSection() { 
            // A null value comes back as null, while a value of another type throws
            // InvalidCastException.
            return (PlanItem)this.ObjectDescription["PlanSection"].Value;
        }

		/// <summary>
        /// Устанавливает значение свойства-справочника PlanSection
        /// </summary>
        /// <param name="value">Новое значение</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        public void SetPlanSection(PlanItem value) { 
            this.ObjectDescription["PlanSection"].Value = value;
        }

		/// <summary>
        /// Возвращает значение свойства-справочника ParameterGroup
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public ParameterGroupEntity GetParameterGroup() { 
            return (ParameterGroupEntity)this.ObjectDescription["ParameterGroup"].Value;
        }

		/// <summary>
        /// Устанавливает значение свойства-справочника ParameterGroup
        /// </summary>
        /// <param name="value">Новое значение</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        public void SetParameterGroup(ParameterGroupEntity value) { 
            this.ObjectDescription["ParameterGroup"].Value = value;
        }

        /// <summary>
        /// Возвращает описание свойства сущности TpLinks
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public PlanValueSmoSet TpLinks { 
    		get { 
                return (PlanValueSmoSet)this.ObjectDescription["TpLinks"];
    		}
    	} 

        /// <summary>
        /// Возвращает описание свойства сущности TpFinCoefs
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public PlanValueSmoSet TpFinCoefs { 
    		get { 
                return (PlanValueSmoSet)this.ObjectDescription["TpFinCoefs"];
    		}
    	} 

        /// <summary>
        /// Возвращает описание свойства сущности TpFinTypeAgePaths
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public PlanValueSmoSet TpFinTypeAgePaths { 
    		get { 
                return (PlanValueSmoSet)this.ObjectDescription["TpFinTypeAgePaths"];
    		}
    	} 

        #endregion Свойства сущности
        #region Методы для создания объекта
        
        /// <summary>
        /// "Фабрика" создает экземпляр объект (класса) данной сущности
        /// </summary>
        /// <param name="noData">Создавать объект без данных</param>
        /// <param name="obj">Объект, создающий данный объект</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        public static TpFinTypeEntity CreateNew(bool noData = true, DataContext obj = null) {

            if (null == obj) {

                // Without a context the global factory creates the record; with one, the record is
                // created inside that context. The cast throws InvalidCastException if the data
                // unit resolves to a type that is not TpFinTypeEntity.
                return (TpFinTypeEntity)EntityRecord.Create("FIES.TP_FIN_TYPE", noData);
            } else {

                return (TpFinTypeEntity)obj.Create("FIES.TP_FIN_TYPE", noData);
            }
        }

        /// <summary>
        /// "Фабрика" создает экземпляр объект (класса) данной сущности
        /// </summary>
        /// <param name="obj">Объект, создающий данный объект</param>
        /// <param name="val">Значение первичного ключа создаваемого обекта</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        public static TpFinTypeEntity LoadByKey(object val, DataContext obj = null) {

            if (null == obj) {

                // val is the primary key of the record to load. The context and cast rules are the
                // same as in CreateNew.
                return (TpFinTypeEntity)EntityRecord.Find("FIES.TP_FIN_TYPE", val);
            } else {

                return (TpFinTypeEntity)obj.Find("FIES.TP_FIN_TYPE", val);
            }
        }

        #endregion Методы для создания объекта



        #region Предопределённые константы класса
        /// <summary>
        /// These names repeat the strings used in the property getters, so renaming a field means
        /// changing both places. PopulateChildren reads the last three.
        /// </summary>
        public static readonly FieldDescriptor TpFinTypeIdKey = new FieldDescriptor("TpFinTypeID");
        public static readonly FieldDescriptor ConditionKey = new FieldDescriptor("Condition");
        public static readonly FieldDescriptor GroupLexemKey = new FieldDescriptor("GroupLexem");
        public static readonly FieldDescriptor NameKey = new FieldDescriptor("Name");
        public static readonly FieldDescriptor NeedAgeSplitKey = new FieldDescriptor("NeedAgeSplit");
        public static readonly FieldDescriptor SoulSumRealLexemKey = new FieldDescriptor("SoulSumRealLexem");
        public static readonly FieldDescriptor CalcTypeKey = new FieldDescriptor("CalcType");
        public static readonly FieldDescriptor PlanSectionKey = new FieldDescriptor("PlanSection");
        public static readonly FieldDescriptor ParameterGroupKey = new FieldDescriptor("ParameterGroup");
        public static readonly FieldDescriptor TpLinksKey = new FieldDescriptor("TpLinks");
        public static readonly FieldDescriptor TpFinCoefsKey = new FieldDescriptor("TpFinCoefs");
        public static readonly FieldDescriptor TpFinTypeAgePathsKey = new FieldDescriptor("TpFinTypeAgePaths");
        #endregion Предопределённые константы 

        #region Предопределённые константы перечислений
        #endregion Предопределённые константы перечислений

        #region Дополнительные свойства сущности

        #region Виртуальные колонки 
        #endregion Виртуальные колонки 
        #endregion Дополнительные свойства сущности

        #region Вспомогательные методы

        /// <summary>
        /// Получить выражение ( TpFinType.GroupLexem as Expression )
        /// </summary>
        /// <returns>Выражение</returns>
        /// <remarks>Сгенерировано автоматически</remarks>
        public Lexem ResolveGroupLexem() {

            if (null != this.groupLexemCache) {

                return this.groupLexemCache;
            }
            if (GroupLexem.IsEmpty()) {

                // An empty field yields null and caches nothing, so callers must handle null. The
                // field is checked again on every call until it holds text.
                return null;
            }
            // The parse happens at most once per instance and the result is kept in
            // groupLexemCache. Later calls return it without reading GroupLexem, so an edit to
            // GroupLexem after the first call is not reflected here.
            this.groupLexemCache = LexemFactory.Parse(this.GroupLexem.GetText());
            return this.groupLexemCache;
        }        

        /// <summary>
        /// Получить выражение ( TpFinType.Condition as Expression )
        /// </summary>
        /// <returns>Выражение</returns>
        /// <remarks>Сгенерировано автоматически</remarks>
        public Lexem ResolveCondition() {

            if (null != this.conditionCache) {

                return this.conditionCache;
            }
            if (Condition.IsEmpty()) {

                // An empty Condition returns null without caching, so callers have to treat null
                // as having no expression.
                return null;
            }
            // This follows the same rule as ResolveGroupLexem. The first parse of Condition is
            // kept for the life of this object, and later edits to the field are not parsed again.
            this.conditionCache = LexemFactory.Parse(this.Condition.GetText());
            return this.conditionCache;
        }        

        /// <summary>
        /// Получить выражение ( TpFinType.SoulSumRealLexem as Expression )
        /// </summary>
        /// <returns>Выражение</returns>
        /// <remarks>Сгенерировано автоматически</remarks>
        public Lexem ResolveSoulSumRealLexem() {

            if (null != this.soulSumRealLexemCache) {

                return this.soulSumRealLexemCache;
            }
            if (SoulSumRealLexem.IsEmpty()) {

                // An empty field returns null and leaves the cache unset.
                return null;
            }
            // This follows the same rule: SoulSumRealLexem is parsed once and reused, and edits
            // after the first call are not seen.
            this.soulSumRealLexemCache = LexemFactory.Parse(this.SoulSumRealLexem.GetText());
            return this.soulSumRealLexemCache;
        }        

        /// <summary>
        /// Установка значений класса, в соответствии описанием свойств - значениями по умолчанию
        /// </summary>  
        protected override void InitializeDefaults() {

            base.InitializeDefaults(); // Это метод(функция) обязательно должна присутствовать в любом классе
            // This runs after the base, so these values replace whatever the base assigned. A new
            // flow type starts with NeedAgeSplit false and CalcType 0.
            NeedAgeSplit.Value = false;
            CalcType.Value = 0;
        }

        /// <summary>
        /// Дополняет набор правил дочерними коллекциями сущности
        /// </summary>
        /// <param name="context">Контекст</param>
        /// <returns>Набор правил</returns>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected override RuleSet Validate(RoleContext context) {

            // This starts from the base rule set and adds the three child collections to it. A
            // child set not named here gets no rule from this method.
            RuleSet rules = base.Validate(context);
            // The keys passed here must name the same fields as the TpFinTypeAgePaths, TpFinCoefs
            // and TpLinks getters.
            this.ValidateChildren(context, TpFinTypeAgePathsKey, rules);
            this.ValidateChildren(context, TpFinCoefsKey, rules);
            this.ValidateChildren(context, TpLinksKey, rules);
            return rules;
        }

        #endregion Вспомогательные методы
    }
}
