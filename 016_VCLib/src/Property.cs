using System;
using DataAccess;
using DataObjects;
using NodeKinds;

/// <summary>
/// A property value that App.Ui.FilterForm edits: the key it belongs to (a ResourceRoot.ResourceKeys),
/// its sub-key and up to three values.
/// </summary>
[Serializable]
public class Property : NodeInterop.AccountState
{
    public static BindingMode KeyProperty { get; } = new BindingMode("Key");
    public static BindingMode SubKeyProperty { get; } = new BindingMode("SubKey");
    public static BindingMode ValueOneProperty { get; } = new BindingMode("ValueOne");
    public static BindingMode ValueTwoProperty { get; } = new BindingMode("ValueTwo");
    public static BindingMode ValueThreeProperty { get; } = new BindingMode("ValueThree");

    protected Property(string dataName) : base(dataName)
    {
    }

    protected Property(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected Property(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {
    }

    /// <summary>The key the value belongs to (null: none chosen).</summary>
    public ResourceRoot.ResourceKeys GetResourceKey()
    {
        return KeyProperty.GetValue(this) as ResourceRoot.ResourceKeys;
    }
}
