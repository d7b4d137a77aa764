/*
 * Defines the typed record for data name FIES.PLAN_VALUE on the PersistentRecord base, reading its
 * named fields through GetFields() lookups the same way PlanValueSmo does. A plan value ties
 * together a plan parameter, a plan item path, month values and a note. It reaches its
 * PlanValueSmo records through the PlanValueSmos field. InitializeDefaults runs the base defaults
 * first and then sets Value and TfomsStatus to zero. The static FieldDescriptor columns name the
 * stored fields, including several with no typed accessor in this class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PlanValueSmo= PlanValueSmos.PlanValueSmo;
using PersistentRecord= App.Records.PersistentRecord;
using ObjectDefinition= DataObjects.ObjectDefinition;
using DataContext= DataAccess.DataContext;
using EntityRecord= EntityFactories.EntityRecord;
using IdField= KeyFields.IdField;
using StatusField= EnumFields.StatusField;
using PlanItemMonthValues= MonthValues.PlanItemMonthValues;
using FieldDescriptor= Schema.FieldDescriptor;
using ParameterDefinition= PlanParameters.ParameterDefinition;
using PathSegments= FiesPlanItems.PathSegments;
using PlanNoteEntity= PlanNoteModel.PlanNoteEntity;
namespace PlanValues
{
    /// <summary>
    /// Mirrors PlanValueSmo: CreateInstance builds an instance from a definition, data context and
    /// key value, and CreateEmpty builds one that carries this instance's data name.
    /// </summary>
    [Serializable]
    public class PlanValue : PersistentRecord
    {
        /// <summary>
        /// IsFinal, IsPublished, PlanAmount and the list below are plain members, and no code here
        /// reads or writes them through GetFields().
        /// </summary>
        public bool IsFinal;
        public bool IsPublished;
        /// <summary>
        /// Starts at -1, unlike the Value field, whose default InitializeDefaults sets to 0.
        /// </summary>
        public decimal PlanAmount = -1;
        /// <summary>
        /// Created empty with each instance; it is a separate list from the PlanValueSmoSet
        /// returned by GetPlanValueSmos, and nothing here copies between the two.
        /// </summary>
        public  List<PlanValueSmo> PlanValueSmos = new List<PlanValueSmo>();
        public PlanValue() : base("FIES.PLAN_VALUE")
        {}
        protected PlanValue( string DataName )
            : base(DataName)
        {}

        protected PlanValue(ObjectDefinition od, DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {}

        protected PlanValue(SerializationInfo info, StreamingContext context) : base(info, context){}
        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new PlanValue(od, apartment, pkValue);
        }
        protected override EntityRecord CreateEmpty()
        {
            return new PlanValue(GetDataName());
        }
        public IdField GetPlanValueId()
        {
            return (IdField)GetFields()["PlanValueID"];
        }

        /// <summary>
        /// Returns the Amount field object, not a decimal, so callers work through that field;
        /// InitializeDefaults relies on this to call SetDefaultValue.
        /// </summary>
        public Amount GetValue()
        {
            return (Amount)GetFields()["Value"];
        }

        /// <summary>
        /// Also returns the field object, which InitializeDefaults uses to give the status a
        /// default of 0.
        /// </summary>
        public StatusField GetTfomsStatus()
        {
            return (StatusField)GetFields()["TfomsStatus"];
        }

        public ParameterDefinition GetPlanParameter()
        {
            return (ParameterDefinition)GetFields()["PlanParameter"].Value;
        }

        public void SetPlanParameter(ParameterDefinition value)
        {
            GetFields()["PlanParameter"].SetValue(value);
        }

        public PathSegments GetPlanItem()
        {
            return (PathSegments)GetFields()["PlanItem"].Value;
        }

        public void SetPlanItem(PathSegments value)
        {
            GetFields()["PlanItem"].SetValue(value);
        }

        /// <summary>
        /// PlanItemMonthValues comes from MonthValues here, while PlanValueSmo imports a same-named
        /// type from MonthValueSmos.
        /// </summary>
        public PlanItemMonthValues GetPlanItemMonthValues()
        {
            return (PlanItemMonthValues)GetFields()["PlanItemMonthValues"].Value;
        }

        public void SetPlanItemMonthValues(PlanItemMonthValues value)
        {
            GetFields()["PlanItemMonthValues"].SetValue(value);
        }

        public PlanNoteEntity GetPlanNote()
        {
            return (PlanNoteEntity)GetFields()["PlanNote"].Value;
        }

        public void SetPlanNote(PlanNoteEntity value)
        {
            GetFields()["PlanNote"].SetValue(value);
        }

        /// <summary>
        /// Casts the field entry itself, like GetValue, so the set returned is the object stored
        /// under the PlanValueSmos key rather than a stored Value.
        /// </summary>
        public PlanValueSmoSet GetPlanValueSmos()
        {
            return (PlanValueSmoSet)GetFields()["PlanValueSmos"];
        }

        protected override void InitializeDefaults()
        {
            // The base call comes first so its defaults are in place; if the base also set Value
            // or TfomsStatus, calling it afterwards would replace the zeros assigned below.
            base.InitializeDefaults();
            // Gives the Value field a default of decimal 0; PlanAmount is a separate member and
            // stays at -1.
            GetValue().SetDefaultValue(decimal.Zero);
            GetTfomsStatus().SetDefaultValue(0);
        }

        /// <summary>
        /// Descriptor names must match the GetFields() keys used above; RequestValue, Subprogramm,
        /// SubprogrammID and TpFinTarif have descriptors but no typed accessor in this class.
        /// </summary>
        public static readonly FieldDescriptor PlanValueIdColumn = new FieldDescriptor("PlanValueID");
        public static readonly FieldDescriptor ValueColumn = new FieldDescriptor("Value");
        public static readonly FieldDescriptor RequestValueColumn = new FieldDescriptor("RequestValue");
        public static readonly FieldDescriptor TfomsStatusColumn = new FieldDescriptor("TfomsStatus");
        public static readonly FieldDescriptor PlanParameterColumn = new FieldDescriptor("PlanParameter");
        public static readonly FieldDescriptor PlanItemColumn = new FieldDescriptor("PlanItem");
        public static readonly FieldDescriptor PlanItemMonthValuesColumn = new FieldDescriptor("PlanItemMonthValues");
        public static readonly FieldDescriptor PlanNoteColumn = new FieldDescriptor("PlanNote");
        public static readonly FieldDescriptor PlanValueSmosColumn = new FieldDescriptor("PlanValueSmos");
        public static readonly FieldDescriptor SubprogrammColumn = new FieldDescriptor("Subprogramm");
        public static readonly FieldDescriptor SubprogrammIdColumn = new FieldDescriptor("SubprogrammID");
        public static readonly FieldDescriptor TpFinTarifColumn = new FieldDescriptor("TpFinTarif");
    }
}
