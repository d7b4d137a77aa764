namespace App.Fies.TpFinTypeAgePath {
    using System;
    using System.Runtime.Serialization;
    using DataObjects;
    using DataAccess;
    using EntityFactories;
    using App.Records;
    using App.Fies.TpFinType;
    using global::Fies.AgeGroup;
    using KeyFields;
    using TextFields;
    using EnumFields;
    using Schema;
    using PriteTra.Expression;
    /// <summary>
    /// Путь оплаты возраста
    /// Тип (класс) сущности TpFinTypeAgePath
    /// </summary>
    /// <remarks> Сгенерировано автоматически </remarks>
    [Serializable()]

    public class TpFinTypeAgePathEntity : PersistentRecord {

        #region Объявление внутренних переменных свойств сущности
        /// <summary>
        /// This stays null until ResolveLexem parses a non-empty Lexem field. Objects built by
        /// CloneEmpty or CreateInstance start without it.
        /// </summary>
        private Lexem lexemCache; 
        #endregion Объявление внутренних переменных свойств сущности

        #region Объявление внутренних переменных свойств, которые являются справочниками 
        #endregion Объявление внутренних переменных свойств, которые являются справочниками

        #region Конструкторы

        /// <summary>
        /// Конструктор (класса) сущности TpFinTypeAgePath по умолчанию
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public TpFinTypeAgePathEntity() : base("FIES.TP_FIN_TYPE_AGE_PATH") {

        }

        /// <summary>
        /// Конструктор (класса) сущности TpFinTypeAgePath по имени DataUnit
        /// </summary>
        /// <param name="DataName">Имя единицы данных</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected TpFinTypeAgePathEntity(string DataName) : base(DataName) {

        }

        /// <summary>
        /// Конструктор (класса) сущности TpFinTypeAgePath, реализующий копирования объекта
        /// </summary>
        /// <param name="od">Объект доступа к данным, из которого будет производится копирование</param>
        /// <param name="apartment">Слой, в котором надо создать копию</param>
        /// <param name="pkValue">Первичный ключ, под которым будет создаваться копия</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected TpFinTypeAgePathEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) {

        }

        /// <summary>
        /// Конструктор (класса) сущности TpFinTypeAgePath, для сериализации
        /// </summary>
        /// <param name="info">Данные сериализации</param>
        /// <param name="context">Контекст сериализации</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected TpFinTypeAgePathEntity(SerializationInfo info, StreamingContext context) : base(info, context) {

        }

        /// <summary>
        /// Возвращает новый объект по переданному описанию объектов и слою над которым производить действие
        /// </summary>
        /// <param name="el">Описание объекта (ObjectDefinition)</param>
        /// <param name="ap">Слой над которым производить действие</param>
        /// <param name="pkVal">Идентификатор строки данных</param>
        /// <returns>Экземпляр объекта типа TpFinTypeAgePath</returns>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected override EntityRecord CreateInstance(ObjectDefinition el, DataContext ap, object pkVal) {

            // The copy is built in context ap under key pkVal and is always a
            // TpFinTypeAgePathEntity.
            return new TpFinTypeAgePathEntity(el, ap, pkVal);
        }

        /// <summary>
        /// Функция-фабрика для создания объекта данного типа
        /// </summary>
        /// <returns>Новый объект данного типа</returns>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected override EntityRecord CreateEmpty() {

            // The empty object keeps this instance's data unit name but is always created as
            // TpFinTypeAgePathEntity.
            return new TpFinTypeAgePathEntity((string) this.GetDataName());
        }

        #endregion Конструкторы

        #region Свойства сущности

        /// <summary>
        /// Возвращает описание свойства сущности TpFinTypeAgePathID
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public IdField TpFinTypeAgePathId { 
    		get { 
                return (IdField)this.ObjectDescription["TpFinTypeAgePathID"];
    		}
    	} 

        /// <summary>
        /// Возвращает описание свойства сущности Lexem
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public FolderRef Lexem { 
    		get { 
                return (FolderRef)this.ObjectDescription["Lexem"];
    		}
    	} 

        /// <summary>
        /// Возвращает описание свойства сущности SetValuePlace
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public StatusField SetValuePlace { 
    		get { 
                return (StatusField)this.ObjectDescription["SetValuePlace"];
    		}
    	} 
		/// <summary>
        /// Возвращает значение свойства-справочника TpFinType
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public TpFinTypeEntity GetTpFinType() { 
            // A null value comes back as null, while a value of another type throws
            // InvalidCastException. The same holds for GetAgeGroup.
            return (TpFinTypeEntity)this.ObjectDescription["TpFinType"].Value;
        }

		/// <summary>
        /// Устанавливает значение свойства-справочника TpFinType
        /// </summary>
        /// <param name="value">Новое значение</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        public void SetTpFinType(TpFinTypeEntity value) { 
            this.ObjectDescription["TpFinType"].Value = value;
        }

		/// <summary>
        /// Возвращает значение свойства-справочника AgeGroup
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public AgeGroupEntity GetAgeGroup() { 
            return (AgeGroupEntity)this.ObjectDescription["AgeGroup"].Value;
        }

		/// <summary>
        /// Устанавливает значение свойства-справочника AgeGroup
        /// </summary>
        /// <param name="value">Новое значение</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        public void SetAgeGroup(AgeGroupEntity value) { 
            this.ObjectDescription["AgeGroup"].Value = value;
        }
        #endregion Свойства сущности



        #region Предопределённые константы класса
        /// <summary>
        /// These names repeat the strings used in the property getters and reference accessors, so
        /// keep both in step.
        /// </summary>
        public static readonly FieldDescriptor TpFinTypeAgePathIdKey = new FieldDescriptor("TpFinTypeAgePathID");
        public static readonly FieldDescriptor LexemKey = new FieldDescriptor("Lexem");
        public static readonly FieldDescriptor SetValuePlaceKey = new FieldDescriptor("SetValuePlace");
        public static readonly FieldDescriptor TpFinTypeKey = new FieldDescriptor("TpFinType");
        public static readonly FieldDescriptor AgeGroupKey = new FieldDescriptor("AgeGroup");
        #endregion Предопределённые константы 

        #region Предопределённые константы перечислений
        #endregion Предопределённые константы перечислений

        #region Дополнительные свойства сущности

        #region Виртуальные колонки 
        #endregion Виртуальные колонки 
        #endregion Дополнительные свойства сущности

        #region Вспомогательные методы

        /// <summary>
        /// Получить выражение ( TpFinTypeAgePath.Lexem as Expression )
        /// </summary>
        /// <returns>Выражение</returns>
        /// <remarks>Сгенерировано автоматически</remarks>
        public Lexem ResolveLexem() {

            if (null != this.lexemCache) {

                return this.lexemCache;
            }
            // In this expression Lexem is the FolderRef property, because a member name wins over
            // a type name here. In type positions, such as the return type and the lexemCache
            // field, Lexem still means the parsed-expression type. Renaming the property changes
            // which one this line reaches.
            if (Lexem.IsEmpty()) {

                // An empty field returns null and caches nothing, so callers must handle null. The
                // emptiness check repeats on each call until the field holds text.
                return null;
            }
            // The parse happens once and is kept for the life of this object. Later edits to the
            // Lexem field are not parsed again by this method.
            this.lexemCache = LexemFactory.Parse(this.Lexem.GetText());
            return this.lexemCache;
        }        

        /// <summary>
        /// Установка значений класса, в соответствии описанием свойств - значениями по умолчанию
        /// </summary>  
        protected override void InitializeDefaults() {

            base.InitializeDefaults(); // Это метод(функция) обязательно должна присутствовать в любом классе
            // This runs after the base, so every new age path starts with SetValuePlace 0.
            SetValuePlace.Value = 0;
        }

        #endregion Вспомогательные методы
    }
}
