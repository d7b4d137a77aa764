/*
 * Defines the month-value collection record stored as FIES.TP_FIN_CLOSED_MONTH_TARIFS. It adds two
 * references to what MonthValueCollection provides: a close item and a closed value. Both read
 * through Value and write through SetValue on the property table, under the same key strings as
 * the static descriptors below.
 */
using System;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fies.MonthValues;
using Finance.CloseItems;
using Finance.ClosedValues;
using Schema;
namespace Finance.ClosedMonthTariffs
{
  #region [.TP_FIN_CLOSED_MONTH_TARIFS.]
  [Serializable]
  public class TpFinClosedMonthTarifsEntity : MonthValueCollection
  {
    public TpFinClosedMonthTarifsEntity() : base("FIES.TP_FIN_CLOSED_MONTH_TARIFS") { }
    protected TpFinClosedMonthTarifsEntity(string DataName) : base(DataName) { }
    protected TpFinClosedMonthTarifsEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }
    protected TpFinClosedMonthTarifsEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue) => new TpFinClosedMonthTarifsEntity(od, apartment, pkValue);
    /// <summary>
    /// Keeps the instance's current data name, so empty copies made by the framework are bound to
    /// the same name.
    /// </summary>
    protected override EntityRecord CreateEmpty() => new TpFinClosedMonthTarifsEntity(base.GetDataName());
    public TpFinCloseItemEntity CloseItem { get => (TpFinCloseItemEntity)GetProperties()["TpFinCloseItem"].Value; set => GetProperties()["TpFinCloseItem"].SetValue(value); }
    /// <summary>
    /// TpFinClosedValueEntity holds a reference back to this type under the key
    /// TpFinClosedMonthTarifs, so the two records can point at each other.
    /// </summary>
    public TpFinClosedValueEntity ClosedValue { get => (TpFinClosedValueEntity)GetProperties()["TpFinClosedValue"].Value; set => GetProperties()["TpFinClosedValue"].SetValue(value); }
    public readonly static FieldDescriptor CloseItemKey = new FieldDescriptor("TpFinCloseItem");
    public readonly static FieldDescriptor ClosedValueKey = new FieldDescriptor("TpFinClosedValue");
  }
  #endregion
}
