namespace MoParameterItems {
    using System;
    /// <summary>
    /// <para>Таблица CALDANIX.MO_PARAMETER_ITEM</para>
    /// <para>Значения для параметров проведения процедур</para>
    /// </summary>
    [Serializable()]
    public class MoParameterItemEntity : App.Records.PersistentRecord {
        /// <summary>
        /// <para>Инициализация класса.</para>
        /// <para>Значения для параметров проведения процедур</para>
        /// </summary>
        public MoParameterItemEntity() : 
                base("CALDANIX.MO_PARAMETER_ITEM") {
        }
        
        /// <summary>
        /// <para>Инициализация класса с возможностью вызова из дочерних классов.</para>
        /// <para>Значения для параметров проведения процедур</para>
        /// </summary>
        protected MoParameterItemEntity(string DataName) : 
                base(DataName) {
        }
        
        /// <summary>
        /// Метод создания объекта через конструктор, с возможностью вызова из дочерних классов.
        /// </summary>
        protected MoParameterItemEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue) {
        }
        
        /// <summary>
        /// Значения для параметров проведения процедур.
        /// </summary>
        protected MoParameterItemEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        /// <summary>
        /// <para>Метод создания экземпляра объекта с помощью пула.</para>
        /// <para>Значения для параметров проведения процедур</para>
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition a, DataAccess.DataContext b, object c) {
            // Returns this concrete type, so a subclass has to override CreateNew to get instances
            // of its own type.
            return new MoParameterItemEntity(a, b, c);
        }
        
        /// <summary>
        /// <para>Метод создания экземпляра объекта с помощью конструктора по умолчанию.</para>
        /// <para>Значения для параметров проведения процедур</para>
        /// </summary>
        protected override EntityFactories.EntityRecord CreateEmpty() {
            // Keeps this record's data name rather than the fixed CALDANIX.MO_PARAMETER_ITEM of
            // the parameterless constructor.
            return new MoParameterItemEntity(this.GetDataName());
        }

        #region Колонки

        /// <summary>
        /// <para>Идентификатор параметра</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER_ITEM'. Столбец 'MoParameterItemID'. Обязательный.</para>
        /// </summary>
        public KeyFields.IdField MoParameterItemId() {
            // This is the key of the value item itself. The parameter it belongs to comes through
            // the MoParameterID foreign key.
            return ((KeyFields.IdField)(this.Fields["MoParameterItemID"]));
        }
        
        /// <summary>
        /// <para>Дата актуальности записи</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER_ITEM'. Столбец 'DateBegin'. Обязательный.</para>
        /// </summary>
        public TimeFields.DateTimeField BeginDate() {
            // DateBegin gets no value in SetDefaults, although the column is marked required.
            return ((TimeFields.DateTimeField)(this.Fields["DateBegin"]));
        }
        
        /// <summary>
        /// <para>Дата прекращения актуальности</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER_ITEM'. Столбец 'DateEnd'. Обязательный.</para>
        /// </summary>
        public TimeFields.DateTimeField EndDate() {
            // DateEnd gets no value in SetDefaults either, and this column is also marked
            // required.
            return ((TimeFields.DateTimeField)(this.Fields["DateEnd"]));
        }
        
        /// <summary>
        /// <para>Дата начала операции редактирования записи</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER_ITEM'. Столбец 'EditDate'. Обязательный.</para>
        /// </summary>
        public TimeFields.DateTimeField EditDate() {
            // SetDefaults fills this with the date part of the synced time, not with the local
            // clock.
            return ((TimeFields.DateTimeField)(this.Fields["EditDate"]));
        }
        #endregion
        #region Внешние ключи
        
        /// <summary>
        /// <para>Связь с таблицей MO</para>
        /// <para>Внешний ключ FK_MO_ACCESS_MO таблицы 'CALDANIX.MO_PARAMETER_ITEM'</para>
        /// <para>Столбец 'RecordID'.</para>
        /// <para>Справочник "Медицинские организации"</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER_ITEM'. Столбец 'RecordID'. Обязательный.</para>
        /// </summary>
        public Fies.Organizations.AccountInfo MoLink() {
            // Reads the field keyed 'Mo'. Here the column is marked required, unlike the same link
            // in MO_PARAMETER_ACCESS.
            return ((Fies.Organizations.AccountInfo)(this.Fields["Mo"].Value));
        }
        
        /// <summary>
        /// <para>Связь с таблицей MO</para>
        /// <para>Внешний ключ FK_MO_ACCESS_MO таблицы 'CALDANIX.MO_PARAMETER_ITEM'</para>
        /// <para>Столбец 'RecordID'.</para>
        /// <para>Справочник "Медицинские организации"</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER_ITEM'. Столбец 'RecordID'. Обязательный.</para>
        /// </summary>
        public void SetMoLink(Fies.Organizations.AccountInfo value) {
            this.Fields["Mo"].SetValue(value);
        }
        
        /// <summary>
        /// <para>Связь с таблицей MO_PARAMETER</para>
        /// <para>Внешний ключ FK_MO_PARAMETER_PARAMETER_ITEM таблицы 'CALDANIX.MO_PARAMETER_ITEM'</para>
        /// <para>Столбец 'MoParameterID'.</para>
        /// <para>Справочник "Таблица параметров системы показа"</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER_ITEM'. Столбец 'MoParameterID'. Обязательный.</para>
        /// </summary>
        public MoParameters.MoParameterEntity MoParameter() {
            // Returns the parent parameter through the field's Value. The cast passes null through
            // and throws InvalidCastException for any other type.
            return ((MoParameters.MoParameterEntity)(this.Fields["MoParameter"].Value));
        }
        
        /// <summary>
        /// <para>Связь с таблицей MO_PARAMETER</para>
        /// <para>Внешний ключ FK_MO_PARAMETER_PARAMETER_ITEM таблицы 'CALDANIX.MO_PARAMETER_ITEM'</para>
        /// <para>Столбец 'MoParameterID'.</para>
        /// <para>Справочник "Таблица параметров системы показа"</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER_ITEM'. Столбец 'MoParameterID'. Обязательный.</para>
        /// </summary>
        public void SetMoParameter(MoParameters.MoParameterEntity value) {
            // Writes the 'MoParameter' field, the key declared in MoParameterProperty.
            this.Fields["MoParameter"].SetValue(value);
        }
        
        /// <summary>
        /// <para>Дочерняя коллекция строк таблицы CALDANIX.MO_PARAMETER_ITEM.MO_PARAMETER_VALUE</para>
        /// </summary>
        public PlanValueSmoSet MoParameterValues() {
            // Holds the child rows of MO_PARAMETER_VALUE under the key 'MoParameterValues', the
            // same key as in MoParameterValuesProperty.
            return ((PlanValueSmoSet)(this.Fields["MoParameterValues"]));
        }
        #endregion
        /// <summary>
        /// <para>Метод, вызывается после присваивания значений по умолчанию.</para>
        /// </summary>
        protected override void InitializeDefaults() {
            base.InitializeDefaults();
            // Runs after base.SetDefaults, so this value wins. The .Date call drops the time of
            // day, so a synced time of 14:35 is stored as 00:00 of the same day.
            this.EditDate().SetValue(AppConfiguration.ConfigDefaults.GetSyncedTime().Date); /* $PO_SET_DEFAULT_VALUE|EditDate|DATETIME$ */
        }
        
        /// <summary>
        /// <para>Поля данных класса.</para>
        /// </summary>
        #region Объявления полей класса
        /// <summary>
        /// Идентификатор параметра
        /// </summary>
        public static readonly Schema.FieldDescriptor MoParameterItemIdProperty = new Schema.FieldDescriptor("MoParameterItemID");
        
        /// <summary>
        /// Дата актуальности записи
        /// </summary>
        public static readonly Schema.FieldDescriptor BeginDateProperty = new Schema.FieldDescriptor("DateBegin");
        
        /// <summary>
        /// Дата прекращения актуальности
        /// </summary>
        public static readonly Schema.FieldDescriptor EndDateProperty = new Schema.FieldDescriptor("DateEnd");
        
        /// <summary>
        /// Дата начала операции редактирования записи
        /// </summary>
        public static readonly Schema.FieldDescriptor EditDateProperty = new Schema.FieldDescriptor("EditDate");
        
        /// <summary>
        /// Связь с таблицей MO
        /// </summary>
        public static readonly Schema.FieldDescriptor MoLinkProperty = new Schema.FieldDescriptor("Mo");
        
        /// <summary>
        /// Связь с таблицей MO_PARAMETER
        /// </summary>
        public static readonly Schema.FieldDescriptor MoParameterProperty = new Schema.FieldDescriptor("MoParameter");
        
        /// <summary>
        /// <para>Дочерняя коллекция строк таблицы CALDANIX.MO_PARAMETER_ITEM.MO_PARAMETER_VALUE</para>
        /// </summary>
        public static readonly Schema.FieldDescriptor MoParameterValuesProperty = new Schema.FieldDescriptor("MoParameterValues");
        #endregion
    }
}
