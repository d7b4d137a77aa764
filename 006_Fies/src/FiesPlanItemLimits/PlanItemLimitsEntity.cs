/*
 * Defines a persistent record stored under the data name "FIES.PLAN_ITEM_LIMITS" that holds a
 * limit entry for a Mo, a PlanPeriod and a Subprogramm, together with a set of limit values. The
 * constructors all pass through to the base record. The CreateInstance and CreateEmpty overrides
 * make the records that the base builds through them instances of this type. The static column
 * descriptors use the same names as the string keys the properties read from Data.
 */
using System;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fies.Organizations;
using Fies.PlanPeriods;
using Caldanix.Subprogramms;
using KeyFields;
using Schema;

namespace FiesPlanItemLimits
{
    [Serializable]
    public class PlanItemLimitsEntity : PersistentRecord
    {
        /// <summary>
        /// The public constructor always binds the record to "FIES.PLAN_ITEM_LIMITS".
        /// </summary>
        public PlanItemLimitsEntity()
            : base("FIES.PLAN_ITEM_LIMITS")
        {
        }
        
        protected PlanItemLimitsEntity(string DataName)
            :
            base(DataName)
        {
        }

        protected PlanItemLimitsEntity(ObjectDefinition od, DataContext apartment, object pkValue)
            :
            base(od, apartment, pkValue)
        {
        }

        protected PlanItemLimitsEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            :
            base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c)
        {
            return new PlanItemLimitsEntity(a, b, c);
        }

        protected override EntityRecord CreateEmpty()
        {
            // Passing the current data name means an empty copy keeps whatever name this instance
            // was built with, including one given through the protected string constructor.
            return new PlanItemLimitsEntity(base.GetDataName());
        }

        #region Поля

        /// <summary>
        /// Each descriptor name must stay equal to the string key its property uses on Data, or
        /// lookups by descriptor and by name would reach different fields.
        /// </summary>
        public static readonly FieldDescriptor PlanItemLimitsIDColumn = new FieldDescriptor("PlanItemLimitsID");
        public static readonly FieldDescriptor MoColumn = new FieldDescriptor("Mo");
        public static readonly FieldDescriptor PlanPeriodColumn = new FieldDescriptor("PlanPeriod");
        public static readonly FieldDescriptor SubprogrammColumn = new FieldDescriptor("Subprogramm");
        public static readonly FieldDescriptor LimitValuesColumn = new FieldDescriptor("LimitValues");

        #endregion

        #region Параметры
        
        /// <summary>
        /// Returns the field object itself rather than its value, and has no setter, so the id is
        /// changed only through the field.
        /// </summary>
        public IdField PlanItemLimitsID
        {
            get { return (IdField)Data["PlanItemLimitsID"]; }
        }



        public AccountInfo Mo
        {
            get { return (AccountInfo)Data["Mo"].Value; }
            set { Data["Mo"].SetValue(value); }
        }
        
        public PlanContext PlanPeriod
        {
            get { return (PlanContext)Data["PlanPeriod"].Value; }
            set { Data["PlanPeriod"].SetValue(value); }
        }
        
        public ConfigRow Subprogramm
        {
            get { return (ConfigRow)Data["Subprogramm"].Value; }
            set { Data["Subprogramm"].SetValue(value); }
        }
        
        /// <summary>
        /// Like the id, this returns the stored set object with no setter, so limit values are
        /// edited by changing the set's contents.
        /// </summary>
        public PlanValueSmoSet LimitValues
        {
            get { return (PlanValueSmoSet)Data["LimitValues"]; }
        }
        
        #endregion
    }
}
