/*
 * Maps one plan item row to a record whose columns are reached by string key through ObjectInfo().
 * Numeric and text columns come back as field objects. The group reference comes back as the
 * loaded entity and has a matching setter. TpFinItemTarifs returns the item's tariff collection.
 * The protected constructors and factory overrides let the base record class create, copy and
 * deserialize this concrete type, in the same pattern as the tariff record.
 */
namespace FinancePlan.Items
{
    using System;
    using System.CodeDom.Compiler;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using App.Records;
    using DataAccess;
    using DataObjects;
    using EntityFactories;
    using PriteTra.Expression;
    using KeyFields;
    using Schema;
    using TextFields;
    using TpFinGroups;

    
    /// <summary>
    /// Plan item record stored in CALDANIX.TP_FIN_ITEM. It holds a coefficient, a tariff,
    /// dictionary and group references, and the item's per-age-group tariffs.
    /// </summary>
    [global::System.SerializableAttribute()]
    public class CommissionItem : PersistentRecord
    {
        
        public CommissionItem()
            : base("CALDANIX.TP_FIN_ITEM")
        {
        }
        
        /// <summary>
        /// Lets a subclass or CreateEmpty bind the record to a data name other than the default
        /// table.
        /// </summary>
        protected CommissionItem(string DataName)
            : base(DataName)
        {
        }
        
        protected CommissionItem(ObjectDefinition od, DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }
        
        protected CommissionItem(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        
        /// <summary>
        /// Called by the base class to build a record for an existing key in a context, so the
        /// object it hands out has this concrete type.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c)
        {
            return new CommissionItem(a, b, c);
        }
        
        protected override EntityRecord CreateEmpty()
        {
            // Passing the current data name keeps an empty copy on the same table as this
            // instance.
            return new CommissionItem(base.GetDataName());
        }
        
        public static readonly FieldDescriptor TpFinItemIDColumn = new FieldDescriptor("TpFinItemID");
        
        /// <summary>
        /// Spelled CoefValue and Tarif here, unlike Coeff and Tariff on the age-group tariff
        /// record. The keys in the accessors below must match these spellings exactly.
        /// </summary>
        public static readonly FieldDescriptor CoefValueColumn = new FieldDescriptor("CoefValue");
        
        public static readonly FieldDescriptor TarifColumn = new FieldDescriptor("Tarif");
        
        public static readonly FieldDescriptor DictionaryIDColumn = new FieldDescriptor("DictionaryID");
        
        public static readonly FieldDescriptor NameColumn = new FieldDescriptor("Name");
        
        public static readonly FieldDescriptor GroupNameColumn = new FieldDescriptor("GroupName");
        
        public static readonly FieldDescriptor TpFinGroupColumn = new FieldDescriptor("TpFinGroup");
        
        /// <summary>
        /// Names a child collection rather than a scalar column, so it can start a multi-step
        /// attribute path, the way TpFinTypeLinksColumn does in the settings record.
        /// </summary>
        public static readonly FieldDescriptor TpFinItemTarifsColumn = 
                new FieldDescriptor("TpFinItemTarifs");
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public IdField TpFinItemID()
        {
            return ((IdField)(this.ObjectInfo()["TpFinItemID"]));
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public Amount CoefValue()
        {
            return ((Amount)(this.ObjectInfo()["CoefValue"]));
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public Amount Tarif()
        {
            return ((Amount)(this.ObjectInfo()["Tarif"]));
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public FolderRef DictionaryID()
        {
            // These references are returned as FolderRef field objects, not resolved entities, so
            // reading their content goes through the returned field.
            return ((FolderRef)(this.ObjectInfo()["DictionaryID"]));
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public FolderRef Name()
        {
            return ((FolderRef)(this.ObjectInfo()["Name"]));
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public FolderRef GroupName()
        {
            return ((FolderRef)(this.ObjectInfo()["GroupName"]));
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public TpFinGroupEntity TpFinGroup()
        {
            // Unwraps the field's Value to the group entity. The setter below writes through
            // SetValue on the same key, so both must use the same string.
            return ((TpFinGroupEntity)(this.ObjectInfo()["TpFinGroup"].Value));
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public void SetTpFinGroup(TpFinGroupEntity value)
        {
            this.ObjectInfo()["TpFinGroup"].SetValue(value);
        }
        
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public PlanValueSmoSet TpFinItemTarifs()
        {
            // Unlike the reference accessors, the collection is returned as the field object
            // itself, without reading Value.
            return ((PlanValueSmoSet)(this.ObjectInfo()["TpFinItemTarifs"]));
        }
    }
}
