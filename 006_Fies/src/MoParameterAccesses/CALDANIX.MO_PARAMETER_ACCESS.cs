namespace MoParameterAccesses {
    using System;
    /// <summary>
    /// <para>Таблица CALDANIX.MO_PARAMETER_ACCESS</para>
    /// <para>Доступ записи параметра к разделам справочника МО</para>
    /// </summary>
    [Serializable()]
    public class MoParameterAccessEntity : App.Records.PersistentRecord {
        /// <summary>
        /// <para>Инициализация класса.</para>
        /// <para>Доступ записи параметра к разделам справочника МО</para>
        /// </summary>
        public MoParameterAccessEntity() : 
                base("CALDANIX.MO_PARAMETER_ACCESS") {
        }
        
        /// <summary>
        /// <para>Инициализация класса с возможностью вызова из дочерних классов.</para>
        /// <para>Доступ записи параметра к разделам справочника МО</para>
        /// </summary>
        protected MoParameterAccessEntity(string DataName) : 
                base(DataName) {
        }
        
        /// <summary>
        /// Метод создания объекта через конструктор, с возможностью вызова из дочерних классов.
        /// </summary>
        protected MoParameterAccessEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue) {
        }
        
        /// <summary>
        /// Доступ записи параметра к разделам справочника МО.
        /// </summary>
        protected MoParameterAccessEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        /// <summary>
        /// <para>Метод создания экземпляра объекта с помощью пула.</para>
        /// <para>Доступ записи параметра к разделам справочника МО</para>
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition a, DataAccess.DataContext b, object c) {
            // Returns this concrete type, so a subclass has to override CreateNew to get instances
            // of its own type.
            return new MoParameterAccessEntity(a, b, c);
        }
        
        /// <summary>
        /// <para>Метод создания экземпляра объекта с помощью конструктора по умолчанию.</para>
        /// <para>Доступ записи параметра к разделам справочника МО</para>
        /// </summary>
        protected override EntityFactories.EntityRecord CreateEmpty() {
            // Keeps this record's data name rather than the fixed CALDANIX.MO_PARAMETER_ACCESS of
            // the parameterless constructor.
            return new MoParameterAccessEntity(this.GetDataName());
        }

        #region Колонки

        /// <summary>
        /// <para>Идентификатор записи о доступе параметров к разделу справочника МО</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER_ACCESS'. Столбец 'MoParameterAccessID'. Обязательный.</para>
        /// </summary>
        public KeyFields.IdField MoParameterAccessId() {
            // This is the access record's own key, separate from the MoParameterID foreign key
            // that ties it to its parameter.
            return ((KeyFields.IdField)(this.Fields["MoParameterAccessID"]));
        }
        #endregion
        #region Внешние ключи
        
        /// <summary>
        /// <para>Связь с таблицей MO_PARAMETER</para>
        /// <para>Внешний ключ FK_MO_PARAMETER_MO_ACCESS таблицы 'CALDANIX.MO_PARAMETER_ACCESS'</para>
        /// <para>Столбец 'MoParameterID'.</para>
        /// <para>Справочник "Таблица параметров системы показа"</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER_ACCESS'. Столбец 'MoParameterID'. Обязательный.</para>
        /// </summary>
        public MoParameters.MoParameterEntity MoParameter() {
            // Returns the referenced parameter record through the field's Value. The cast throws
            // InvalidCastException if that Value holds another type, and passes null through.
            return ((MoParameters.MoParameterEntity)(this.Fields["MoParameter"].Value));
        }
        
        /// <summary>
        /// <para>Связь с таблицей MO_PARAMETER</para>
        /// <para>Внешний ключ FK_MO_PARAMETER_MO_ACCESS таблицы 'CALDANIX.MO_PARAMETER_ACCESS'</para>
        /// <para>Столбец 'MoParameterID'.</para>
        /// <para>Справочник "Таблица параметров системы показа"</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER_ACCESS'. Столбец 'MoParameterID'. Обязательный.</para>
        /// </summary>
        public void SetMoParameter(MoParameters.MoParameterEntity value) {
            // Writes the 'MoParameter' field, the same key declared in MoParameterProperty and
            // read by MoParameter.
            this.Fields["MoParameter"].SetValue(value);
        }
        
        /// <summary>
        /// <para>Связь с таблицей MO</para>
        /// <para>Внешний ключ FK_MO_ACCESS_MO таблицы 'CALDANIX.MO_PARAMETER_ACCESS'</para>
        /// <para>Столбец 'RecordID'.</para>
        /// <para>Справочник "Медицинские организации"</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER_ACCESS'. Столбец 'RecordID'. Не обязательный.</para>
        /// </summary>
        public Fies.Organizations.AccountInfo MoLink() {
            // Reads the field keyed 'Mo', not 'MoLink', and that key must match MoLinkProperty.
            // The column is marked optional, and a null Value comes back as null from the cast.
            return ((Fies.Organizations.AccountInfo)(this.Fields["Mo"].Value));
        }
        
        /// <summary>
        /// <para>Связь с таблицей MO</para>
        /// <para>Внешний ключ FK_MO_ACCESS_MO таблицы 'CALDANIX.MO_PARAMETER_ACCESS'</para>
        /// <para>Столбец 'RecordID'.</para>
        /// <para>Справочник "Медицинские организации"</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER_ACCESS'. Столбец 'RecordID'. Не обязательный.</para>
        /// </summary>
        public void SetMoLink(Fies.Organizations.AccountInfo value) {
            // Writes the same 'Mo' field that MoLink reads. The column is marked optional, so the
            // organization link may be left unset.
            this.Fields["Mo"].SetValue(value);
        }
        #endregion
        /// <summary>
        /// <para>Поля данных класса.</para>
        /// </summary>
        #region Объявления полей класса
        /// <summary>
        /// Идентификатор записи о доступе параметров к разделу справочника МО
        /// </summary>
        public static readonly Schema.FieldDescriptor MoParameterAccessIdProperty = new Schema.FieldDescriptor("MoParameterAccessID");
        
        /// <summary>
        /// Связь с таблицей MO_PARAMETER
        /// </summary>
        public static readonly Schema.FieldDescriptor MoParameterProperty = new Schema.FieldDescriptor("MoParameter");
        
        /// <summary>
        /// Связь с таблицей MO
        /// </summary>
        public static readonly Schema.FieldDescriptor MoLinkProperty = new Schema.FieldDescriptor("Mo");
        #endregion
    }
}
