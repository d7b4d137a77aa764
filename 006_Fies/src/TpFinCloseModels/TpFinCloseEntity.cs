/*
 * Maps one record of the FIES.TP_FIN_CLOSE table onto a persistent record. Static descriptors name
 * its three columns. The constructors and factory overrides let the base class create instances of
 * this exact type. Accessor methods read the columns from the base's internal data table under the
 * same names. The record links to one TpFinEntity through its TpFin reference and exposes its item
 * rows as a set.
 */
using System;

namespace TpFinCloseModels
{
    [Serializable]
    public class TpFinCloseEntity : App.Records.PersistentRecord
    {
        #region Описатели колонок сущности.

        public static readonly Schema.FieldDescriptor TpFinCloseIdKey = new Schema.FieldDescriptor("TpFinCloseID");
        public static readonly Schema.FieldDescriptor TpFinKey = new Schema.FieldDescriptor("TpFin");
        public static readonly Schema.FieldDescriptor TpFinCloseItemsKey = new Schema.FieldDescriptor("TpFinCloseItems");

        #endregion

        #region Конструкторы сущности.

        public TpFinCloseEntity()
            : base("FIES.TP_FIN_CLOSE")
        { }

        protected TpFinCloseEntity(System.String DataName)
            : base(DataName)
        { }

        protected TpFinCloseEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, System.Object pkValue)
            : base(od, apartment, pkValue)
        { }

        protected TpFinCloseEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }

        #endregion

        #region Переопределение методов.

        /// <summary>
        /// Forwards the definition, data context and key, in that order, to the matching protected
        /// constructor, so records the base builds are this type rather than the plain base.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition a, DataAccess.DataContext b, System.Object c)
        {
            return new TpFinCloseEntity(a, b, c);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new TpFinCloseEntity(base.GetDataName());
        }

        #endregion

        #region Поля сущности.

        /// <summary>
        /// Returns the field object itself, not its Value. The string keys used here must stay
        /// equal to the descriptor names above, because the accessors do not use the descriptors.
        /// </summary>
        public KeyFields.IdField GetTpFinCloseId()
        { return (KeyFields.IdField) base.InternalDataTable["TpFinCloseID"]; }
        /// <summary>
        /// Программа - ссылка на таблицу FIES.TP_FIN
        /// </summary>
        public TpFinModels.TpFinEntity GetTpFin()
        { return (TpFinModels.TpFinEntity) base.InternalDataTable["TpFin"].Value; }
        public void SetTpFin(TpFinModels.TpFinEntity value)
        { base.InternalDataTable["TpFin"].Value = value; }
        /// <summary>
        /// Строки закрытия программы
        /// </summary>
        public PlanValueSmoSet GetTpFinCloseItems()
        { return (PlanValueSmoSet) base.InternalDataTable["TpFinCloseItems"]; }

        #endregion
    }
}
