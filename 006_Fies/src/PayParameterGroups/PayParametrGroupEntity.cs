/*
 * Maps a pay parameter group onto the CALDANIX.PAY_PARAMETR_GROUP table through the
 * PersistentRecord base class. Each property looks up a cell in the base Row by column name and
 * returns the field object itself, so callers read or change values through that object.
 * Validation runs the base rules first and then checks every record in the PayParameters
 * collection.
 */
using System;
using System.Runtime.Serialization;

using App.Records;
using DataObjects;
using DataAccess;
using EntityFactories;
using KeyFields;
using TextFields;
using PlanValues;
using Schema;

namespace PayParameterGroups
{
    /// <summary>
    /// Группа параметров выплат
    /// </summary>
    [Serializable]
    public class PayParametrGroupEntity: PersistentRecord
    {
        #region Constructors

        /// <summary>
        /// Binds new records to the CALDANIX.PAY_PARAMETR_GROUP table; subclasses pick another
        /// table name through the protected constructor.
        /// </summary>
        public PayParametrGroupEntity() : base("CALDANIX.PAY_PARAMETR_GROUP") {}
        /// <summary>
        /// Lets CreateEmpty build a blank record that keeps the current instance's table name.
        /// </summary>
        protected PayParametrGroupEntity(string DataName) : base(DataName) {}
        /// <summary>
        /// Builds a record for a given definition, data context and primary key; CreateInstance
        /// goes through this constructor.
        /// </summary>
        protected PayParametrGroupEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) {}
        /// <summary>
        /// Restores state through the base class when a serialized record is read back.
        /// </summary>
        protected PayParametrGroupEntity(SerializationInfo info, StreamingContext context) : base(info, context) {}
        
        #endregion Constructors
        
        #region Attributes

        /// <summary>
        /// These descriptors name the same columns the properties index by string, so a renamed
        /// column must change in both places.
        /// </summary>
        public static readonly FieldDescriptor PayParametrGroupIDKey = new FieldDescriptor("PayParametrGroupID");
        public static readonly FieldDescriptor NameKey = new FieldDescriptor("Name");
        public static readonly FieldDescriptor PayParametersKey = new FieldDescriptor("PayParameters");
        
        /// <summary>
        /// Идентификатор
        /// </summary>
        public IdField PayParametrGroupID {
            // The cast goes through object and is checked at run time, so a cell of another type
            // throws InvalidCastException.
            get { return (IdField)(object)this.Row["PayParametrGroupID"]; }
        }
        
        /// <summary>
        /// Наименование
        /// </summary>
        public FolderRef Name {
            get { return (FolderRef)(object)this.Row["Name"]; }
        }

        #endregion Attributes
                
        #region Associations

        /// <summary>
        /// Перечень параметров выплаты
        /// </summary>
        public PlanValueSmoSet PayParameters 
        {
            // Validate walks this collection through PayParametersKey.
            get { return (PlanValueSmoSet)(object)this.Row["PayParameters"]; }
        }


        #endregion Associations
        
        #region Overrides

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new PayParametrGroupEntity(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new PayParametrGroupEntity(base.DataName);
        }
        
        // Добавление связей
        protected override RuleSet Validate(RoleContext apartment)
        {
            RuleSet res = base.Validate(apartment);
            // Child results go into the same RuleSet as the base results, so the caller sees
            // failures from both.
            this.ValidateChildren(apartment, (ExpressionType)PayParametersKey, res);
            return res;
        }
        
        #endregion Overrides

    }

}
