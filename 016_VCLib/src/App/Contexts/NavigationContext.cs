using System;

namespace App.Contexts
{
    /// <summary>
    /// The condition a lookup or a chooser narrows its records by (FilterBuilder is the filter
    /// built of conditions).
    /// </summary>
    [Serializable]
    public abstract class NavigationContext : NodeFlags.ArgumentValue
    {
    }
}
