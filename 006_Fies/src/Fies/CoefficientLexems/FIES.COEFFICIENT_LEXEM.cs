/*
 * Describes one persisted record with the data name FIES.COEFFICIENT_LEXEM, holding an ID key and
 * three text fields: Condition, Name and Code. Each accessor looks its field up by name in
 * GetFields() and casts it, so callers work through the returned field object rather than a plain
 * value. The protected constructors and the two Creators overrides let the record framework build
 * loaded or empty instances of this exact class.
 */
using System;
using System.Data.SqlClient;

namespace Fies.CoefficientLexems
{
[Serializable]
public class CoefficientLexemEntity:App.Records.PersistentRecord
{
    #region UI Formating properties
#pragma warning disable 1591

    /// <summary>
    /// These names are the same keys the accessors below pass to GetFields().
    /// </summary>
    public static readonly Schema.FieldDescriptor CoefficientLexemIDField = new Schema.FieldDescriptor("CoefficientLexemID");
    public static readonly Schema.FieldDescriptor ConditionField = new Schema.FieldDescriptor("Condition");
    public static readonly Schema.FieldDescriptor NameField = new Schema.FieldDescriptor("Name");
    public static readonly Schema.FieldDescriptor CodeField = new Schema.FieldDescriptor("Code");
    #endregion
    #region Attribute properties

#pragma warning disable 1591
    public KeyFields.IdField CoefficientLexemID()
    {
        // The cast throws InvalidCastException if the field stored under this key is not an
        // IdField.
        return (KeyFields.IdField)GetFields()["CoefficientLexemID"];
    }
    public TextFields.FolderRef Condition()
    {
        return (TextFields.FolderRef)GetFields()["Condition"];
    }
    public TextFields.FolderRef Name()
    {
        return (TextFields.FolderRef)GetFields()["Name"];
    }
    public TextFields.FolderRef Code()
    {
        return (TextFields.FolderRef)GetFields()["Code"];
    }
#pragma warning restore 1591
    #endregion
    #region Constructos

#pragma warning disable 1591
    public CoefficientLexemEntity()
        : base("FIES.COEFFICIENT_LEXEM"){}    
    protected CoefficientLexemEntity(string DataName)
        : base(DataName){}    
    protected CoefficientLexemEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        : base(od,apartment,pkValue){}
    protected CoefficientLexemEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info,context){}
#pragma warning restore 1591
    #endregion
    #region Creators

#pragma warning disable 1591
    protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object key)
    {
        return new CoefficientLexemEntity(definition,context,key);
    }
    protected override EntityFactories.EntityRecord CreateEmpty()
    {
        // GetDataName() carries over the data name this instance was built with, so an instance
        // made through the protected string constructor yields empties under that same name.
        return new CoefficientLexemEntity(GetDataName());
    }    
#pragma warning restore 1591
    #endregion
}
}
