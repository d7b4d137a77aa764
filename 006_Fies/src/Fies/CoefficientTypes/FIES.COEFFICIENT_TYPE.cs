/*
 * Describes a persisted coefficient type with the data name FIES.COEFFICIENT_TYPE, holding a key
 * and two text fields, Name and Code. Each field is fetched by name from GetFields() and returned
 * as the field object. The constructors and Creators overrides let the record framework produce
 * loaded or empty instances of this class.
 */
using System;
using System.Data.SqlClient;

namespace Fies.CoefficientTypes
{
[Serializable]
public class CoefficientTypeEntity:App.Records.PersistentRecord
{
    #region UI Formating properties
#pragma warning disable 1591

    public static readonly Schema.FieldDescriptor CoefficientTypeIDField = new Schema.FieldDescriptor("CoefficientTypeID");
    public static readonly Schema.FieldDescriptor NameField = new Schema.FieldDescriptor("Name");
    public static readonly Schema.FieldDescriptor CodeField = new Schema.FieldDescriptor("Code");
    #endregion
    #region Attribute properties

#pragma warning disable 1591
    public KeyFields.IdField CoefficientTypeID()
    {
        return (KeyFields.IdField)GetFields()["CoefficientTypeID"];
    }
    public TextFields.FolderRef Name()
    {
        return (TextFields.FolderRef)GetFields()["Name"];
    }
    public TextFields.FolderRef Code()
    {
        // Returns the field object, so reading or changing the code goes through FolderRef rather
        // than a string.
        return (TextFields.FolderRef)GetFields()["Code"];
    }
#pragma warning restore 1591
    #endregion
    #region Constructos

#pragma warning disable 1591
    public CoefficientTypeEntity()
        : base("FIES.COEFFICIENT_TYPE"){}    
    protected CoefficientTypeEntity(string DataName)
        : base(DataName){}    
    protected CoefficientTypeEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        : base(od,apartment,pkValue){}
    protected CoefficientTypeEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info,context){}
#pragma warning restore 1591
    #endregion
    #region Creators

#pragma warning disable 1591
    protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object key)
    {
        // Builds a record bound to the given definition, data context and key value.
        return new CoefficientTypeEntity(definition,context,key);
    }
    protected override EntityFactories.EntityRecord CreateEmpty()
    {
        return new CoefficientTypeEntity(GetDataName());
    }    
#pragma warning restore 1591
    #endregion
}
}
