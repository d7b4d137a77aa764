/*
 * Maps one record of the data name FIES.TP_FIN_GROUP_COEF onto typed properties. Each property
 * looks up its field in the inherited Values collection by a string key. Value fields return the
 * field object itself, while reference fields read or set the record the field holds. The static
 * Create and Find use the default EntityRecord store or a given DataContext. The descriptor fields
 * repeat the same names, so a key changed in a property must also change in its descriptor.
 */
using System;
using System.Runtime.Serialization;
using App.Records;
using CoefficientModels;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fields;
using KeyFields;
using Schema;
using TpFinGroups;

namespace FinGroupCoef
{
    [Serializable]
    public class TpFinGroupCoefEntity : PersistentRecord
    {
        /// <summary>
        /// The public constructor fixes the data name, while the protected string overload lets a
        /// subclass bind another name.
        /// </summary>
        public TpFinGroupCoefEntity() : base("FIES.TP_FIN_GROUP_COEF")
        {
        }

        protected TpFinGroupCoefEntity(string DataName) : base(DataName)
        {
        }

        protected TpFinGroupCoefEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected TpFinGroupCoefEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Returns this subtype for a record built from a definition and key, so records the base
        /// class creates can be cast to TpFinGroupCoefEntity.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new TpFinGroupCoefEntity(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            // Reuses this instance's DataName rather than the fixed one, so an empty copy of a
            // record created under another name keeps that name.
            return new TpFinGroupCoefEntity(this.DataName);
        }

        public IdField TpFinGroupCoefID
        {
            get { return (IdField)this.Values["TpFinGroupCoefID"]; }
        }

        public Amount CoefficientValue
        {
            get { return ((Amount)(this.Values["CoefficientValue"])); }
        }

        public IntegerField Priority
        {
            get { return ((IntegerField)(this.Values["Priority"])); }
        }

        public CoefficientEntity Coefficient
        {
            // Reads the referenced record from the field's Value. A null Value casts through as
            // null, while a record of another type throws InvalidCastException.
            get { return ((CoefficientEntity)(this.Values["Coefficient"].Value)); }
            set { this.Values["Coefficient"].SetValue(value); }
        }

        public TpFinGroupEntity TpFinGroup
        {
            get { return ((TpFinGroupEntity)(this.Values["TpFinGroup"].Value)); }
            set { this.Values["TpFinGroup"].SetValue(value); }
        }

        public PlanValueSmoSet TpFinGroupCoefSubitems
        {
            get
            {
                // Unlike the reference properties, this returns the field object itself cast to
                // PlanValueSmoSet, not its Value.
                return ((PlanValueSmoSet)(this.Values["TpFinGroupCoefSubitems"]));
            }
        }

        public static TpFinGroupCoefEntity Create(bool initialize = true, DataContext context = null)
        {
            // Without a context the static EntityRecord store is used; otherwise creation goes
            // through the given context.
            if (context == null)
            {
                return (TpFinGroupCoefEntity)EntityRecord.Create("FIES.TP_FIN_GROUP_COEF", initialize);
            }
            return (TpFinGroupCoefEntity)context.Create("FIES.TP_FIN_GROUP_COEF", initialize);
        }

        public static TpFinGroupCoefEntity Find(object key, DataContext context = null)
        {
            if (context == null)
            {
                return (TpFinGroupCoefEntity)EntityRecord.Find("FIES.TP_FIN_GROUP_COEF", key);
            }
            return (TpFinGroupCoefEntity)context.Find("FIES.TP_FIN_GROUP_COEF", key);
        }

        public static readonly FieldDescriptor TpFinGroupCoefIDDescriptor = new FieldDescriptor("TpFinGroupCoefID");
        public static readonly FieldDescriptor CoefficientValueDescriptor = new FieldDescriptor("CoefficientValue");
        public static readonly FieldDescriptor PriorityDescriptor = new FieldDescriptor("Priority");
        public static readonly FieldDescriptor CoefficientDescriptor = new FieldDescriptor("Coefficient");
        public static readonly FieldDescriptor TpFinGroupDescriptor = new FieldDescriptor("TpFinGroup");
        public static readonly FieldDescriptor TpFinGroupCoefSubitemsDescriptor = new FieldDescriptor("TpFinGroupCoefSubitems");
    }
}
