/*
 * Describes a persisted coefficient subitem with the data name FIES.COEFFICIENT_SUBITEM: a key,
 * Name and Condition text, an integer Priority, an Amount CoefficientValue and a reference to a
 * CoefficientModels.CoefficientEntity. The text, number and amount accessors return the field
 * objects themselves, while the Coefficient reference is read through the field's Value and
 * written through SetCoefficient. New records start with Priority 99 from InitializeDefaults.
 * Lexem() turns the Condition text into a parsed expression and keeps it on the instance after the
 * first successful parse.
 */
using System;
using System.Data.SqlClient;

namespace Fies.CoefficientSubitems
{
[Serializable]
public class CoefficientSubitemEntity:App.Records.PersistentRecord
{
    #region UI Formating properties
#pragma warning disable 1591

    public static readonly Schema.FieldDescriptor CoefficientSubitemIDField = new Schema.FieldDescriptor("CoefficientSubitemID");
    public static readonly Schema.FieldDescriptor NameField = new Schema.FieldDescriptor("Name");
    public static readonly Schema.FieldDescriptor ConditionField = new Schema.FieldDescriptor("Condition");
    public static readonly Schema.FieldDescriptor PriorityField = new Schema.FieldDescriptor("Priority");
    public static readonly Schema.FieldDescriptor CoefficientValueField = new Schema.FieldDescriptor("CoefficientValue");
    public static readonly Schema.FieldDescriptor CoefficientField = new Schema.FieldDescriptor("Coefficient");
    #endregion
    #region Attribute properties

#pragma warning disable 1591
    public KeyFields.IdField CoefficientSubitemID()
    {
        return (KeyFields.IdField)GetFields()["CoefficientSubitemID"];
    }
    public TextFields.FolderRef Name()
    {
        return (TextFields.FolderRef)GetFields()["Name"];
    }
    public TextFields.FolderRef Condition()
    {
        return (TextFields.FolderRef)GetFields()["Condition"];
    }
    public Fields.IntegerField Priority()
    {
        return (Fields.IntegerField)GetFields()["Priority"];
    }
    public Amount CoefficientValue()
    {
        return (Amount)GetFields()["CoefficientValue"];
    }
    public CoefficientModels.CoefficientEntity Coefficient()
    {
        // Returns the referenced entity, not the field. A null Value comes back as null, and a
        // Value of another type makes the cast throw.
        return (CoefficientModels.CoefficientEntity)GetFields()["Coefficient"].Value;
    }
    public void SetCoefficient(CoefficientModels.CoefficientEntity value)
    {
        GetFields()["Coefficient"].SetValue(value);
    }
#pragma warning restore 1591
    #endregion
    #region Constructos

#pragma warning disable 1591
    public CoefficientSubitemEntity()
        : base("FIES.COEFFICIENT_SUBITEM"){}    
    protected CoefficientSubitemEntity(string DataName)
        : base(DataName){}    
    protected CoefficientSubitemEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        : base(od,apartment,pkValue){}
    protected CoefficientSubitemEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info,context){}
#pragma warning restore 1591
    #endregion
    #region Creators

#pragma warning disable 1591
    protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object key)
    {
        return new CoefficientSubitemEntity(definition,context,key);
    }
    protected override EntityFactories.EntityRecord CreateEmpty()
    {
        return new CoefficientSubitemEntity(GetDataName());
    }    
    protected override void InitializeDefaults()
    {
        base.InitializeDefaults();
        // This runs after the base defaults, so a new subitem starts at 99 even if the base also
        // sets Priority.
        Priority().SetValue(99);
    }
    #endregion
    #region Helpers

    /// <summary>
    /// Holds the parse result of Condition. It stays null until Lexem() parses non-empty text, and
    /// nothing in this class resets it.
    /// </summary>
    private PriteTra.Expression.Lexem cachedLexem;    
    // Returns an expression based on expression in 'Condition'
    // null if expression is empty
    public PriteTra.Expression.Lexem Lexem()
    {
        // Once a lexem is cached, Condition is not read again, so text set later does not change
        // the returned lexem.
        if(cachedLexem != null){ return cachedLexem; }
        // An empty Condition returns null without caching anything, so a later call after the text
        // is filled in still parses it.
        if(Condition().IsEmpty()) { return null; }
        cachedLexem = (PriteTra.Expression.Lexem)LexemFactory.Parse(Condition().GetText());
        return cachedLexem;
    }

#pragma warning restore 1591
    #endregion

}
}
