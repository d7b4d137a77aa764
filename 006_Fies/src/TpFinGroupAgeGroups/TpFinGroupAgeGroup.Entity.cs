/*
 * Maps one row of FIES.TP_FIN_GROUP_AGE_GROUP, which links a TpFinGroupEntity to an AgeGroupEntity
 * and carries a head count and an actual sum. Column names are declared once as static
 * descriptors, and properties look up their fields in FieldValues by the same strings. Scalar
 * fields come back as field objects, and the two links come back as unwrapped entities. The
 * constructors and factory overrides let the base class create loaded, blank or deserialized
 * copies of this same type.
 */
#region Using
using System;
using System.Runtime.Serialization;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fies.AgeGroup;
using Fields;
using KeyFields;
using Schema;
using TpFinGroups;
#endregion

namespace TpFinGroupAgeGroups
{
    [Serializable]
    public class TpFinGroupAgeGroupEntity : PersistentRecord
	{
		/// <summary>
		/// Each descriptor string must match the key the matching property uses below, since
		/// FieldValues is looked up by exact string.
		/// </summary>
		public static readonly FieldDescriptor TpFinGroupAgeGroupIdColumn = new FieldDescriptor("TpFinGroupAgeGroupID");
		public static readonly FieldDescriptor PeopleColumn = new FieldDescriptor("People");
		public static readonly FieldDescriptor FactSumColumn = new FieldDescriptor("FactSum");
		public static readonly FieldDescriptor OneSumColumn = new FieldDescriptor("OneSum");
		public static readonly FieldDescriptor DifCoefficientColumn = new FieldDescriptor("DifCoefficient");
		public static readonly FieldDescriptor TpFinGroupColumn = new FieldDescriptor("TpFinGroup");
		public static readonly FieldDescriptor AgeGroupColumn = new FieldDescriptor("AgeGroup");

        public TpFinGroupAgeGroupEntity() : base("FIES.TP_FIN_GROUP_AGE_GROUP") { }

        protected TpFinGroupAgeGroupEntity(string DataName) : base(DataName) { }

        protected TpFinGroupAgeGroupEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }

        protected TpFinGroupAgeGroupEntity(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c) => new TpFinGroupAgeGroupEntity(a, b, c);

        protected override EntityRecord CreateEmpty() => new TpFinGroupAgeGroupEntity(GetDataName());

        #region Property
        public IdField TpFinGroupAgeGroupId
        {
            get { return (IdField)FieldValues["TpFinGroupAgeGroupID"]; }
        }

        /// <summary>
        /// Returned as the field object, so callers read and set the count through its Value, the
        /// way TpFinGroupEntity.InitializeDefaults does for its own fields.
        /// </summary>
        public IntegerField People
        {
            get { return (IntegerField)FieldValues["People"]; }
        }

        public Amount FactSum
        {
            get { return (Amount)FieldValues["FactSum"]; }
        }

        /// <summary>
        /// If the field's Value is null the getter returns null, because casting null to a class
        /// type succeeds; a Value of any other type throws InvalidCastException.
        /// </summary>
        public TpFinGroupEntity TpFinGroup
        {
            get { return (TpFinGroupEntity)FieldValues["TpFinGroup"].Value; }
            set { FieldValues["TpFinGroup"].Value = value; }
        }

        public AgeGroupEntity AgeGroup
        {
            get { return (AgeGroupEntity)FieldValues["AgeGroup"].Value; }
            set { FieldValues["AgeGroup"].Value = value; }
        }
        #endregion

        /// <summary>
        /// Only defers to the base defaults and assigns none of its own, so People and FactSum
        /// start from whatever the base sets.
        /// </summary>
        protected override void InitializeDefaults()
        {
            base.InitializeDefaults();
        }
    }
}
