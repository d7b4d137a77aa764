/*
 * Holds one row of the FIES.TP_FIN_CLOSED_COEF table: a coefficient value, a priority, a percent
 * deviation, a type status, and two references, one to a close item and one to a group
 * coefficient. Value-type columns are returned as their field objects, so callers read and write
 * through those. The two references are read and written through the field's Value, with a cast to
 * the entity type.
 */
using System;

namespace TpFinClosedCoefModels
{
    [Serializable]
    public class TpFinClosedCoefEntity : App.Records.PersistentRecord
    {
        #region Описатели колонок сущности.

        /// <summary>
        /// Each descriptor name matches the string key its accessor uses below. Renaming a column
        /// means changing both places, since the accessors index the data table by literal strings.
        /// </summary>
        public static readonly Schema.FieldDescriptor TpFinClosedCoefIdKey = new Schema.FieldDescriptor("TpFinClosedCoefID");
        public static readonly Schema.FieldDescriptor CoefValueKey = new Schema.FieldDescriptor("CoefValue");
        public static readonly Schema.FieldDescriptor PriorityKey = new Schema.FieldDescriptor("Priority");
        public static readonly Schema.FieldDescriptor PercentValueKey = new Schema.FieldDescriptor("PercentValue");
        public static readonly Schema.FieldDescriptor CoefficientTypeKey = new Schema.FieldDescriptor("CoefficientType");
        public static readonly Schema.FieldDescriptor TpFinCloseItemKey = new Schema.FieldDescriptor("TpFinCloseItem");
        public static readonly Schema.FieldDescriptor TpFinGroupCoefKey = new Schema.FieldDescriptor("TpFinGroupCoef");

        #endregion

        #region Конструкторы сущности.

        public TpFinClosedCoefEntity()
            : base("FIES.TP_FIN_CLOSED_COEF")
        { }

        protected TpFinClosedCoefEntity(System.String DataName)
            : base(DataName)
        { }

        protected TpFinClosedCoefEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, System.Object pkValue)
            : base(od, apartment, pkValue)
        { }

        protected TpFinClosedCoefEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }

        #endregion

        #region Переопределение методов.

        /// <summary>
        /// Returning this concrete type lets records the base creates from a definition, context
        /// and key expose the coefficient accessors.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition a, DataAccess.DataContext b, System.Object c)
        {
            return new TpFinClosedCoefEntity(a, b, c);
        }

        /// <summary>
        /// Uses the current data name rather than the fixed table name, so an empty copy of a
        /// record built with another name keeps that name.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new TpFinClosedCoefEntity(base.GetDataName());
        }

        #endregion

        #region Поля сущности.

        public KeyFields.IdField GetTpFinClosedCoefId()
        { return (KeyFields.IdField) base.InternalDataTable["TpFinClosedCoefID"]; }
        /// <summary>
        /// Значение
        /// </summary>
        public Amount GetCoefValue()
        { return (Amount) base.InternalDataTable["CoefValue"]; }
        /// <summary>
        /// Приоритет
        /// </summary>
        public Fields.IntegerField GetPriority()
        { return (Fields.IntegerField) base.InternalDataTable["Priority"]; }
        /// <summary>
        /// Процент отклонения от базового значения
        /// </summary>
        public Amount GetPercentValue()
        { return (Amount) base.InternalDataTable["PercentValue"]; }
        public EnumFields.StatusField GetCoefficientType()
        { return (EnumFields.StatusField) base.InternalDataTable["CoefficientType"]; }
        /// <summary>
        /// The cast on Value assumes the reference holds a TpFinCloseItemEntity or null. Any other
        /// object stored there makes this throw an invalid cast exception.
        /// </summary>
        public Finance.CloseItems.TpFinCloseItemEntity GetTpFinCloseItem()
        { return (Finance.CloseItems.TpFinCloseItemEntity) base.InternalDataTable["TpFinCloseItem"].Value; }
        public void SetTpFinCloseItem(Finance.CloseItems.TpFinCloseItemEntity value)
        { base.InternalDataTable["TpFinCloseItem"].Value = value; }
        /// <summary>
        /// Для группы, к которой относится коэффициент
        /// </summary>
        public FinGroupCoef.TpFinGroupCoefEntity GetTpFinGroupCoef()
        { return (FinGroupCoef.TpFinGroupCoefEntity) base.InternalDataTable["TpFinGroupCoef"].Value; }
        public void SetTpFinGroupCoef(FinGroupCoef.TpFinGroupCoefEntity value)
        { base.InternalDataTable["TpFinGroupCoef"].Value = value; }

        #endregion
    }
}
