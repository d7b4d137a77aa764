/*
 * Represents one record of the FIES.TP_FIN table, with its dates, a plan period, a cost, settings,
 * a closing record and a set of group rows. Static Load and LoadByKey obtain instances either
 * through the record factory or through a given data context. InitializeDefaults stamps a new
 * record's creation and document dates from a single GetSyncedTime value. The closing link points
 * to a TpFinCloseEntity, whose own TpFin field points back to this type.
 */
using System;

namespace TpFinModels
{
    [Serializable]
    public class TpFinEntity : App.Records.PersistentRecord
    {
        #region Описатели колонок сущности.

        /// <summary>
        /// Each name must match the literal key its accessor passes to the internal data table.
        /// </summary>
        public static readonly Schema.FieldDescriptor TpFinIdKey = new Schema.FieldDescriptor("TpFinID");
        public static readonly Schema.FieldDescriptor CreateDateKey = new Schema.FieldDescriptor("CreateDate");
        public static readonly Schema.FieldDescriptor TpDateKey = new Schema.FieldDescriptor("TpDate");
        public static readonly Schema.FieldDescriptor PeopleCountKey = new Schema.FieldDescriptor("PeopleCount");
        public static readonly Schema.FieldDescriptor DocumentDateKey = new Schema.FieldDescriptor("DocumentDate");
        public static readonly Schema.FieldDescriptor PlanPeriodKey = new Schema.FieldDescriptor("PlanPeriod");
        public static readonly Schema.FieldDescriptor TpCostKey = new Schema.FieldDescriptor("TpCost");
        public static readonly Schema.FieldDescriptor TpFinSettingsKey = new Schema.FieldDescriptor("TpFinSettings");
        public static readonly Schema.FieldDescriptor TpFinCloseKey = new Schema.FieldDescriptor("TpFinClose");
        public static readonly Schema.FieldDescriptor TpFinGroupsKey = new Schema.FieldDescriptor("TpFinGroups");

        #endregion

        #region Конструкторы сущности.

        public TpFinEntity()
            : base("FIES.TP_FIN")
        { }

        protected TpFinEntity(System.String DataName)
            : base(DataName)
        { }

        protected TpFinEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, System.Object pkValue)
            : base(od, apartment, pkValue)
        { }

        protected TpFinEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }

        #endregion

        #region Переопределение методов.

        /// <summary>
        /// Forwards the definition, context and key to the protected constructor so the base's
        /// factory gets a TpFinEntity back.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition a, DataAccess.DataContext b, System.Object c)
        {
            return new TpFinEntity(a, b, c);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new TpFinEntity(base.GetDataName());
        }

        #endregion

        #region Поля сущности.

        /// <summary>
        /// Идентификатор финансирования программы
        /// </summary>
        public KeyFields.IdField GetTpFinId()
        { return (KeyFields.IdField) base.InternalDataTable["TpFinID"]; }
        /// <summary>
        /// Дата создания истории финансирования
        /// </summary>
        public TimeFields.DateTimeField GetCreateDate()
        { return (TimeFields.DateTimeField) base.InternalDataTable["CreateDate"]; }
        /// <summary>
        /// Дата трудозатрат
        /// </summary>
        public TimeFields.DateTimeField GetTpDate()
        { return (TimeFields.DateTimeField) base.InternalDataTable["TpDate"]; }
        /// <summary>
        /// Документ - дата
        /// </summary>
        public TimeFields.DateTimeField GetDocumentDate()
        { return (TimeFields.DateTimeField) base.InternalDataTable["DocumentDate"]; }
        /// <summary>
        /// Плановый фонд рабочего времени
        /// </summary>
        public Fies.PlanPeriods.PlanContext GetPlanPeriod()
        { return (Fies.PlanPeriods.PlanContext) base.InternalDataTable["PlanPeriod"].Value; }
        /// <summary>
        /// Writes the reference through the field's Value, which GetPlanPeriod casts back to
        /// PlanContext. Reference columns use Value, while date and id columns hand out the field
        /// object itself.
        /// </summary>
        public void SetPlanPeriod(Fies.PlanPeriods.PlanContext value)
        { base.InternalDataTable["PlanPeriod"].Value = value; }
        /// <summary>
        /// Стоимость человеко-часа
        /// </summary>
        public TpCosts.TpCostEntity GetTpCost()
        { return (TpCosts.TpCostEntity) base.InternalDataTable["TpCost"].Value; }
        public void SetTpCost(TpCosts.TpCostEntity value)
        { base.InternalDataTable["TpCost"].Value = value; }
        /// <summary>
        /// Параметры расчета трудоемкости
        /// </summary>
        public FinancePlan.Settings.TpFinSettingsEntity GetTpFinSettings()
        { return (FinancePlan.Settings.TpFinSettingsEntity) base.InternalDataTable["TpFinSettings"].Value; }
        public void SetTpFinSettings(FinancePlan.Settings.TpFinSettingsEntity value)
        { base.InternalDataTable["TpFinSettings"].Value = value; }
        /// <summary>
        /// Закрытие программы
        /// </summary>
        public TpFinCloseModels.TpFinCloseEntity GetTpFinClose()
        { return (TpFinCloseModels.TpFinCloseEntity) base.InternalDataTable["TpFinClose"].Value; }
        /// <summary>
        /// Sets only this side of the link. The close record's own TpFin reference is a separate
        /// column, written through its SetTpFin.
        /// </summary>
        public void SetTpFinClose(TpFinCloseModels.TpFinCloseEntity value)
        { base.InternalDataTable["TpFinClose"].Value = value; }
        /// <summary>
        /// Строки поправочных коэффициентов с учетом групп
        /// </summary>
        public PlanValueSmoSet GetTpFinGroups()
        { return (PlanValueSmoSet) base.InternalDataTable["TpFinGroups"]; }

        #endregion

        #region дополнительные статические методы получения экземпляра сущности

        /// <summary>
        /// Получает экземпляр сущности, представляющий настоятельное требование его получения по базе данных.
        /// </summary>
        /// <param name="b">существующее подключение к базе данных</param>
        public static TpFinEntity Load(bool a = true, DataAccess.DataContext b = null)
        {
            // With no context given, the static record factory creates the instance; otherwise the
            // given context does, with the same table name and argument a. Either result is cast
            // straight to TpFinEntity, so a factory that returns another type throws an invalid
            // cast exception.
            if (b == null)
            {
                return (TpFinEntity) EntityFactories.EntityRecord.Create("FIES.TP_FIN", a);
            }
            return (TpFinEntity) b.Create("FIES.TP_FIN", a);
        }

        /// <summary>
        /// Получает экземпляр сущности, представляющий настоятельное требование его получения по базе данных.
        /// </summary>
        /// <param name="a">первичный ключ сущности</param>
        /// <param name="b">существующее подключение к базе данных</param>
        public static TpFinEntity LoadByKey(System.Object a, DataAccess.DataContext b = null)
        {
            // Same split as Load, but looks the record up by key a through Find. A null result
            // passes through the cast as null.
            if (b == null)
            {
                return (TpFinEntity) EntityFactories.EntityRecord.Find("FIES.TP_FIN", a);
            }
            return (TpFinEntity) b.Find("FIES.TP_FIN", a);
        }

        #endregion

        #region Действия.

        protected override void InitializeDefaults()
        {
            // Base defaults run first, so the two dates set below are the values left on a new
            // record even if the base touches the same fields.
            base.InitializeDefaults();
            // Read once so both dates come from the same instant. Two separate reads could fall on
            // either side of midnight and disagree on the day.
            var syncedTime = AppConfiguration.ConfigDefaults.GetSyncedTime();
            GetCreateDate().SetValue(syncedTime);
            // Keeps only the date part: a synced time of 14:35 gives CreateDate 14:35 and
            // DocumentDate midnight of that same day.
            GetDocumentDate().SetValue(syncedTime.Date);
        }

        #endregion
    }
}
