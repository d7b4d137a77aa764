/*
 * Maps one row of FIES.TP_FIN_GROUP: a group linked to a TpFinEntity, with totals, base tariff,
 * head count and correction coefficient, plus five child collections. Static descriptors name the
 * columns, and properties fetch fields from FieldValues by the same strings. Scalars are cast to
 * field types, collections to PlanValueSmoSet and links to their entity types. Create and
 * CreateWithKey obtain groups through a given DataContext or the static EntityRecord entry points,
 * and InitializeDefaults seeds three fields. A separate decimal, Amount, lives in a private field
 * outside FieldValues.
 */
#region Using
using System;
using System.Runtime.Serialization;
using App.Fies.TpFinTypeLink;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fields;
using KeyFields;
using Schema;
using TpFinModels;
#endregion

namespace TpFinGroups
{
    [Serializable]
    public class TpFinGroupEntity : PersistentRecord
	{
		public static readonly FieldDescriptor TpFinGroupIdColumn = new FieldDescriptor("TpFinGroupID");
		/// <summary>
		/// Итог по группе
		/// </summary>
		public static readonly FieldDescriptor GroupSumColumn = new FieldDescriptor("GroupSum");
		/// <summary>
		/// Базовый тариф группы
		/// </summary>
		public static readonly FieldDescriptor BaseTariffColumn = new FieldDescriptor("BaseTariff");
		public static readonly FieldDescriptor FinRemainColumn = new FieldDescriptor("FinRemain");
		public static readonly FieldDescriptor FinValueColumn = new FieldDescriptor("FinValue");
		public static readonly FieldDescriptor RemainColumn = new FieldDescriptor("Remain");
		public static readonly FieldDescriptor TpFinTypesTextColumn = new FieldDescriptor("TpFinTypesText");
		public static readonly FieldDescriptor SoulCdintCountColumn = new FieldDescriptor("SoulCDintCount");
		/// <summary>
		/// The column string is CorrectionCoefficent, and the CorrectionCoefficient property looks
		/// up exactly that key; changing one without the other breaks the lookup.
		/// </summary>
		public static readonly FieldDescriptor CorrectionCoefficientColumn = new FieldDescriptor("CorrectionCoefficent");
		public static readonly FieldDescriptor PnBasPkColumn = new FieldDescriptor("PnBasPk");
		public static readonly FieldDescriptor TpFinColumn = new FieldDescriptor("TpFin");
		public static readonly FieldDescriptor TpFinTypeLinkColumn = new FieldDescriptor("TpFinTypeLink");
		public static readonly FieldDescriptor TpFinItemsColumn = new FieldDescriptor("TpFinItems");
		public static readonly FieldDescriptor TpFinGroupAgeGroupsColumn = new FieldDescriptor("TpFinGroupAgeGroups");
		public static readonly FieldDescriptor TpFinGroupLinksColumn = new FieldDescriptor("TpFinGroupLinks");
		public static readonly FieldDescriptor TpFinGroupCostLinksColumn = new FieldDescriptor("TpFinGroupCostLinks");
		public static readonly FieldDescriptor TpFinGroupCoefsColumn = new FieldDescriptor("TpFinGroupCoefs");
		/// <summary>
		/// Unlike the other descriptors this one is not readonly, so code elsewhere can replace the
		/// instance.
		/// </summary>
		public static FieldDescriptor ClosedTpFinGroupColumn = new FieldDescriptor("ClosedTpFinGroup");

        public TpFinGroupEntity() : base("FIES.TP_FIN_GROUP") { }

        protected TpFinGroupEntity(string DataName) : base(DataName) { }

        protected TpFinGroupEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }

        protected TpFinGroupEntity(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c) => new TpFinGroupEntity(a, b, c);

        protected override EntityRecord CreateEmpty() => new TpFinGroupEntity(GetDataName());

        #region Property
        public IdField TpFinGroupId
        {
            get { return (IdField)FieldValues["TpFinGroupID"]; }
        }

        /// <summary>
        /// Итог по группе
        /// </summary>
        public Amount GroupSum
        {
            get { return (Amount)FieldValues["GroupSum"]; }
        }

        /// <summary>
        /// Базовый тариф группы
        /// </summary>
        public Amount BaseTariff
        {
            get { return (Amount)FieldValues["BaseTariff"]; }
        }

        public IntegerField SoulCdintCount
        {
            get { return (IntegerField)FieldValues["SoulCDintCount"]; }
        }

        public Amount CorrectionCoefficient
        {
            get { return (Amount)FieldValues["CorrectionCoefficent"]; }
        }

        /// <summary>
        /// Setting this writes the entity into the field's Value; reading casts that Value back, so
        /// a value of another type throws InvalidCastException.
        /// </summary>
        public TpFinEntity TpFin
        {
            get { return (TpFinEntity)FieldValues["TpFin"].Value; }
            set { FieldValues["TpFin"].Value = value; }
        }

        public TpFinTypeLinkEntity TpFinTypeLink
        {
            get { return (TpFinTypeLinkEntity)FieldValues["TpFinTypeLink"].Value; }
            set { FieldValues["TpFinTypeLink"].Value = value; }
        }

	    /// <summary>
	    /// Collections are cast from the field object itself, not from its Value, so callers get
	    /// the set held in FieldValues.
	    /// </summary>
	    public PlanValueSmoSet TpFinItems
	    {
            get { return (PlanValueSmoSet)FieldValues["TpFinItems"]; }
	    }

	    public PlanValueSmoSet TpFinGroupAgeGroups
	    {
            get { return (PlanValueSmoSet)FieldValues["TpFinGroupAgeGroups"]; }
	    }

	    public PlanValueSmoSet TpFinGroupLinks
	    {
            get { return (PlanValueSmoSet)FieldValues["TpFinGroupLinks"]; }
	    }

	    public PlanValueSmoSet TpFinGroupCostLinks
	    {
            get { return (PlanValueSmoSet)FieldValues["TpFinGroupCostLinks"]; }
	    }

	    public PlanValueSmoSet TpFinGroupCoefs
	    {
            get { return (PlanValueSmoSet)FieldValues["TpFinGroupCoefs"]; }
	    }
        #endregion

        #region CRUD Methods
        /// <summary>
        /// With no DataContext the group is created through the static EntityRecord.Create;
        /// otherwise it is created through that context's Create. In both paths loadAll is passed
        /// through unchanged and the result is cast to TpFinGroupEntity.
        /// </summary>
        public static TpFinGroupEntity Create(bool loadAll = true, DataContext dataContext = null)
        {
            if (dataContext == null)
                return (TpFinGroupEntity)EntityRecord.Create("FIES.TP_FIN_GROUP", loadAll);
			return (TpFinGroupEntity)dataContext.Create("FIES.TP_FIN_GROUP", loadAll);
        }

        /// <summary>
        /// Looks up the group by primary key with Find, on the given context, or through the static
        /// EntityRecord.Find when the context is null.
        /// </summary>
        public static TpFinGroupEntity CreateWithKey(object pk, DataContext dataContext = null)
        {
            if (dataContext == null)
                return (TpFinGroupEntity)EntityRecord.Find("FIES.TP_FIN_GROUP", pk);
			return (TpFinGroupEntity)dataContext.Find("FIES.TP_FIN_GROUP", pk);
        }
        #endregion

        /// <summary>
        /// Base defaults run first, so the assignments below override them: a new group starts with
        /// SoulCDintCount 1, correction coefficient 1 and base tariff 0. The (decimal) casts give
        /// those literals type decimal instead of int.
        /// </summary>
        protected override void InitializeDefaults()
        {
            base.InitializeDefaults();
			SoulCdintCount.Value = (int)1;
			CorrectionCoefficient.Value = (decimal)1;
			BaseTariff.Value = (decimal)0;
        }

        /// <summary>
        /// Backs the Amount property as a plain field, not an entry in FieldValues, so none of the
        /// record's column lookups see it.
        /// </summary>
        private decimal _SamplingPercent;

	    /// <summary>
	    /// Has no logic or checks: it returns whatever was last set, and 0 on a new instance, since
	    /// a decimal field defaults to zero.
	    /// </summary>
	    public decimal Amount
	    {
	        get { return _SamplingPercent; }
	        set { _SamplingPercent = value; }
	    }
    }
}
