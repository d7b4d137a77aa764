using System.Collections.Generic;
using EntityFactories;

namespace EHR.Entities
{
    /// <summary>
    /// The records that go with a book entry (AttributeValue.GetDaoDynItems()): each is read fully
    /// (every stored column) when it is added and kept with the entry, by kind.
    /// </summary>
    public class DaoDynItems
    {
        private readonly AttributeValue owner;
        private readonly List<KeyValuePair<DaoDynItemsEntriesEnum, EntityRecord>> entries = new List<KeyValuePair<DaoDynItemsEntriesEnum, EntityRecord>>();

        public DaoDynItems(AttributeValue owner)
        {
            this.owner = owner;
        }

        public AttributeValue Owner
        {
            get { return owner; }
        }

        /// <summary>Reads the record fully (its stored record with every column) and keeps it with the entry under the kind.</summary>
        public void AddDesiredDaoEntryToLoadFully(EntityRecord record, DaoDynItemsEntriesEnum kind, object state)
        {
            if (record == null)
                return;
            EntityRecord loaded = record.GetActual(null) ?? record;
            entries.Add(new KeyValuePair<DaoDynItemsEntriesEnum, EntityRecord>(kind, loaded));
        }

        /// <summary>The records kept under the kind.</summary>
        public IList<EntityRecord> GetEntries(DaoDynItemsEntriesEnum kind)
        {
            var result = new List<EntityRecord>();
            foreach (KeyValuePair<DaoDynItemsEntriesEnum, EntityRecord> entry in entries)
                if (entry.Key == kind)
                    result.Add(entry.Value);
            return result;
        }
    }
}
