using EntityFactories;

namespace App.Collections
{
    /// <summary>
    /// Records a query or a chooser gave, in their order.
    /// </summary>
    public class AccountStateCollection : EntityCollection
    {
        /// <summary>The record at the index (a client record class: NodeInterop.AccountState).</summary>
        public NodeInterop.AccountState GetAt(int index)
        {
            return (NodeInterop.AccountState)this[index];
        }
    }
}
