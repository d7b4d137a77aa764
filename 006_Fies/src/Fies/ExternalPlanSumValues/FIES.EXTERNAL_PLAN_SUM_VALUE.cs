/*
 * Describes a persisted record with the data name FIES.EXTERNAL_PLAN_SUM_VALUE. It extends
 * MonthValues.MonthValueCollection rather than PersistentRecord and adds two references, one to an
 * ExternalPlanSumEntity and one to a ParameterGroupEntity. Each getter casts the named field's
 * Value to the related entity. Each matching Set method stores the entity back into that same
 * named field.
 */
using System;
using System.Data.SqlClient;

namespace Fies.ExternalPlanSumValues
{
[Serializable]
public class ExternalPlanSumValueEntity:Fies.MonthValues.MonthValueCollection
{
    #region UI Formating properties
#pragma warning disable 1591

    public static readonly Schema.FieldDescriptor ExternalPlanSumField = new Schema.FieldDescriptor("ExternalPlanSum");
    public static readonly Schema.FieldDescriptor ParameterGroupField = new Schema.FieldDescriptor("ParameterGroup");
    #endregion
    #region Attribute properties

#pragma warning disable 1591
    public Fies.ExternalPlanSums.ExternalPlanSumEntity ExternalPlanSum()
    {
        // A null Value casts to null, and a stored value of any other type throws
        // InvalidCastException.
        return (Fies.ExternalPlanSums.ExternalPlanSumEntity)GetFields()["ExternalPlanSum"].Value;
    }
    public void SetExternalPlanSum(Fies.ExternalPlanSums.ExternalPlanSumEntity value)
    {
        GetFields()["ExternalPlanSum"].SetValue(value);
    }
    public ParameterGroups.ParameterGroupEntity ParameterGroup()
    {
        return (ParameterGroups.ParameterGroupEntity)GetFields()["ParameterGroup"].Value;
    }
    public void SetParameterGroup(ParameterGroups.ParameterGroupEntity value)
    {
        GetFields()["ParameterGroup"].SetValue(value);
    }
#pragma warning restore 1591
    #endregion
    #region Constructos

#pragma warning disable 1591
    /// <summary>
    /// The public constructor fixes the data name, while the protected string constructor lets a
    /// derived class supply its own.
    /// </summary>
    public ExternalPlanSumValueEntity()
        : base("FIES.EXTERNAL_PLAN_SUM_VALUE"){}    
    protected ExternalPlanSumValueEntity(string DataName)
        : base(DataName){}    
    protected ExternalPlanSumValueEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        : base(od,apartment,pkValue){}
    protected ExternalPlanSumValueEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info,context){}
#pragma warning restore 1591
    #endregion
    #region Creators

#pragma warning disable 1591
    protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object key)
    {
        return new ExternalPlanSumValueEntity(definition,context,key);
    }
    protected override EntityFactories.EntityRecord CreateEmpty()
    {
        // Passing GetDataName() means the empty instance keeps this instance's data name rather
        // than the literal.
        return new ExternalPlanSumValueEntity(GetDataName());
    }    
#pragma warning restore 1591
    #endregion
}
}
