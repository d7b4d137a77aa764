using System;
using System.Collections;
using EntityFactories;
using PriteTra.Expression;

/// <summary>
/// A record (or a key) in an expression; a link column compared with it matches the record's key.
/// </summary>
[Serializable]
public class ItemReference : Lexem
{
    public ItemReference(object record, string caption)
    {
        Key = AsValue(record);
        Caption = caption;
    }

    public ItemReference(string name, object value, string caption) : this(value, caption)
    {
        Name = name;
    }

    public string Name { get; private set; }
    public object Key { get; private set; }
    public string Caption { get; private set; }

    public override object Evaluate(object target, Hashtable parameters)
    {
        return Key;
    }

    public override string ToString()
    {
        return "@" + Key;
    }
}
