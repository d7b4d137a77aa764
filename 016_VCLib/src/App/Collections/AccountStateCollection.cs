using EntityFactories;

namespace App.Collections
{
    /// <summary>
    /// Records a query or a chooser gave, in their order.
    /// </summary>
    [System.Serializable]
    public class AccountStateCollection : EntityCollection
    {
        /// <summary>The record at the index (a client record class: NodeInterop.AccountState).</summary>
        public NodeInterop.AccountState GetAt(int index)
        {
            return (NodeInterop.AccountState)this[index];
        }

        /// <summary>The record at the position (as GetAt).</summary>
        public NodeInterop.AccountState GetItem(int index)
        {
            return GetAt(index);
        }

        /// <summary>Sorts the records by the keys in turn (values compared by their natural order, empty first).</summary>
        public void SortBy(CriterionList keys)
        {
            var ordered = System.Linq.Enumerable.ToList(this);
            ordered.Sort((a, b) =>
            {
                foreach (NodeFlags.ArgumentValue key in keys)
                {
                    int result = System.Collections.Comparer.Default.Compare(key.GetValue(a), key.GetValue(b));
                    if (result != 0)
                        return result;
                }
                return 0;
            });
            Clear();
            AddRange(ordered);
        }
    }
}
