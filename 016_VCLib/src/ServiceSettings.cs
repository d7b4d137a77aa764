using System;
using DataAccess;
using DataObjects;
using EntityFactories;
using NodeKinds;

/// <summary>
/// The record of a service setting (shown by PickerForms.ItemPickerPanel): the item chosen for
/// an owner and a category, for one account or (without an account) for all, and its path.
/// </summary>
[Serializable]
public class ServiceSettings : EntityRecord
{
    public static BindingMode Path { get; } = new BindingMode("Path");
    public static BindingMode Item { get; } = new BindingMode("Item");
    public static BindingMode Owner { get; } = new BindingMode("Owner");
    public static BindingMode Account { get; } = new BindingMode("Account");
    public static BindingMode Category { get; } = new BindingMode("Category");

    protected ServiceSettings(string dataName) : base(dataName)
    {
    }

    protected ServiceSettings(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected ServiceSettings(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {
    }

    public TextFields.FolderRef GetItem()
    {
        return (TextFields.FolderRef)GetFields()[Item.Column];
    }

    public TextFields.FolderRef GetCategory()
    {
        return (TextFields.FolderRef)GetFields()[Category.Column];
    }

    /// <summary>The record the setting belongs to.</summary>
    public EntityRecord GetOwner()
    {
        return (EntityRecord)GetFields()[Owner.Column].Value;
    }

    /// <summary>The account the setting is for; null when it is for all accounts.</summary>
    public EntityRecord GetAccount()
    {
        return (EntityRecord)GetFields()[Account.Column].Value;
    }

    public void SetAccount(EntityRecord account)
    {
        GetFields()[Account.Column].SetValue(account);
    }
}
