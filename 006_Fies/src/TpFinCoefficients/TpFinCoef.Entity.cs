/*
 * Maps one row of the FIES.TP_FIN_COEF table to a typed record: four static descriptors name its
 * columns, and each property reads its field from the inherited FieldValues by the same string.
 * The ID and Priority come back as field objects, while TpFinType and Coefficient unwrap the
 * stored Value into linked entities.
 */
#region Using
using System;
using System.Runtime.Serialization;
using App.Fies.TpFinType;
using App.Records;
using CoefficientModels;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fields;
using KeyFields;
using Schema;
#endregion

namespace TpFinCoefficients
{
    [Serializable]
    public class TpFinCoefEntity : PersistentRecord
	{
		public static readonly FieldDescriptor TpFinCoefIdColumn = new FieldDescriptor("TpFinCoefID");
		public static readonly FieldDescriptor PriorityColumn = new FieldDescriptor("Priority");
		public static readonly FieldDescriptor TpFinTypeColumn = new FieldDescriptor("TpFinType");
		public static readonly FieldDescriptor CoefficientColumn = new FieldDescriptor("Coefficient");

        /// <summary>
        /// The public constructor binds the record to FIES.TP_FIN_COEF; the protected ones let the
        /// base class build loaded or deserialized instances.
        /// </summary>
        public TpFinCoefEntity() : base("FIES.TP_FIN_COEF") { }

        protected TpFinCoefEntity(string DataName) : base(DataName) { }

        protected TpFinCoefEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }

        protected TpFinCoefEntity(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c) => new TpFinCoefEntity(a, b, c);

        /// <summary>
        /// Passes GetDataName() rather than the literal table name, so the blank copy keeps the
        /// data name this instance was built with.
        /// </summary>
        protected override EntityRecord CreateEmpty() => new TpFinCoefEntity(GetDataName());

        #region Property
        public IdField TpFinCoefficientId
        {
            get { return (IdField)FieldValues["TpFinCoefID"]; }
        }

        public IntegerField Priority
        {
            get { return (IntegerField)FieldValues["Priority"]; }
        }

        /// <summary>
        /// A null Value comes back as null, because casting null to a class type succeeds; a Value
        /// of any other type throws InvalidCastException.
        /// </summary>
        public TpFinTypeEntity TpFinType
        {
            get { return (TpFinTypeEntity)FieldValues["TpFinType"].Value; }
            set { FieldValues["TpFinType"].Value = value; }
        }

        public CoefficientEntity Coefficient
        {
            get { return (CoefficientEntity)FieldValues["Coefficient"].Value; }
            set { FieldValues["Coefficient"].Value = value; }
        }
        #endregion
    }
}
