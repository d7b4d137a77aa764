using System.Collections;
using System.Collections.Generic;
using EntityFactories;
using NodeFlags;

namespace Data
{
    /// <summary>
    /// The child records of a record (a child set) kept in an order: SetOrder sorts them by keys and
    /// keeps that order when the set is shown again.
    /// </summary>
    public class FieldCollection : IEnumerable<EntityRecord>, Validation.IValidatable
    {
        private readonly PlanValueSmoSet set;

        public FieldCollection(PlanValueSmoSet set)
        {
            this.set = set;
        }

        public int Count()
        {
            return set.Count;
        }

        public EntityRecord AddNew()
        {
            return set.AddNew();
        }

        public void Clear()
        {
            set.Clear();
        }

        /// <summary>Sorts the records ascending by the keys in turn.</summary>
        public void SetOrder(CriterionList order)
        {
            var keys = new ExpressionList();
            foreach (ArgumentValue key in order)
                keys.Add(key.ToOption());
            set.Sort(keys);
        }

        /// <summary>True when every record keeps its rules.</summary>
        public bool Validate()
        {
            foreach (EntityRecord record in set)
                if (!record.CheckRules(null).IsValid)
                    return false;
            return true;
        }

        public IEnumerator<EntityRecord> GetEnumerator()
        {
            return set.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>The record at the position in the set (the client's records are NodeInterop.AccountState records).</summary>
        public NodeInterop.AccountState this[int index]
        {
            get { return (NodeInterop.AccountState)set[index]; }
        }
    }
}
