using System;
using System.Collections.Generic;

/// <summary>
/// The records selected in a list or tree when a module is asked for its context-menu entries
/// (ILpuModule.HandleSelection).
/// </summary>
public class SelectionArgs : EventArgs
{
    private readonly List<object> items = new List<object>();

    public SelectionArgs()
    {
    }

    public SelectionArgs(IEnumerable<object> selected)
    {
        if (selected != null)
            items.AddRange(selected);
    }

    public IList<object> Items
    {
        get { return items; }
    }
}
