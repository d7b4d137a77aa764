/*
 * Maps one row of the item tariff table to a record whose columns are reached by string key
 * through ObjectInfo(). Scalar columns come back as field objects, and the item and age-group
 * references come back as the loaded entity, each with a setter. The static descriptors name the
 * same columns for use in queries and attribute paths. Each accessor's key must stay identical to
 * its descriptor's name, because the compiler does not catch a mismatch. The protected
 * constructors and the two factory overrides let the base record class create, copy and
 * deserialize instances of this concrete type.
 */
namespace FinancePlan.ItemTariffs
{
    using System;
    using System.CodeDom.Compiler;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using App.Records;
    using DataAccess;
    using DataObjects;
    using EntityFactories;
    using FinancePlan.Items;
    using Fies.AgeGroup;
    using PriteTra.Expression;
    using KeyFields;
    using Schema;

    
    /// <summary>
    /// Tariff of a plan item for one age group, stored in CALDANIX.TP_FIN_ITEM_TARIF.
    /// </summary>
    [global::System.SerializableAttribute()]
    public class CommissionAmount : PersistentRecord
    {
        
        public CommissionAmount()
            : base("CALDANIX.TP_FIN_ITEM_TARIF")
        {
        }
        
        /// <summary>
        /// Lets a subclass or CreateEmpty bind the record to a data name other than the default
        /// table.
        /// </summary>
        protected CommissionAmount(string DataName)
            : base(DataName)
        {
        }
        
        protected CommissionAmount(ObjectDefinition od, DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }
        
        protected CommissionAmount(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        
        /// <summary>
        /// Called by the base class to build a record for an existing key in a given context, so
        /// the object it hands out has this type rather than the base type.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c)
        {
            return new CommissionAmount(a, b, c);
        }
        
        protected override EntityRecord CreateEmpty()
        {
            // Passing the current data name keeps an empty copy on the same table even when this
            // instance was built with a non-default name.
            return new CommissionAmount(base.GetDataName());
        }
        
        public static readonly FieldDescriptor TpFinItemTarifIDColumn = new FieldDescriptor("TpFinItemTarifID");
        
        public static readonly FieldDescriptor CoeffColumn = new FieldDescriptor("Coeff");
        
        public static readonly FieldDescriptor TariffColumn = new FieldDescriptor("Tariff");
        
        public static readonly FieldDescriptor TpFinItemColumn = new FieldDescriptor("TpFinItem");
        
        public static readonly FieldDescriptor AgeGroupColumn = new FieldDescriptor("AgeGroup");
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public IdField TpFinItemTarifID()
        {
            return ((IdField)(this.ObjectInfo()["TpFinItemTarifID"]));
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public Amount Coeff()
        {
            // Returns the field object rather than its number, so callers read or write the amount
            // through it. The cast throws if the stored field is not an Amount.
            return ((Amount)(this.ObjectInfo()["Coeff"]));
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public Amount Tariff()
        {
            return ((Amount)(this.ObjectInfo()["Tariff"]));
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public CommissionItem TpFinItem()
        {
            // Reference columns unwrap the field's Value, unlike the scalar accessors.
            // SetTpFinItem writes through SetValue on the same key, so the getter and setter must
            // keep the same string.
            return ((CommissionItem)(this.ObjectInfo()["TpFinItem"].Value));
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public void SetTpFinItem(CommissionItem value)
        {
            this.ObjectInfo()["TpFinItem"].SetValue(value);
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public AgeGroupEntity AgeGroup()
        {
            return ((AgeGroupEntity)(this.ObjectInfo()["AgeGroup"].Value));
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public void SetAgeGroup(AgeGroupEntity value)
        {
            this.ObjectInfo()["AgeGroup"].SetValue(value);
        }
    }
}
