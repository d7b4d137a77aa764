namespace App.Fies.TpFinTypeLink {
    using System;
    using System.Runtime.Serialization;
    using DataObjects;
    using DataAccess;
    using EntityFactories;
    using App.Records;
    using App.Fies.TpFinType;
    using FinancePlan.Settings;
    using KeyFields;
    using Fields;
    using Schema;
    /// <summary>
    /// Таблица связки типов фин. потока и вкладки Администрирование->Настройки на вкладке фин. план
    /// Тип (класс) сущности TpFinTypeLink
    /// </summary>
    /// <remarks> Сгенерировано автоматически </remarks>
    [Serializable()]

    public class TpFinTypeLinkEntity : PersistentRecord {

        #region Объявление внутренних переменных свойств сущности
        #endregion Объявление внутренних переменных свойств сущности

        #region Объявление внутренних переменных свойств, которые являются справочниками 
        #endregion Объявление внутренних переменных свойств, которые являются справочниками

        #region Конструкторы

        /// <summary>
        /// Конструктор (класса) сущности TpFinTypeLink по умолчанию
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public TpFinTypeLinkEntity() : base("FIES.TP_FIN_TYPE_LINK") {

        }

        /// <summary>
        /// Конструктор (класса) сущности TpFinTypeLink по имени DataUnit
        /// </summary>
        /// <param name="DataName">Имя единицы данных</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected TpFinTypeLinkEntity(string DataName) : base(DataName) {

        }

        /// <summary>
        /// Конструктор (класса) сущности TpFinTypeLink, реализующий копирования объекта
        /// </summary>
        /// <param name="od">Объект доступа к данным, из которого будет производится копирование</param>
        /// <param name="apartment">Слой, в котором надо создать копию</param>
        /// <param name="pkValue">Первичный ключ, под которым будет создаваться копия</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected TpFinTypeLinkEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) {

        }

        /// <summary>
        /// Конструктор (класса) сущности TpFinTypeLink, для сериализации
        /// </summary>
        /// <param name="info">Данные сериализации</param>
        /// <param name="context">Контекст сериализации</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected TpFinTypeLinkEntity(SerializationInfo info, StreamingContext context) : base(info, context) {

        }

        /// <summary>
        /// Возвращает новый объект по переданному описанию объектов и слою над которым производить действие
        /// </summary>
        /// <param name="el">Описание объекта (ObjectDefinition)</param>
        /// <param name="ap">Слой над которым производить действие</param>
        /// <param name="pkVal">Идентификатор строки данных</param>
        /// <returns>Экземпляр объекта типа TpFinTypeLink</returns>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected override EntityRecord CreateInstance(ObjectDefinition el, DataContext ap, object pkVal) {

            // The copy is built in context ap under key pkVal and is always a TpFinTypeLinkEntity.
            return new TpFinTypeLinkEntity(el, ap, pkVal);
        }

        /// <summary>
        /// Функция-фабрика для создания объекта данного типа
        /// </summary>
        /// <returns>Новый объект данного типа</returns>
        /// <remarks> Сгенерировано автоматически </remarks>
        protected override EntityRecord CreateEmpty() {

            // The empty object keeps this instance's data unit name but is always created as
            // TpFinTypeLinkEntity.
            return new TpFinTypeLinkEntity((string) this.GetDataName());
        }

        #endregion Конструкторы

        #region Свойства сущности

        /// <summary>
        /// Возвращает описание свойства сущности TpFinTypeLinkID
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public IdField TpFinTypeLinkId { 
    		get { 
                // The field name must match TpFinTypeLinkIdKey below, and a field of another type
                // throws InvalidCastException on the cast.
                return (IdField)this.ObjectDescription["TpFinTypeLinkID"];
    		}
    	} 
        /// <summary>
        /// Возвращает описание свойства сущности Priority
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public IntegerField Priority { 
    		get { 
                // This class sets no default for Priority, so a new link holds whatever the base
                // initialisation assigns.
                return (IntegerField)this.ObjectDescription["Priority"];
    		}
    	} 
		/// <summary>
        /// Возвращает значение свойства-справочника TpFinType
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public TpFinTypeEntity GetTpFinType() { 
            // A link row pairs one flow type with one settings entry. Each reference is set on its
            // own, and neither setter checks the other.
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
        /// Возвращает значение свойства-справочника TpFinSettings
        /// </summary>
        /// <remarks> Сгенерировано автоматически </remarks>
        public TpFinSettingsEntity GetTpFinSettings() { 
            // A null value comes back as null, while a value of another type throws
            // InvalidCastException.
            return (TpFinSettingsEntity)this.ObjectDescription["TpFinSettings"].Value;
        }

		/// <summary>
        /// Устанавливает значение свойства-справочника TpFinSettings
        /// </summary>
        /// <param name="value">Новое значение</param>
        /// <remarks> Сгенерировано автоматически </remarks>
        public void SetTpFinSettings(TpFinSettingsEntity value) { 
            this.ObjectDescription["TpFinSettings"].Value = value;
        }
        #endregion Свойства сущности



        #region Предопределённые константы класса
        /// <summary>
        /// These names repeat the strings used in the Priority getter and the reference accessors,
        /// so renaming a field means changing both places.
        /// </summary>
        public static readonly FieldDescriptor TpFinTypeLinkIdKey = new FieldDescriptor("TpFinTypeLinkID");
        public static readonly FieldDescriptor PriorityKey = new FieldDescriptor("Priority");
        public static readonly FieldDescriptor TpFinTypeKey = new FieldDescriptor("TpFinType");
        public static readonly FieldDescriptor TpFinSettingsKey = new FieldDescriptor("TpFinSettings");
        #endregion Предопределённые константы 

        #region Предопределённые константы перечислений
        #endregion Предопределённые константы перечислений

        #region Дополнительные свойства сущности

        #region Виртуальные колонки 
        #endregion Виртуальные колонки 
        #endregion Дополнительные свойства сущности
    }
}
