using System;
using System.Collections.Generic;
using EntityFactories;

/// <summary>
/// The broken rules found when a record is validated: each names the record, the field (when
/// one is at fault) and the message.
/// </summary>
[Serializable]
public class RuleSet : List<RuleSet.Violation>
{
    [Serializable]
    public class Violation
    {
        public EntityRecord Record;
        public string Field;
        public string Message;

        public override string ToString()
        {
            return Field == null ? Message : Field + ": " + Message;
        }
    }

    public void AddError(string message)
    {
        Add(new Violation { Message = message });
    }

    public void AddError(EntityRecord record, ExpressionType field, string message)
    {
        Add(new Violation { Record = record, Field = field == null ? null : field.ToString(), Message = message });
    }

    /// <summary>Adds a violation when the record's field is empty.</summary>
    public void AddField(EntityRecord record, string fieldName)
    {
        if (record.GetFields()[fieldName].IsEmpty())
            Add(new Violation { Record = record, Field = fieldName, Message = "Не заполнено обязательное поле " + fieldName });
    }

    public bool IsValid
    {
        get { return Count == 0; }
    }

    public override string ToString()
    {
        return string.Join(Environment.NewLine, ConvertAll(v => v.ToString()));
    }
}
