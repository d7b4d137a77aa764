/*
 * Adds one reference column, TpFinCloseItem, to the month value collection base, tying the month
 * values stored in FIES.TP_FIN_CLOSED_MONTHS to a close item. The constructors and factory
 * overrides keep instances of this concrete type.
 */
using System;

namespace TpFinClosedMonthsModels
{
    [Serializable]
    public class TpFinClosedMonthsEntity : Fies.MonthValues.MonthValueCollection
    {
        #region Описатели колонок сущности.

        /// <summary>
        /// Its name matches the literal key used by the accessors below, so both must change
        /// together.
        /// </summary>
        public static readonly Schema.FieldDescriptor TpFinCloseItemKey = new Schema.FieldDescriptor("TpFinCloseItem");

        #endregion

        #region Конструкторы сущности.

        public TpFinClosedMonthsEntity()
            : base("FIES.TP_FIN_CLOSED_MONTHS")
        { }

        /// <summary>
        /// CreateEmpty calls this with the current data name, so an empty copy keeps whatever name
        /// its source was built with.
        /// </summary>
        protected TpFinClosedMonthsEntity(System.String DataName)
            : base(DataName)
        { }

        protected TpFinClosedMonthsEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, System.Object pkValue)
            : base(od, apartment, pkValue)
        { }

        protected TpFinClosedMonthsEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }

        #endregion

        #region Переопределение методов.

        /// <summary>
        /// Both return this type, so records the base creates are TpFinClosedMonthsEntity.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition a, DataAccess.DataContext b, System.Object c)
        {
            return new TpFinClosedMonthsEntity(a, b, c);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new TpFinClosedMonthsEntity(base.GetDataName());
        }

        #endregion

        #region Поля сущности.

        /// <summary>
        /// строки закрытия программы 
        /// </summary>
        public Finance.CloseItems.TpFinCloseItemEntity GetTpFinCloseItem()
        { return (Finance.CloseItems.TpFinCloseItemEntity) base.InternalDataTable["TpFinCloseItem"].Value; }
        /// <summary>
        /// Writes the field's Value, the same slot that GetTpFinCloseItem reads and casts back to
        /// the close item type.
        /// </summary>
        public void SetTpFinCloseItem(Finance.CloseItems.TpFinCloseItemEntity value)
        { base.InternalDataTable["TpFinCloseItem"].Value = value; }

        #endregion
    }
}
