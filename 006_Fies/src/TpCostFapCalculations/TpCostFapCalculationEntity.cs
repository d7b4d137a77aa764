/*
 * Maps one record of the source-based norm calculation table onto a persistent record whose column
 * values live in the base class's Values map, keyed by column name. Plain columns come back as
 * their typed field objects, while the two links, TpCost and MoDepartment, are read and written
 * through the stored entity. The string keys must match the static FieldDescriptor names, so
 * renaming a column means changing both. The base class creates new instances through the two
 * factory overrides.
 */
namespace TpCostFapCalculations {
    using System;
    using System.Runtime.Serialization;
    using App.Records;
    using App.Departments;
    using DataAccess;
    using DataObjects;
    using EntityFactories;
    using Fields;
    using KeyFields;
    using Schema;
    using TpCosts;
    
    
    /// <summary>
    /// Расчёт нормативов по источникам
    /// <br/>(Таблица БД FIES.TP_COST_FAP_CALCULATION)</summary>
    [global::System.SerializableAttribute()]
    public partial class TpCostFapCalculationEntity : PersistentRecord {
        
        /// <summary>
        /// Имя ключа внешней таблицы
        /// <br/>(=TpCostFapCalculationID)</summary>
        public static readonly FieldDescriptor TpCostFapCalculationIdKey = new FieldDescriptor("TpCostFapCalculationID");
        
        /// <summary>
        /// Численность населения
        /// <br/>(=PopulationSize)</summary>
        public static readonly FieldDescriptor PopulationSizeKey = new FieldDescriptor("PopulationSize");
        
        /// <summary>
        /// Число единиц объёма медицинской помощи
        /// <br/>(=ValueSum)</summary>
        public static readonly FieldDescriptor ValueSumKey = new FieldDescriptor("ValueSum");
        
        /// <summary>
        /// Затраты согласно Территориальной программе
        /// <br/>(=TpCost)</summary>
        public static readonly FieldDescriptor TpCostKey = new FieldDescriptor("TpCost");
        
        /// <summary>
        /// Условная единица
        /// <br/>(=MoDepartment)</summary>
        public static readonly FieldDescriptor MoDepartmentKey = new FieldDescriptor("MoDepartment");
        
        /// <summary>
        /// Идентификатор записи
        /// <br/>(Primary key, =TpCostFapCalculationID)</summary>
        public IdField TpCostFapCalculationId {
            get {
                // Returns the field object itself, not its value, so callers read or assign
                // through the field; the cast throws if the entry under this key has another type.
                return ((IdField)(Values["TpCostFapCalculationID"]));
            }
        }
        
        /// <summary>
        /// Численность населения
        /// <br/>(=PopulationSize)</summary>
        public IntegerField PopulationSize {
            get {
                return ((IntegerField)(Values["PopulationSize"]));
            }
        }
        
        /// <summary>
        /// Число единиц объёма медицинской помощи
        /// <br/>(=ValueSum)</summary>
        public Amount ValueSum {
            get {
                // ValueSum is an Amount rather than an IntegerField, so fractional volumes are
                // kept.
                return ((Amount)(Values["ValueSum"]));
            }
        }
        
        /// <summary>
        /// Затраты согласно Территориальной программе
        /// <br/>(=TpCost)</summary>
        public TpCostEntity TpCost {
            get {
                // Reference fields are unwrapped through Value, so this yields the linked
                // TpCostEntity rather than the field holder.
                return ((TpCostEntity)(Values["TpCost"].Value));
            }
            set {
                // Assigning goes through SetValue, so the field object in Values is kept and only
                // its content changes.
                Values["TpCost"].SetValue(value);
            }
        }
        
        /// <summary>
        /// Условная единица
        /// <br/>(=MoDepartment)</summary>
        public MoDepartmentEntity MoDepartment {
            get {
                // Same unwrapping as TpCost, yielding the linked department entity.
                return ((MoDepartmentEntity)(Values["MoDepartment"].Value));
            }
            set {
                Values["MoDepartment"].SetValue(value);
            }
        }
        
        /// <summary>
        /// The public constructor fixes the table name, while the protected name constructor lets a
        /// derived record bind another one.
        /// </summary>
        public TpCostFapCalculationEntity() : 
                base("FIES.TP_COST_FAP_CALCULATION") {
        }
        
        protected TpCostFapCalculationEntity(string DataName) : 
                base(DataName) {
        }
        
        protected TpCostFapCalculationEntity(ObjectDefinition od, DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue) {
        }
        
        /// <summary>
        /// Deserialization restores the record through the base class's serialization constructor.
        /// </summary>
        protected TpCostFapCalculationEntity(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
        }
        
        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue) {
            // The base class calls this to build a record of this exact type for a given
            // definition, data context and key.
            return new TpCostFapCalculationEntity(od, apartment, pkValue);
        }
        
        protected override EntityRecord CreateEmpty() {
            // Passing the current DataName gives the blank copy the same table binding, including
            // a name set by a derived type.
            return new TpCostFapCalculationEntity(DataName);
        }
    }
}
