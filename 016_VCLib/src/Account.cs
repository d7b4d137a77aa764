using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeInterop;
using NodeKinds;

/// <summary>
/// An account: a record with a title, whose state record (GetState) names the data object of
/// the entries booked on it.
/// </summary>
[Serializable]
public class Account : AccountState
{
    public static BindingMode TitleKey { get; } = new BindingMode("Title");
    public static BindingMode ListKey { get; } = new BindingMode("List");
    public static BindingMode StateKey { get; } = new BindingMode("State");

    /// <summary>The account's state record.</summary>
    public AccountState GetState()
    {
        return (AccountState)GetFields()[StateKey.Column].Value;
    }

    public static BindingMode CodeKey { get; } = new BindingMode("Code");
    public static BindingMode HiddenKey { get; } = new BindingMode("IsHidden");
    public static BindingMode DeletedKey { get; } = new BindingMode("IsDeleted");
    public static BindingMode OrderKey { get; } = new BindingMode("Order");

    /// <summary>The value of a column of the account; null when the account's data object has no such column.</summary>
    private object ColumnValue(BindingMode key)
    {
        return GetFields().Contains(key.Column) ? GetFields()[key.Column].Value : null;
    }

    /// <summary>The account's code (its Code column).</summary>
    public string Code
    {
        get { object value = ColumnValue(CodeKey); return value == null ? null : Convert.ToString(value); }
    }

    /// <summary>The account's title (its Title column).</summary>
    public string GetTitle()
    {
        object value = ColumnValue(TitleKey);
        return value == null ? GetDisplayText() : Convert.ToString(value);
    }

    /// <summary>True when the account is hidden from lists (inactive).</summary>
    public bool IsHidden()
    {
        object value = ColumnValue(HiddenKey);
        return value != null && Convert.ToBoolean(value);
    }

    /// <summary>True when the account is marked deleted.</summary>
    public bool IsDeleted()
    {
        object value = ColumnValue(DeletedKey);
        return value != null && Convert.ToBoolean(value);
    }

    /// <summary>The account's place in lists (its Order column; 0 when empty).</summary>
    public int GetOrder()
    {
        object value = ColumnValue(OrderKey);
        return value == null ? 0 : Convert.ToInt32(value);
    }

    protected Account(string dataName) : base(dataName)
    {
    }

    protected Account(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected Account(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    [NonSerialized]
    private FieldDefinition definition;

    /// <summary>A record that stands for a field of a data object (the dictionary's view of the field).</summary>
    protected Account(FieldDefinition definition) : base(definition.Owner != null ? definition.Owner.Name : definition.Name)
    {
        this.definition = definition;
    }

    /// <summary>The definition of the field the record stands for; null for a plain record.</summary>
    public FieldDefinition GetDefinition()
    {
        return definition;
    }

    /// <summary>The caption of the field the record stands for, or the record's text.</summary>
    public string GetCaption()
    {
        return definition != null ? definition.GetDisplayName() : GetDisplayText();
    }

    /// <summary>The type of the values of the field the record stands for (the key's type for a plain record).</summary>
    public Type GetValueType()
    {
        return definition != null ? definition.ValueType : ClassInfo.KeyType;
    }
}
