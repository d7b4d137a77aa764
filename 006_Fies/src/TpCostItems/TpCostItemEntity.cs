/*
 * A persistent record bound to the data name passed to its base constructor, exposing stored
 * fields as typed accessors and adding year-over-year differences. Stored amounts, references and
 * sets are read from the Fields collection by string key. Other numbers, and the previous-year
 * link, are read through GetPathValue, which resolves a one-step Path built from a static
 * FieldDescriptor. Each difference property subtracts the previous-year item's value from this
 * record's value and gives null when either side is missing. InitializeDefaults seeds five amounts
 * with zero after the base defaults, and CreateInstance and CreateEmpty let the base class build
 * new instances of this type.
 */
namespace TpCostItems
{
    using System;
    using App.Records;
    using DataAccess;
    using DataObjects;
    using EntityFactories;
    using PriteTra.Expression;
    using KeyFields;
    using Schema;
    using TpCosts;
    using TpTypes;

    /// <summary>
    /// Serializable together with the protected SerializationInfo constructor, which hands the
    /// stored state to the base so a deserialized record is rebuilt through PersistentRecord.
    /// </summary>
    [Serializable]
    public class TpCostItemEntity : PersistentRecord
    {
        #region Constructors
        /** <summary>Primary constructor</summary> */
        public TpCostItemEntity() : base("CALDANIX.TP_COST_ITEM") { }
        /** <summary>Protected constructor used for derived entities</summary> */
        protected TpCostItemEntity(string DataName) : base(DataName) { }
        /** <summary>Protected constructor used for copying</summary> */
        protected TpCostItemEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        /** <summary>Protected serialization constructor</summary> */
        protected TpCostItemEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        #endregion

        #region Private & Protected
        /// <summary>
        /// The base class calls this when it needs a new instance tied to a definition, context and
        /// key, so the result is a TpCostItemEntity rather than a bare base record.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue) {
            return new TpCostItemEntity(od, apartment, pkValue);
        }
        protected override EntityRecord CreateEmpty() {
            // Builds the copy under the data name of this record.
            return new TpCostItemEntity(base.GetDataName());
        }
        /// <summary>
        /// The base may return either the plain value or a FieldValueContext wrapping it, so the
        /// wrapper is unwrapped here; the callers' as-casts then see the plain value, and a null
        /// result passes through unchanged.
        /// </summary>
        private object GetPathValue(FieldDescriptor field) {
            object value = this.GetFieldValue(new Path(field));
            if (value is FieldValueContext)
                value = ((FieldValueContext)value).Value;
            return value;
        }
        #endregion

        #region Accessor Properties
        #region TpCostItemId
        /// <summary>
        /// Returns the field object itself, not its value, so callers read and write through .Value
        /// and can test IsNull; the cast throws InvalidCastException if the stored field is another
        /// type.
        /// </summary>
        public IdField TpCostItemId {
            get { return (IdField)Fields["TpCostItemID"]; }
        }
        #endregion
        #region VolumeNormFed
        public Amount VolumeNormFed {
            get { return (Amount)Fields["VolumeNormFed"]; }
        }
        #endregion
        #region VolumeNormReg
        public Amount VolumeNormReg {
            get { return (Amount)Fields["VolumeNormReg"]; }
        }
        #endregion
        #region VolumeValueMtr
        public Amount VolumeValueMtr {
            get { return (Amount)Fields["VolumeValueMtr"]; }
        }
        #endregion
        #region FinNormFed
        public Amount FinNormFed {
            get { return (Amount)Fields["FinNormFed"]; }
        }
        #endregion
        #region FinNormReg
        public Amount FinNormReg {
            get { return (Amount)Fields["FinNormReg"]; }
        }
        #endregion
        #region FinMtr
        public Amount FinMtr {
            // The key is spelled "FinMTR" here and in FinMtrField, so the two stay in step despite
            // the property's casing.
            get { return (Amount)Fields["FinMTR"]; }
        }
        #endregion
        #region TpType
        public TpTypeEntity TpType {
            // Unlike the Amount accessors, this returns the referenced entity held in the field's
            // Value, and the setter replaces that reference in the same field.
            get { return (TpTypeEntity)Fields["TpType"].Value; }
            set { Fields["TpType"].Value = value; }
        }
        #endregion
        #region TpCost
        public TpCostEntity TpCost {
            get { return (TpCostEntity)Fields["TpCost"].Value; }
            set { Fields["TpCost"].Value = value; }
        }
        #endregion
        #region TpOtherSources
        public PlanValueSmoSet TpOtherSources {
            // The set field is returned as an object with no setter, so callers change its
            // contents rather than replacing it.
            get { return (PlanValueSmoSet)Fields["TpOtherSources"]; }
        }
        #endregion
        #region InnerTpCostItems
        public PlanValueSmoSet InnerTpCostItems {
            get { return (PlanValueSmoSet)Fields["InnerTpCostItems"]; }
        }
        #endregion
        #region PreviousYearItem
        public TpCostItemEntity PreviousYearItem {
            // Resolved through the TpCostItemPrevYear path with a direct cast, so a null link
            // gives null, while a non-null value of another type throws InvalidCastException;
            // every difference property below reads it again, re-resolving the path each time.
            get { return (TpCostItemEntity)GetPathValue(TpCostItemPrevYearField); }
        }
        #endregion
        #region VolumeValueFed
        public System.Nullable<int> VolumeValueFed {
            // The as-cast to int? gives null both when the path value is null and when it is a
            // boxed value of another type, such as a decimal, so a type mismatch shows up as a
            // missing value rather than an exception.
            get { return GetPathValue(VolumeValueFedField) as System.Nullable<int>; }
        }
        #endregion
        #region VolumeValueReg
        public System.Nullable<int> VolumeValueReg {
            get { return GetPathValue(VolumeValueRegField) as System.Nullable<int>; }
        }
        #endregion
        #region FinValueFed
        public System.Nullable<decimal> FinValueFed {
            // Same pattern as the int properties: a null value or a non-decimal value both end as
            // null.
            get { return GetPathValue(FinValueFedField) as System.Nullable<decimal>; }
        }
        #endregion
        #region FinValueReg
        public System.Nullable<decimal> FinValueReg
        {
            get { return GetPathValue(FinValueRegField) as System.Nullable<decimal>; }
        }
        #endregion
        #region FinValueMtr
        public System.Nullable<decimal> FinValueMtr
        {
            get { return GetPathValue(FinValueMtrField) as System.Nullable<decimal>; }
        }
        #endregion
        #region FinValue
        public System.Nullable<decimal> FinValue
        {
            get { return GetPathValue(FinValueField) as System.Nullable<decimal>; }
        }
        #endregion
        #region OtherSumAdd
        public System.Nullable<decimal> OtherSumAdd {
            get { return GetPathValue(OtherSumAddField) as System.Nullable<decimal>; }
        }
        #endregion
        #region OtherSumAddWithoutAup
        public System.Nullable<decimal> OtherSumAddWithoutAup {
            get { return GetPathValue(OtherSumAddWithoutAupField) as System.Nullable<decimal>; }
        }
        #endregion
        #region OtherSumAddMbt
        public System.Nullable<decimal> OtherSumAddMbt {
            get { return GetPathValue(OtherSumAddMbtField) as System.Nullable<decimal>; }
        }
        #endregion
        #region OtherSumAddMbtWithoutAup
        public System.Nullable<decimal> OtherSumAddMbtWithoutAup {
            get { return GetPathValue(OtherSumAddMbtWithoutAupField) as System.Nullable<decimal>; }
        }
        #endregion
        #region OtherSumMinus
        public System.Nullable<decimal> OtherSumMinus {
            get { return GetPathValue(OtherSumMinusField) as System.Nullable<decimal>; }
        }
        #endregion
        #region SoulNormReg
        public System.Nullable<decimal> SoulNormReg {
            get { return GetPathValue(SoulNormRegField) as System.Nullable<decimal>; }
        }
        #endregion
        #region VolumeNormDifference
        public System.Nullable<decimal> VolumeNormDifference {
            get {
                // Null when this record's amount is null, the previous-year item is missing, or
                // its amount is null; a missing side is never treated as zero. Example: 120 this
                // year against 100 last year gives 20.
                if (VolumeNormReg.IsNull() || PreviousYearItem == null || PreviousYearItem.VolumeNormReg.IsNull())
                    return null;
                return VolumeNormReg.Value - PreviousYearItem.VolumeNormReg.Value;
            }
        }
        #endregion
        #region VolumeValueDifference
        public System.Nullable<decimal> VolumeValueDifference {
            get {
                // Both operands are int, so the subtraction is done in int and then widened to
                // decimal; example: 50 against 65 gives -15, and any null side gives null.
                if (!VolumeValueReg.HasValue || PreviousYearItem == null || !PreviousYearItem.VolumeValueReg.HasValue)
                    return null;
                return VolumeValueReg.Value - PreviousYearItem.VolumeValueReg.Value;
            }
        }
        #endregion
        #region FinNormDifference
        public System.Nullable<decimal> FinNormDifference {
            get {
                // Same rule as VolumeNormDifference, applied to FinNormReg, with IsNull on the
                // Amount field on both records.
                if (FinNormReg.IsNull() || PreviousYearItem == null || PreviousYearItem.FinNormReg.IsNull())
                    return null;
                return FinNormReg.Value - PreviousYearItem.FinNormReg.Value;
            }
        }
        #endregion
        #region FinValueRegDifference
        public System.Nullable<decimal> FinValueRegDifference {
            get {
                // Works on the decimal path values; example: 1000.50 against 800.25 gives 200.25.
                if (!FinValueReg.HasValue || PreviousYearItem == null || !PreviousYearItem.FinValueReg.HasValue)
                    return null;
                return FinValueReg.Value - PreviousYearItem.FinValueReg.Value;
            }
        }
        #endregion
        #region FinValueDifference
        public System.Nullable<decimal> FinValueDifference {
            get {
                // Compares the FinValue path value of both years; if either is null, or the
                // previous-year item is absent, the result is null.
                if (!FinValue.HasValue || PreviousYearItem == null || !PreviousYearItem.FinValue.HasValue)
                    return null;
                return FinValue.Value - PreviousYearItem.FinValue.Value;
            }
        }
        #endregion
        #region FinNormCalc
        public System.Nullable<decimal> FinNormCalc {
            // The remaining calculated values are read the same way and are read-only here, since
            // the path reads give no way to write them.
            get { return GetPathValue(FinNormCalcField) as System.Nullable<decimal>; }
        }
        #endregion
        #region MbtVolume
        public System.Nullable<decimal> MbtVolume {
            get { return GetPathValue(MbtVolumeField) as System.Nullable<decimal>; }
        }
        #endregion
        #region VolumeResult
        public System.Nullable<decimal> VolumeResult {
            get { return GetPathValue(VolumeResultField) as System.Nullable<decimal>; }
        }
        #endregion
        #region VolumeNormCalc
        public System.Nullable<decimal> VolumeNormCalc {
            get { return GetPathValue(VolumeNormCalcField) as System.Nullable<decimal>; }
        }
        #endregion
        #endregion

        #region Field Descriptors
        /// <summary>
        /// Shared descriptors whose keys name the record's fields; they are public so other code
        /// can build paths on this entity, and several keys differ in case from the property names,
        /// for example "OtherSumAddMBT" and "OtherSumAddWithoutAUP".
        /// </summary>
        public static readonly FieldDescriptor TpCostItemIdField			= new FieldDescriptor("TpCostItemID");
        public static readonly FieldDescriptor VolumeNormFedField			= new FieldDescriptor("VolumeNormFed");
        public static readonly FieldDescriptor VolumeNormRegField			= new FieldDescriptor("VolumeNormReg");
        public static readonly FieldDescriptor VolumeValueMtrField			= new FieldDescriptor("VolumeValueMtr");
        public static readonly FieldDescriptor VolumeValueFedField			= new FieldDescriptor("VolumeValueFed");
        public static readonly FieldDescriptor VolumeValueRegField			= new FieldDescriptor("VolumeValueReg");
        public static readonly FieldDescriptor FinNormFedField				= new FieldDescriptor("FinNormFed");
        public static readonly FieldDescriptor FinNormRegField				= new FieldDescriptor("FinNormReg");
        public static readonly FieldDescriptor FinValueFedField				= new FieldDescriptor("FinValueFed");
        public static readonly FieldDescriptor FinValueRegField				= new FieldDescriptor("FinValueReg");
        public static readonly FieldDescriptor FinValueMtrField				= new FieldDescriptor("FinValueMtr");
        public static readonly FieldDescriptor FinValueField				= new FieldDescriptor("FinValue");
        public static readonly FieldDescriptor OtherSumAddField				= new FieldDescriptor("OtherSumAdd");
        public static readonly FieldDescriptor OtherSumAddMbtField			= new FieldDescriptor("OtherSumAddMBT");
        public static readonly FieldDescriptor OtherSumMinusField			= new FieldDescriptor("OtherSumMinus");
        public static readonly FieldDescriptor SoulNormRegField				= new FieldDescriptor("SoulNormReg");
        public static readonly FieldDescriptor OtherSumAddWithoutAupField	= new FieldDescriptor("OtherSumAddWithoutAUP");
        public static readonly FieldDescriptor OtherSumAddMbtWithoutAupField	= new FieldDescriptor("OtherSumAddMBTWithoutAUP");
        public static readonly FieldDescriptor MbtVolumeField				= new FieldDescriptor("MBTVolume");
        public static readonly FieldDescriptor VolumeResultField			= new FieldDescriptor("VolumeResult");
        public static readonly FieldDescriptor VolumeNormCalcField			= new FieldDescriptor("VolumeNormCalc");
        public static readonly FieldDescriptor FinNormCalcField				= new FieldDescriptor("FinNormCalc");
        public static readonly FieldDescriptor FinMtrField					= new FieldDescriptor("FinMTR");
        public static readonly FieldDescriptor TpTypeField					= new FieldDescriptor("TpType");
        public static readonly FieldDescriptor TpCostField					= new FieldDescriptor("TpCost");
        /// <summary>
        /// TpCostItemPrevField and TpCostItemPrevYearField are separate keys; PreviousYearItem
        /// reads only the latter.
        /// </summary>
        public static readonly FieldDescriptor TpCostItemPrevField			= new FieldDescriptor("TpCostItemPrev");
        public static readonly FieldDescriptor TpCostItemPrevYearField		= new FieldDescriptor("TpCostItemPrevYear");
        public static readonly FieldDescriptor OwnerTpCostItemField			= new FieldDescriptor("OwnerTpCostItem");
        public static readonly FieldDescriptor TpOtherSourcesField			= new FieldDescriptor("TpOtherSources");
        public static readonly FieldDescriptor InnerTpCostItemsField		= new FieldDescriptor("InnerTpCostItems");
        #endregion

        #region Method Builder
        #region ResetDefaults
        protected override void InitializeDefaults()
        {
            // Base defaults run first, and the zeroes below are written after them.
            base.InitializeDefaults();
            // Only these five amounts start at zero, so a new record reports 0 rather than null
            // for them, and VolumeNormDifference and FinNormDifference can compute as soon as the
            // previous-year item also holds a value; FinMtr and the path-read values keep whatever
            // the base sets.
            VolumeNormFed.Value = Decimal.Zero;
            VolumeNormReg.Value = Decimal.Zero;
            FinNormFed.Value = Decimal.Zero;
            FinNormReg.Value = Decimal.Zero;
            VolumeValueMtr.Value = Decimal.Zero;
        }
        #endregion
        #endregion
    }
}
