using System;
using DataAccess;
using DataObjects;
using NodeKinds;

/// <summary>
/// A record of the third level of the key tree (data object number 512, App.Ui.FilterForm's
/// third level list): its parent is a second-level record (FivePanelEvents).
/// </summary>
[Serializable]
public class PathKeys : NodeInterop.AccountState
{
    /// <summary>The key of the record's parent (a FivePanelEvents).</summary>
    public static BindingMode ParentProperty { get; } = new BindingMode("Parent");

    protected PathKeys(string dataName) : base(dataName)
    {
    }

    protected PathKeys(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected PathKeys(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {
    }

    /// <summary>The second-level record this one belongs to (null: none).</summary>
    public FivePanelEvents GetParent()
    {
        return ParentProperty.GetValue(this) as FivePanelEvents;
    }
}
