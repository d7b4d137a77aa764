using System.Collections.Generic;
using DataAccess;
using EntityFactories;

namespace PriteTra.UI
{
    /// <summary>
    /// A data source of a grid view whose changes are held back: the records the view changed or
    /// deleted are kept until the form posts them (saves and deletes them through the data
    /// context) or rolls them back (forgets them).
    /// </summary>
    public class ViewDataSource
    {
        /// <summary>The records the view changed or added, not yet saved.</summary>
        public List<EntityRecord> Changed { get; } = new List<EntityRecord>();

        /// <summary>The records the view deleted, not yet deleted.</summary>
        public List<EntityRecord> Deleted { get; } = new List<EntityRecord>();

        /// <summary>Saves the changed records and deletes the deleted ones.</summary>
        public void PostChanges()
        {
            DataContext context = DataContext.Current;
            foreach (EntityRecord record in Deleted)
                if (!record.IsNew)
                    context.Delete(record);
            foreach (EntityRecord record in Changed)
                context.Save(record);
            Deleted.Clear();
            Changed.Clear();
        }

        /// <summary>Forgets the held-back changes.</summary>
        public void RollbackChanges()
        {
            Deleted.Clear();
            Changed.Clear();
        }
    }
}
