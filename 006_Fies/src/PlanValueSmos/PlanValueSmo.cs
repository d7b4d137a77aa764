/*
 * Wraps a record with data name FIES.PLAN_VALUE_SMO as a typed object on the PersistentRecord
 * base. Every accessor looks up a named entry in GetFields(). Some accessors return that field
 * object itself (the id and Value). The others cast the field's Value, and their setters go
 * through SetValue. The record links to a PlanValue, an insurance organisation reference, a plan
 * item entity and a month-values object, so this class and PlanValue refer to each other. The
 * static FieldDescriptor columns repeat the same names that serve as field keys.
 */
using System;
using System.Runtime.Serialization;
using PersistentRecord= App.Records.PersistentRecord;
using ObjectDefinition= DataObjects.ObjectDefinition;
using DataContext= DataAccess.DataContext;
using EntityRecord= EntityFactories.EntityRecord;
using IdField= KeyFields.IdField;
using PlanValue= PlanValues.PlanValue;
using PlanItemMonthValues= MonthValueSmos.PlanItemMonthValues;
using FieldDescriptor= Schema.FieldDescriptor;
using InsuranceOrgRef= InsurerRegistry.InsuranceOrgRef;
using PlanItemSmoEntity= PlanItemSmoModel.PlanItemSmoEntity;
namespace PlanValueSmos
{
    /// <summary>
    /// The protected constructors back the CreateInstance and CreateEmpty overrides, so instances
    /// those factories produce are PlanValueSmo objects rather than base records.
    /// </summary>
    [Serializable]
    public class PlanValueSmo : PersistentRecord
    {
        /// <summary>
        /// IsSynced, IsDeleted and SmoAmount are plain members, and no code here reads or writes
        /// them through GetFields().
        /// </summary>
        public bool IsSynced;
        public bool IsDeleted;
        /// <summary>
        /// Starts at -1 rather than the decimal default of 0.
        /// </summary>
        public decimal SmoAmount = -1;
        
        public PlanValueSmo() : base("FIES.PLAN_VALUE_SMO")
        {}
        protected PlanValueSmo( string DataName )
            : base(DataName)
        {}

        protected PlanValueSmo(ObjectDefinition od, DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {}

        /// <summary>
        /// Constructor with the SerializationInfo/StreamingContext signature that .NET
        /// serialization calls to rebuild an instance; it forwards everything to the base.
        /// </summary>
        protected PlanValueSmo(SerializationInfo info, StreamingContext context) : base(info, context){}
        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new PlanValueSmo(od, apartment, pkValue);
        }
        protected override EntityRecord CreateEmpty()
        {
            // GetDataName() is passed so an empty copy keeps this instance's data name, which
            // differs from FIES.PLAN_VALUE_SMO when the protected string constructor was used.
            return new PlanValueSmo(GetDataName());
        }
        /// <summary>
        /// Returns the field object itself, not its Value; the cast throws InvalidCastException if
        /// the entry under this key is another field type.
        /// </summary>
        public IdField GetPlanValueSmoId()
        {
            return (IdField)GetFields()["PlanValueSmoID"];
        }

        public Amount GetValue()
        {
            return (Amount)GetFields()["Value"];
        }

        /// <summary>
        /// Reference accessors cast the field's Value rather than the field, and the key string
        /// must match SmoColumn and the one SetSmo uses.
        /// </summary>
        public InsuranceOrgRef GetSmo()
        {
            return (InsuranceOrgRef)GetFields()["Smo"].Value;
        }

        public void SetSmo(InsuranceOrgRef value)
        {
            GetFields()["Smo"].SetValue(value);
        }

        public PlanValue GetPlanValue()
        {
            return (PlanValue)GetFields()["PlanValue"].Value;
        }

        public void SetPlanValue(PlanValue value)
        {
            GetFields()["PlanValue"].SetValue(value);
        }

        public PlanItemSmoEntity GetPlanItemSmo()
        {
            return (PlanItemSmoEntity)GetFields()["PlanItemSmo"].Value;
        }

        public void SetPlanItemSmo(PlanItemSmoEntity value)
        {
            GetFields()["PlanItemSmo"].SetValue(value);
        }

        /// <summary>
        /// PlanItemMonthValues is aliased here from MonthValueSmos, a different namespace from the
        /// one PlanValue imports for the same short name.
        /// </summary>
        public PlanItemMonthValues GetPlanItemMonthValuesSmo()
        {
            return (PlanItemMonthValues)GetFields()["PlanItemMonthValuesSmo"].Value;
        }

        public void SetPlanItemMonthValuesSmo(PlanItemMonthValues value)
        {
            GetFields()["PlanItemMonthValuesSmo"].SetValue(value);
        }


        /// <summary>
        /// Each descriptor name matches a key string used by the accessors above, so renaming a
        /// stored field means changing both places.
        /// </summary>
        public static readonly FieldDescriptor PlanValueSmoIdColumn = new FieldDescriptor("PlanValueSmoID");
        public static readonly FieldDescriptor ValueColumn = new FieldDescriptor("Value");
        public static readonly FieldDescriptor SmoColumn = new FieldDescriptor("Smo");
        public static readonly FieldDescriptor PlanValueColumn = new FieldDescriptor("PlanValue");
        public static readonly FieldDescriptor PlanItemSmoColumn = new FieldDescriptor("PlanItemSmo");
        public static readonly FieldDescriptor PlanItemMonthValuesSmoColumn = new FieldDescriptor("PlanItemMonthValuesSmo");
    }
}
