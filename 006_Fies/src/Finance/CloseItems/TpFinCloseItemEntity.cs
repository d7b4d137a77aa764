/*
 * Defines the persisted record for one close item, bound to the data name FIES.TP_FIN_CLOSE_ITEM.
 * Each property is a lookup by string key into the table returned by GetProperties. Scalar fields
 * such as amounts and ids come back as field objects, which callers read or change through
 * SetValue. Reference properties unwrap through Value on read and write through SetValue. The
 * three set-valued entries come back as the property object itself and have no setter. The static
 * FieldDescriptor keys repeat the same strings, so a renamed column has to be changed in both
 * places.
 */
using System;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fies.Organizations;
using Caldanix.Subprogramms;
using FinancePlan.Items;
using KeyFields;
using Schema;
using TpFinCloseModels;
using TpFinClosedMonthsModels;
namespace Finance.CloseItems
{
  #region [.TP_FIN_CLOSE_ITEM.]
  [Serializable]
  public class TpFinCloseItemEntity : PersistentRecord
  {
    /// <summary>
    /// The public constructor fixes the data name, while the protected constructors let the base
    /// factory and deserialization rebuild a record under a given name or definition.
    /// </summary>
    public TpFinCloseItemEntity() : base("FIES.TP_FIN_CLOSE_ITEM") { }
    protected TpFinCloseItemEntity(string DataName) : base(DataName) { }
    protected TpFinCloseItemEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }
    protected TpFinCloseItemEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    /// <summary>
    /// Overrides the base factory so records the framework builds come back as this subclass, which
    /// the casts in Create and CreateByKey rely on.
    /// </summary>
    protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue) => new TpFinCloseItemEntity(od, apartment, pkValue);
    /// <summary>
    /// Reuses the instance's current data name rather than the fixed one, so a record built through
    /// the protected name constructor keeps its own name in empty copies.
    /// </summary>
    protected override EntityRecord CreateEmpty() => new TpFinCloseItemEntity(base.GetDataName());
    /// <summary>
    /// With no context passed, the static EntityRecord.Create is used, otherwise the context's own
    /// Create; the cast throws InvalidCastException if the record returned is not of this type.
    /// </summary>
    public static TpFinCloseItemEntity Create(bool cached = true, DataContext apartment = null) { if (apartment == null) return (TpFinCloseItemEntity)EntityRecord.Create("FIES.TP_FIN_CLOSE_ITEM", cached); return (TpFinCloseItemEntity)apartment.Create("FIES.TP_FIN_CLOSE_ITEM", cached); }
    /// <summary>
    /// Looks a record up by primary key, through the given context or through EntityRecord.Find
    /// when none is passed.
    /// </summary>
    public static TpFinCloseItemEntity CreateByKey(object pkValue, DataContext apartment = null) { if (apartment == null) return (TpFinCloseItemEntity)EntityRecord.Find("FIES.TP_FIN_CLOSE_ITEM", pkValue); return (TpFinCloseItemEntity)apartment.Find("FIES.TP_FIN_CLOSE_ITEM", pkValue); }
    public IdField CloseItemId => (IdField)GetProperties()["TpFinCloseItemID"];
    public Amount CloseVolume => (Amount)GetProperties()["CloseVolume"];
    public Amount CloseSum => (Amount)GetProperties()["CloseSum"];
    /// <summary>
    /// The key string is CloseTarif, not the property name, and every lookup must use it exactly as
    /// written.
    /// </summary>
    public Amount CloseTariff => (Amount)GetProperties()["CloseTarif"];
    public IdField TariffDependSettingId => (IdField)GetProperties()["TariffDependSettingID"];
    public TpFinCloseEntity Close { get => (TpFinCloseEntity)GetProperties()["TpFinClose"].Value; set => GetProperties()["TpFinClose"].SetValue(value); }
    public AccountInfo Month { get => (AccountInfo)GetProperties()["Mo"].Value; set => GetProperties()["Mo"].SetValue(value); }
    public CommissionItem Item { get => (CommissionItem)GetProperties()["TpFinItem"].Value; set => GetProperties()["TpFinItem"].SetValue(value); }
    public ConfigRow Subprogram { get => (ConfigRow)GetProperties()["Subprogramm"].Value; set => GetProperties()["Subprogramm"].SetValue(value); }
    public TpFinClosedMonthsEntity ClosedMonths { get => (TpFinClosedMonthsEntity)GetProperties()["TpFinClosedMonths"].Value; set => GetProperties()["TpFinClosedMonths"].SetValue(value); }
    /// <summary>
    /// These return the property object rather than its Value, so callers work with the set itself
    /// and cannot replace it.
    /// </summary>
    public PlanValueSmoSet ClosedCoefs { get => (PlanValueSmoSet)GetProperties()["TpFinClosedCoefs"]; }
    public PlanValueSmoSet ClosedValues { get => (PlanValueSmoSet)GetProperties()["TpFinClosedValues"]; }
    public PlanValueSmoSet ClosedMonthTariffsList { get => (PlanValueSmoSet)GetProperties()["TpFinClosedMonthTarifss"]; }
    protected override void InitializeDefaults()
    {
      base.InitializeDefaults();
      // This runs after the base defaults, so these values take effect: a new close item starts
      // with volume 0, sum 0 and tariff 1.
      CloseVolume.SetValue(0m);
      CloseSum.SetValue(0m);
      CloseTariff.SetValue(1m);
    }
    public static readonly FieldDescriptor CloseItemIdKey = new FieldDescriptor("TpFinCloseItemID");
    public static readonly FieldDescriptor CloseVolumeKey = new FieldDescriptor("CloseVolume");
    public static readonly FieldDescriptor CloseSumKey = new FieldDescriptor("CloseSum");
    public static readonly FieldDescriptor CloseTariffKey = new FieldDescriptor("CloseTarif");
    public static readonly FieldDescriptor TariffDependSettingIdKey = new FieldDescriptor("TariffDependSettingID");
    public static readonly FieldDescriptor CloseKey = new FieldDescriptor("TpFinClose");
    public static readonly FieldDescriptor MonthKey = new FieldDescriptor("Mo");
    public static readonly FieldDescriptor ItemKey = new FieldDescriptor("TpFinItem");
    public static readonly FieldDescriptor SubprogramKey = new FieldDescriptor("Subprogramm");
    public static readonly FieldDescriptor ClosedMonthsKey = new FieldDescriptor("TpFinClosedMonths");
    public static readonly FieldDescriptor ClosedCoefsKey = new FieldDescriptor("TpFinClosedCoefs");
    public static readonly FieldDescriptor ClosedValuesKey = new FieldDescriptor("TpFinClosedValues");
    /// <summary>
    /// This string must match, character for character, the key that ClosedMonthTariffsList reads.
    /// </summary>
    public static readonly FieldDescriptor ClosedMonthTariffsListKey = new FieldDescriptor("TpFinClosedMonthTarifss");
  }
  #endregion
}
