using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

/// <summary>
/// A record whose columns a panel binds by these keys (App.Forms3.MainForm: exchange code, BA id, description, web address, and the child set of its items).
/// </summary>
[Serializable]
public class ColumnKeys : NodeInterop.AccountState
{
    public static BindingMode ExchangeCode { get; } = new BindingMode("ExchangeCode");
    public static BindingMode BaId { get; } = new BindingMode("BaId");
    public static BindingMode Description { get; } = new BindingMode("Description");
    public static BindingMode WebUrl { get; } = new BindingMode("WebUrl");
    public static BindingMode Items { get; } = new BindingMode("Items");
    public static BindingMode CodeKey { get; } = new BindingMode("Code");
    public static BindingMode NameKey { get; } = new BindingMode("Name");
    public static BindingMode ActiveKey { get; } = new BindingMode("IsActive");
    public static BindingMode Code { get { return CodeKey; } }
    /// <summary>The sub-items (a child set of ColumnKeys).</summary>
    public static BindingMode ItemsField { get { return Items; } }
    /// <summary>The keys of the item (a child set of DataKeys).</summary>
    public static BindingMode ChildrenField { get; } = new BindingMode("Children");
    public static BindingMode IdField { get; } = new BindingMode("Id");
    public static BindingMode OwnerIdField { get; } = new BindingMode("OwnerId");
    public static BindingMode TableField { get; } = new BindingMode("Table");
    public static BindingMode LevelField { get; } = new BindingMode("Level");
    public static BindingMode DepthField { get; } = new BindingMode("Depth");
    public static BindingMode GroupField { get; } = new BindingMode("Group");
    public static BindingMode TemplateKey { get; } = new BindingMode("Template");
    public static BindingMode Name { get { return NameKey; } }
    public static BindingMode Id { get { return IdField; } }
    public static BindingMode Depth { get { return DepthField; } }
    /// <summary>The bounds of a record in a nested-set tree.</summary>
    public static BindingMode Left { get; } = new BindingMode(ConfigSection.LeftIndexField);
    public static BindingMode Right { get; } = new BindingMode(ConfigSection.RightIndexField);

    /// <summary>The sub-items of the item.</summary>
    public PlanValueSmoSet SubItems()
    {
        return (PlanValueSmoSet)GetFields()[ItemsField.Column];
    }

    /// <summary>The keys of the item: one budget record per key.</summary>
    public PlanValueSmoSet KeyList()
    {
        return (PlanValueSmoSet)GetFields()[ChildrenField.Column];
    }

    /// <summary>The template of the account: its value columns (null when it has none).</summary>
    public NodeModel.AccountTemplate Template()
    {
        return (NodeModel.AccountTemplate)GetFields()[TemplateKey.Column].Value;
    }

    protected ColumnKeys(string dataName) : base(dataName)
    {
    }

    protected ColumnKeys(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected ColumnKeys(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}
