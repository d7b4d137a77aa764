using NodeKinds;

/// <summary>The column keys of a cost allocation (AllocationModel) that its panel binds.</summary>
public static class ColumnSpec
{
    public static BindingMode NameKey { get; } = new BindingMode("Name");
    /// <summary>The value shown at its column's width (an option of a binding path).</summary>
    public static NodeFlags.BindingOption Width { get; } = new NodeFlags.BindingOption("Width");
    public static BindingMode AmountKey { get; } = new BindingMode("Amount");
    public static BindingMode NodesKey { get; } = new BindingMode("Nodes");
}
