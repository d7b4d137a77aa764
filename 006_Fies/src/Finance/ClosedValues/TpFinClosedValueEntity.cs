/*
 * Defines the persisted record for one closed value, stored as FIES.TP_FIN_CLOSED_VALUE, which
 * carries its own volume, sum, tariff and an integer position. It links to a close item, a
 * CommissionAmount tariff and a TpFinClosedMonthTarifsEntity, and that entity links to a close
 * item and back to a closed value. Scalar properties return field objects for callers to read or
 * set. Reference properties unwrap through Value. The amount keys and their defaults are the same
 * as in TpFinCloseItemEntity.
 */
using System;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fields;
using Finance.CloseItems;
using Finance.ClosedMonthTariffs;
using FinancePlan.ItemTariffs;
using KeyFields;
using Schema;
namespace Finance.ClosedValues
{
  #region [.TP_FIN_CLOSED_VALUE.]
  [Serializable]
  public class TpFinClosedValueEntity : PersistentRecord
  {
    public TpFinClosedValueEntity() : base("FIES.TP_FIN_CLOSED_VALUE") { }
    protected TpFinClosedValueEntity(string DataName) : base(DataName) { }
    protected TpFinClosedValueEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }
    protected TpFinClosedValueEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    /// <summary>
    /// Makes records the framework creates under this data name come back as this subclass rather
    /// than the base type.
    /// </summary>
    protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue) => new TpFinClosedValueEntity(od, apartment, pkValue);
    protected override EntityRecord CreateEmpty() => new TpFinClosedValueEntity(base.GetDataName());
    public IdField ClosedValueId => (IdField)GetProperties()["TpFinClosedValueID"];
    public Amount CloseVolume => (Amount)GetProperties()["CloseVolume"];
    public Amount CloseSum => (Amount)GetProperties()["CloseSum"];
    /// <summary>
    /// The value is stored under CloseTarif, the same key string the close item uses for its
    /// tariff.
    /// </summary>
    public Amount CloseTariff => (Amount)GetProperties()["CloseTarif"];
    /// <summary>
    /// Position is an IntegerField, and InitializeDefaults below does not set it.
    /// </summary>
    public IntegerField Position => (IntegerField)GetProperties()["Position"];
    public TpFinCloseItemEntity CloseItem { get => (TpFinCloseItemEntity)GetProperties()["TpFinCloseItem"].Value; set => GetProperties()["TpFinCloseItem"].SetValue(value); }
    public CommissionAmount ItemTariff { get => (CommissionAmount)GetProperties()["TpFinItemTarif"].Value; set => GetProperties()["TpFinItemTarif"].SetValue(value); }
    public TpFinClosedMonthTarifsEntity ClosedMonthTariffs { get => (TpFinClosedMonthTarifsEntity)GetProperties()["TpFinClosedMonthTarifs"].Value; set => GetProperties()["TpFinClosedMonthTarifs"].SetValue(value); }
    protected override void InitializeDefaults()
    {
      base.InitializeDefaults();
      // Applied after the base defaults: a new closed value starts with volume 0, sum 0 and tariff
      // 1, the same values as a new close item.
      CloseVolume.SetValue(0m);
      CloseSum.SetValue(0m);
      CloseTariff.SetValue(1m);
    }
    public readonly static FieldDescriptor ClosedValueIdKey = new FieldDescriptor("TpFinClosedValueID");
    public readonly static FieldDescriptor CloseVolumeKey = new FieldDescriptor("CloseVolume");
    public readonly static FieldDescriptor CloseSumKey = new FieldDescriptor("CloseSum");
    public readonly static FieldDescriptor CloseTariffKey = new FieldDescriptor("CloseTarif");
    public readonly static FieldDescriptor PositionKey = new FieldDescriptor("Position");
    public readonly static FieldDescriptor CloseItemKey = new FieldDescriptor("TpFinCloseItem");
    public readonly static FieldDescriptor ItemTariffKey = new FieldDescriptor("TpFinItemTarif");
    public readonly static FieldDescriptor ClosedMonthTariffsKey = new FieldDescriptor("TpFinClosedMonthTarifs");
  }
  #endregion
}
