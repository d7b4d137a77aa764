/*
 * Maps a FIES.TP_FIN_GROUP_LINK record that relates two TpFinGroupEntity records, TpFinGroup and
 * LinkTpFinGroup. Both are held as reference fields in the inherited Values collection and
 * addressed by string keys that match the descriptor fields. Construction, copy and
 * deserialization follow the same pattern as the cost link and coefficient entities.
 */
using System;
using System.Runtime.Serialization;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using Schema;
using TextFields;
using TpFinGroups;

namespace FinGroupLink
{
    [Serializable]
    public class TpFinGroupLinkEntity : PersistentRecord
    {
        public TpFinGroupLinkEntity() : base("FIES.TP_FIN_GROUP_LINK")
        {
        }

        protected TpFinGroupLinkEntity(string DataName) : base(DataName)
        {
        }

        protected TpFinGroupLinkEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected TpFinGroupLinkEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new TpFinGroupLinkEntity(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            // Keeps this instance's DataName, so an empty copy matches a record created under a
            // non-default name.
            return new TpFinGroupLinkEntity(this.DataName);
        }

        public FolderRef TpFinGroupLinkID
        {
            get { return (FolderRef)this.Values["TpFinGroupLinkID"]; }
        }

        public TpFinGroupEntity TpFinGroup
        {
            get { return ((TpFinGroupEntity)(this.Values["TpFinGroup"].Value)); }
            set { this.Values["TpFinGroup"].SetValue(value); }
        }

        /// <summary>
        /// This uses the same entity type as TpFinGroup but a separate key, so the two ends of the
        /// link are set and read independently.
        /// </summary>
        public TpFinGroupEntity LinkTpFinGroup
        {
            get { return ((TpFinGroupEntity)(this.Values["LinkTpFinGroup"].Value)); }
            set { this.Values["LinkTpFinGroup"].SetValue(value); }
        }

        /// <summary>
        /// Renaming a field requires changing both the property key and this descriptor string.
        /// </summary>
        public static readonly FieldDescriptor TpFinGroupLinkIDDescriptor = new FieldDescriptor("TpFinGroupLinkID");
        public static readonly FieldDescriptor TpFinGroupDescriptor = new FieldDescriptor("TpFinGroup");
        public static readonly FieldDescriptor LinkTpFinGroupDescriptor = new FieldDescriptor("LinkTpFinGroup");
    }
}
