using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using PriteTra.Expression;

/// <summary>
/// A validation condition of the platform (VCLib.VALIDATION_CONDITION): a condition text on a
/// column of a data object (Link), the stage codes it applies to (RetStageCode, ";"-separated,
/// "*" for all) and whether it only informs (Right.IsInformative) instead of blocking.
/// </summary>
[Serializable]
public class ParameterValue : RecordBase
{
    public static readonly Schema.FieldDescriptor LinkField = new Schema.FieldDescriptor("Link");
    public static readonly Schema.FieldDescriptor ConditionField = new Schema.FieldDescriptor("Condition");
    public static readonly Schema.FieldDescriptor RetStageCodeField = new Schema.FieldDescriptor("RetStageCode");
    public static readonly Schema.FieldDescriptor IsInformativeField = new Schema.FieldDescriptor("IsInformative");

    public ParameterValue() : base("VCLib.VALIDATION_CONDITION")
    {
    }

    protected ParameterValue(string dataName) : base(dataName)
    {
    }

    protected ParameterValue(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected ParameterValue(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    /// <summary>The column the condition is attached to.</summary>
    public ItemColumn Link
    {
        get { return (ItemColumn)GetFields()[LinkField].Value; }
    }

    public TextFields.FolderRef RetStageCode
    {
        get { return (TextFields.FolderRef)GetFields()[RetStageCodeField]; }
    }

    /// <summary>The parsed condition.</summary>
    public Lexem Condition
    {
        get { return LexemFactory.Parse(((TextFields.FolderRef)GetFields()[ConditionField]).GetText()); }
    }

    /// <summary>What breaking the condition means.</summary>
    public ConditionRight Right
    {
        get { return new ConditionRight(((FlagValue)GetFields()[IsInformativeField]).IsTrue()); }
    }

    [Serializable]
    public class ConditionRight
    {
        public ConditionRight(bool isInformative)
        {
            IsInformative = isInformative;
        }

        /// <summary>True when breaking the condition only informs the user.</summary>
        public bool IsInformative { get; private set; }
    }
}
