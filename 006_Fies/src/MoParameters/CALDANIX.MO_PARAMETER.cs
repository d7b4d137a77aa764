namespace MoParameters {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    /// <summary>
    /// <para>Таблица CALDANIX.MO_PARAMETER</para>
    /// <para>Параметры группы 'Engg' (Параметры проведения группы процедур)</para>
    /// </summary>
    [Serializable()]
    public class MoParameterEntity : App.Records.PersistentRecord {
        /// <summary>
        /// <para>Инициализация класса.</para>
        /// <para>Параметры группы 'Engg' (Параметры проведения группы процедур)</para>
        /// </summary>
        public MoParameterEntity() : 
                base("CALDANIX.MO_PARAMETER") {
        }
        
        /// <summary>
        /// <para>Инициализация класса с возможностью вызова из дочерних классов.</para>
        /// <para>Параметры группы 'Engg' (Параметры проведения группы процедур)</para>
        /// </summary>
        protected MoParameterEntity(string DataName) : 
                base(DataName) {
        }
        
        /// <summary>
        /// Метод создания объекта через конструктор, с возможностью вызова из дочерних классов.
        /// </summary>
        protected MoParameterEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue) {
        }
        
        /// <summary>
        /// Параметры группы 'Engg' (Параметры проведения группы процедур).
        /// </summary>
        protected MoParameterEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        /// <summary>
        /// <para>Метод создания экземпляра объекта с помощью пула.</para>
        /// <para>Параметры группы 'Engg' (Параметры проведения группы процедур)</para>
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition a, DataAccess.DataContext b, object c) {
            // Returns this concrete type, so a subclass that does not override CreateNew gets
            // MoParameterEntity instances from the pool, not instances of its own type.
            return new MoParameterEntity(a, b, c);
        }
        
        /// <summary>
        /// <para>Метод создания экземпляра объекта с помощью конструктора по умолчанию.</para>
        /// <para>Параметры группы 'Engg' (Параметры проведения группы процедур)</para>
        /// </summary>
        protected override EntityFactories.EntityRecord CreateEmpty() {
            // Uses this record's own data name instead of the parameterless constructor, which
            // always binds to CALDANIX.MO_PARAMETER, so a subclass built with another name keeps
            // that name.
            return new MoParameterEntity(this.GetDataName());
        }

        #region Колонки

        /// <summary>
        /// <para>Идентификатор параметра</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER'. Столбец 'MoParameterID'. Обязательный.</para>
        /// </summary>
        public KeyFields.IdField MoParameterId() {
            return ((KeyFields.IdField)(this.Fields["MoParameterID"]));
        }
        
        /// <summary>
        /// <para>Название</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER'. Столбец 'Name'. Обязательный.</para>
        /// </summary>
        public TextFields.FolderRef Name() {
            return ((TextFields.FolderRef)(this.Fields["Name"]));
        }
        
        /// <summary>
        /// <para>Это лексема</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER'. Столбец 'IsParamEditableLexem'. Обязательный.</para>
        /// </summary>
        public TextFields.FolderRef IsParamEditable() {
            // The field key is 'IsParamEditableLexem', not the method name, and it must stay equal
            // to the key in IsParamEditableProperty.
            return ((TextFields.FolderRef)(this.Fields["IsParamEditableLexem"]));
        }
        
        /// <summary>
        /// <para>Назначение параметра</para>
        /// <para>Таблица 'CALDANIX.MO_PARAMETER'. Столбец 'AccessType'. Обязательный.</para>
        /// </summary>
        public EnumFields.StatusField AccessType() {
            return ((EnumFields.StatusField)(this.Fields["AccessType"]));
        }
        #endregion
        #region Дочерние таблицы
        
        /// <summary>
        /// <para>Дочерняя коллекция строк таблицы CALDANIX.MO_PARAMETER.MO_PARAMETER_SECTION</para>
        /// </summary>
        public PlanValueSmoSet MoParameterSections() {
            return ((PlanValueSmoSet)(this.Fields["MoParameterSections"]));
        }
        
        /// <summary>
        /// <para>Дочерняя коллекция строк таблицы CALDANIX.MO_PARAMETER.MO_PARAMETER_ITEM</para>
        /// </summary>
        public PlanValueSmoSet MoParameterItems() {
            return ((PlanValueSmoSet)(this.Fields["MoParameterItems"]));
        }
        
        /// <summary>
        /// <para>Дочерняя коллекция строк таблицы CALDANIX.MO_PARAMETER.MO_PARAMETER_MO_PARAMETER_VALUE_TYPE</para>
        /// </summary>
        public PlanValueSmoSet MoParameterValueTypes() {
            // The key 'MoParameterMoParameterValueTypes' differs from the method name and must
            // match MoParameterValueTypesProperty.
            return ((PlanValueSmoSet)(this.Fields["MoParameterMoParameterValueTypes"]));
        }
        
        /// <summary>
        /// <para>Дочерняя коллекция строк таблицы CALDANIX.MO_PARAMETER.MO_PARAMETER_ACCESS</para>
        /// </summary>
        public PlanValueSmoSet MoParameterAccess() {
            return ((PlanValueSmoSet)(this.Fields["MoParameterAccess"]));
        }
        #endregion
        /// <summary>
        /// <para>Метод, вызывается после присваивания значений по умолчанию.</para>
        /// </summary>
        protected override void InitializeDefaults() {
            base.InitializeDefaults();
            // Runs after base.SetDefaults, so AccessType is 0 on every new record whatever the
            // base assigns.
            this.AccessType().SetValue(0); /* $PO_SET_DEFAULT_VALUE|AccessType|0$ $VC$PROP$INT$PO_SET_DEFAULT_VALUE$VC$|*/
        }
        
        /// <summary>
        /// <para>Поля данных класса.</para>
        /// </summary>
        #region Объявления полей класса
        /// <summary>
        /// Идентификатор параметра
        /// </summary>
        public static readonly Schema.FieldDescriptor MoParameterIdProperty = new Schema.FieldDescriptor("MoParameterID");
        
        /// <summary>
        /// Название
        /// </summary>
        public static readonly Schema.FieldDescriptor NameProperty = new Schema.FieldDescriptor("Name");
        
        /// <summary>
        /// Это лексема
        /// </summary>
        public static readonly Schema.FieldDescriptor IsParamEditableProperty = new Schema.FieldDescriptor("IsParamEditableLexem");
        
        /// <summary>
        /// Назначение параметра
        /// </summary>
        public static readonly Schema.FieldDescriptor AccessTypeProperty = new Schema.FieldDescriptor("AccessType");
        
        /// <summary>
        /// <para>Дочерняя коллекция строк таблицы CALDANIX.MO_PARAMETER.MO_PARAMETER_SECTION</para>
        /// </summary>
        public static readonly Schema.FieldDescriptor MoParameterSectionsProperty = new Schema.FieldDescriptor("MoParameterSections");
        
        /// <summary>
        /// <para>Дочерняя коллекция строк таблицы CALDANIX.MO_PARAMETER.MO_PARAMETER_ITEM</para>
        /// </summary>
        public static readonly Schema.FieldDescriptor MoParameterItemsProperty = new Schema.FieldDescriptor("MoParameterItems");
        
        /// <summary>
        /// <para>Дочерняя коллекция строк таблицы CALDANIX.MO_PARAMETER.MO_PARAMETER_MO_PARAMETER_VALUE_TYPE</para>
        /// </summary>
        public static readonly Schema.FieldDescriptor MoParameterValueTypesProperty = new Schema.FieldDescriptor("MoParameterMoParameterValueTypes");
        
        /// <summary>
        /// <para>Дочерняя коллекция строк таблицы CALDANIX.MO_PARAMETER.MO_PARAMETER_ACCESS</para>
        /// </summary>
        public static readonly Schema.FieldDescriptor MoParameterAccessProperty = new Schema.FieldDescriptor("MoParameterAccess");
        #endregion
        /// <summary>
        /// <para>Проверка разделов, выбранных для параметра.</para>
        /// </summary>
        protected override RuleSet Validate(RoleContext a) {
            RuleSet result = base.Validate(a);
            // Registers the path from section rows to their plan section before
            // GetSectionItemValues reads PlanSection() of each row.
            this.LoadPaths().Add(new PriteTra.Expression.Path(new ConfigOption[] {
                            MoParameterEntity.MoParameterSectionsProperty,
                            ParameterSections.MoParameterSectionEntity.PlanSectionKey}));
            this.CheckRequiredFields(false);
            // Groups section rows by section id. Each list entry is a chosen value, or null when
            // the row has no object id and so covers the whole section.
            var sectionItemValues = this.GetSectionItemValues();
            // With no section rows the check stops here with this single error, so the loop below
            // never sees an empty map.
            if (sectionItemValues.Count == 0) {
                result.AddError("Выберите как минимум один раздел");
                return result;
            }
            // Only the first failing rule is reported, because every check returns at once. For
            // one section, {null, g1} fails the mixing rule, {g1, g1} fails the duplicate rule and
            // {null, null} fails the last rule, while {g1, g2} and {null} pass.
            foreach (var sectionItemValuesPair in sectionItemValues) {
                List<Guid> notNullValues = new List<Guid>();
                int nullValuesCount = 0;
                foreach (var value in sectionItemValuesPair.Value) {
                    if (value != null) {
                        notNullValues.Add(value.Value);
                    } else {
                        nullValuesCount++;
                    }
                }
                // Если раздел выбран для всей секции целиком, но значения при этом указаны - такой вариант невозможен.
                if (notNullValues.Count > 0 && nullValuesCount > 0) {
                    result.AddError("Нельзя одновременно выбрать раздел, действующий на всю секцию, и тот же самый раздел с определенными значениями");
                    return result;
                }
                // Distinct compares by Guid equality, so a smaller count means some value appears
                // twice. For example, {g1, g1, g2} gives 2 against 3.
                if (notNullValues.Distinct().Count() != notNullValues.Count) {
                    result.AddError("Нельзя выбрать одинаковые значения для одного раздела");
                    return result;
                }
                // Reached only when there are no non-null values, since mixing was rejected above,
                // so two whole-section rows for one section fail here.
                if (nullValuesCount > 1) {
                    result.AddError("Нельзя выбрать один и тот же раздел, действующий на всю секцию");
                    return result;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds a map from section id to the values chosen for it. Rows that share a section id
        /// share one list, in row order.
        /// </summary>
        private Dictionary<Guid, List<Guid?>> GetSectionItemValues() {
            Dictionary<Guid, List<Guid?>> sectionItemValues = new Dictionary<Guid, List<Guid?>>();
            foreach (ParameterSections.MoParameterSectionEntity section in this.MoParameterSections()) {
                List<Guid?> itemValues;
                if (!sectionItemValues.TryGetValue(section.PlanSection().PlanSectionId().GuidValue(), out itemValues)) {
                    itemValues = new List<Guid?>();
                    sectionItemValues.Add(section.PlanSection().PlanSectionId().GuidValue(), itemValues);
                }
                // Null and empty object ids both become null, the whole-section marker that
                // Validate counts.
                Guid? value = null;
                if (!string.IsNullOrEmpty(section.PlanSectionObjectId().GetText())) {
                    // A non-empty object id must parse as a GUID, otherwise the Guid constructor
                    // throws FormatException out of Validate.
                    value = new Guid(section.PlanSectionObjectId().GetText());
                }
                itemValues.Add(value);
            }

            return sectionItemValues;
        }
    }
}
