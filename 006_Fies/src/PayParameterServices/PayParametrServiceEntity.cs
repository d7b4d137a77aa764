/*
 * Maps one row of CALDANIX.PAY_PARAMETR_SERVICE, which ties a pay category, a pay parameter and a
 * medical service together. The ID property returns the row's field object and has no setter. The
 * three reference properties read and write the cell's Value instead, so they hand back entity
 * objects and can be reassigned. Like the group entity, it overrides the factory hooks so that
 * created records are of this type. It has no Validate override, so only the base validation
 * applies.
 */
using System;
using System.Runtime.Serialization;

using App.Records;
using App.MedicalServices;
using DataObjects;
using DataAccess;
using EntityFactories;
using KeyFields;
using Schema;
using PayCategory;
using PayParametr;

namespace PayParameterServices
{
    /// <summary>
    /// Параметры выплаты для услуги
    /// </summary>
    [Serializable]
    public class PayParametrServiceEntity: PersistentRecord
    {
        #region Constructors

        /// <summary>
        /// Binds new records to the CALDANIX.PAY_PARAMETR_SERVICE table.
        /// </summary>
        public PayParametrServiceEntity() : base("CALDANIX.PAY_PARAMETR_SERVICE") {}
        /// <summary>
        /// CreateEmpty uses this constructor to keep the current table name.
        /// </summary>
        protected PayParametrServiceEntity(string DataName) : base(DataName) {}
        /// <summary>
        /// Loading constructor reached through CreateInstance.
        /// </summary>
        protected PayParametrServiceEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) {}
        /// <summary>
        /// Deserialization constructor that defers to the base class.
        /// </summary>
        protected PayParametrServiceEntity(SerializationInfo info, StreamingContext context) : base(info, context) {}
        
        #endregion Constructors
        
        #region Attributes

        /// <summary>
        /// Each descriptor must match the string key its property uses on Row.
        /// </summary>
        public static readonly FieldDescriptor PayParametrServiceIDKey = new FieldDescriptor("PayParametrServiceID");
        public static readonly FieldDescriptor PayCategoryKey = new FieldDescriptor("PayCategory");
        public static readonly FieldDescriptor PayParametrKey = new FieldDescriptor("PayParametr");
        public static readonly FieldDescriptor MedicalServiceKey = new FieldDescriptor("MedicalService");
        
        /// <summary>
        /// ИД
        /// </summary>
        public IdField PayParametrServiceID {
            // Read-only: the identifier is exposed only as a field object.
            get { return (IdField)(object)this.Row["PayParametrServiceID"]; }
        }
        
        /// <summary>
        /// Категория оплаты
        /// </summary>
        public PayCategoryEntity PayCategory {
            // Unlike the ID, this unwraps Value. A null value comes back as null, and a value of
            // another type throws InvalidCastException.
            get { return (PayCategoryEntity)(object)this.Row["PayCategory"].Value; }
            // Stores whatever is passed, including null, with no check in this class.
            set { this.Row["PayCategory"].Value = (object)value; }
        }
        
        /// <summary>
        /// Поле оплаты
        /// </summary>
        public PayParametrEntity PayParametr {
            get { return (PayParametrEntity)(object)this.Row["PayParametr"].Value; }
            set { this.Row["PayParametr"].Value = (object)value; }
        }
        
        /// <summary>
        /// Мединская услуга
        /// </summary>
        public MedicalServiceEntity MedicalService {
            get { return (MedicalServiceEntity)(object)this.Row["MedicalService"].Value; }
            // Same pattern as PayCategory: the entity is written straight into the cell's Value.
            set { this.Row["MedicalService"].Value = (object)value; }
        }

        #endregion Attributes
                
        #region Associations

        #endregion Associations

        #region Overrides

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            // Returns this concrete type so loaded records expose the typed properties.
            return new PayParametrServiceEntity(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            // Produces a blank record bound to the same table name as this instance.
            return new PayParametrServiceEntity(base.DataName);
        }

        #endregion Overrides
    }
}
