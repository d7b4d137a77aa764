/*
 * Maps a FIES.TP_FIN_GROUP_COST_LINK record that joins one TpFinGroupEntity to one
 * TpCostItemEntity through two reference fields in the inherited Values collection. Its identifier
 * is read as a FolderRef rather than the IdField the coefficient entities use. Like the subitem
 * entity, it offers no static Create or Find.
 */
using System;
using System.Runtime.Serialization;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using Schema;
using TextFields;
using TpCostItems;
using TpFinGroups;

namespace FinGroupCostLink
{
    [Serializable]
    public class TpFinGroupCostLinkEntity : PersistentRecord
    {
        public TpFinGroupCostLinkEntity() : base("FIES.TP_FIN_GROUP_COST_LINK")
        {
        }

        protected TpFinGroupCostLinkEntity(string DataName) : base(DataName)
        {
        }

        protected TpFinGroupCostLinkEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected TpFinGroupCostLinkEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            // This override lets the base class produce this subtype for records it builds from a
            // definition and key.
            return new TpFinGroupCostLinkEntity(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new TpFinGroupCostLinkEntity(this.DataName);
        }

        public FolderRef TpFinGroupCostLinkID
        {
            // The cast fails with InvalidCastException if the stored field is not a FolderRef.
            get { return (FolderRef)this.Values["TpFinGroupCostLinkID"]; }
        }

        public TpFinGroupEntity TpFinGroup
        {
            get { return ((TpFinGroupEntity)(this.Values["TpFinGroup"].Value)); }
            set { this.Values["TpFinGroup"].SetValue(value); }
        }

        public TpCostItemEntity TpCostItem
        {
            get { return ((TpCostItemEntity)(this.Values["TpCostItem"].Value)); }
            // Setting goes through SetValue on the field found under the key, rather than
            // replacing the entry in Values.
            set { this.Values["TpCostItem"].SetValue(value); }
        }

        public static readonly FieldDescriptor TpFinGroupCostLinkIDDescriptor = new FieldDescriptor("TpFinGroupCostLinkID");
        public static readonly FieldDescriptor TpFinGroupDescriptor = new FieldDescriptor("TpFinGroup");
        public static readonly FieldDescriptor TpCostItemDescriptor = new FieldDescriptor("TpCostItem");
    }
}
