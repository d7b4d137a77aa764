/*
 * Maps one record of FIES.TP_FIN_GROUP_COEF_SUBITEM onto typed properties read from the inherited
 * Values collection by string key. It has the same shape as TpFinGroupCoefEntity: a coefficient
 * value, a priority, and references to a parent TpFinGroupCoefEntity and a
 * CoefficientSubitemEntity. Unlike that class it has no static Create or Find, so instances come
 * from the constructors or from the base class's factory overrides.
 */
using System;
using System.Runtime.Serialization;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fies.CoefficientSubitems;
using FinGroupCoef;
using Fields;
using KeyFields;
using Schema;

namespace FinGroupCoefSubitem
{
    [Serializable]
    public class TpFinGroupCoefSubitemEntity : PersistentRecord
    {
        public TpFinGroupCoefSubitemEntity() : base("FIES.TP_FIN_GROUP_COEF_SUBITEM")
        {
        }

        protected TpFinGroupCoefSubitemEntity(string DataName) : base(DataName)
        {
        }

        protected TpFinGroupCoefSubitemEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected TpFinGroupCoefSubitemEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            // Lets the base class build this subtype when it creates a record from a definition
            // and key.
            return new TpFinGroupCoefSubitemEntity(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            // Passes the current DataName, so the empty copy keeps a name that was set through the
            // protected constructor.
            return new TpFinGroupCoefSubitemEntity(this.DataName);
        }

        public IdField TpFinGroupCoefSubitemID
        {
            get { return (IdField)this.Values["TpFinGroupCoefSubitemID"]; }
        }

        public Amount CoefficientValue
        {
            get { return ((Amount)(this.Values["CoefficientValue"])); }
        }

        public IntegerField Priority
        {
            get { return ((IntegerField)(this.Values["Priority"])); }
        }

        public TpFinGroupCoefEntity TpFinGroupCoef
        {
            // Reference getters cast the stored Value. Setters hand the record to SetValue rather
            // than replacing the field object.
            get { return ((TpFinGroupCoefEntity)(this.Values["TpFinGroupCoef"].Value)); }
            set { this.Values["TpFinGroupCoef"].SetValue(value); }
        }

        public CoefficientSubitemEntity CoefficientSubitem
        {
            get { return ((CoefficientSubitemEntity)(this.Values["CoefficientSubitem"].Value)); }
            set { this.Values["CoefficientSubitem"].SetValue(value); }
        }

        /// <summary>
        /// Descriptor names must match the Values keys used above character for character.
        /// </summary>
        public static readonly FieldDescriptor TpFinGroupCoefSubitemIDDescriptor = new FieldDescriptor("TpFinGroupCoefSubitemID");
        public static readonly FieldDescriptor CoefficientValueDescriptor = new FieldDescriptor("CoefficientValue");
        public static readonly FieldDescriptor PriorityDescriptor = new FieldDescriptor("Priority");
        public static readonly FieldDescriptor TpFinGroupCoefDescriptor = new FieldDescriptor("TpFinGroupCoef");
        public static readonly FieldDescriptor CoefficientSubitemDescriptor = new FieldDescriptor("CoefficientSubitem");
    }
}
