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
