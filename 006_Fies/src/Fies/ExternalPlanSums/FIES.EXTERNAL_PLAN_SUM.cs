/*
 * Describes a persisted record with the data name FIES.EXTERNAL_PLAN_SUM. It combines a Type
 * status, references to an AccountInfo (Mo), a PlanContext (PlanPeriod), a Subprogramm ConfigRow
 * and a ProtocolEntity, and a set field named ExternalPlanSumValues. The key, status and set
 * accessors return the field object, while each reference is read from the field's Value and
 * written through its Set method. ExternalPlanSumValueEntity points back to this type through its
 * ExternalPlanSum field.
 */
using System;
using System.Data.SqlClient;

namespace Fies.ExternalPlanSums
{
[Serializable]
public class ExternalPlanSumEntity:App.Records.PersistentRecord
{
    #region UI Formating properties
#pragma warning disable 1591

    public static readonly Schema.FieldDescriptor ExternalPlanSumIDField = new Schema.FieldDescriptor("ExternalPlanSumID");
    public static readonly Schema.FieldDescriptor TypeField = new Schema.FieldDescriptor("Type");
    public static readonly Schema.FieldDescriptor MoField = new Schema.FieldDescriptor("Mo");
    public static readonly Schema.FieldDescriptor PlanPeriodField = new Schema.FieldDescriptor("PlanPeriod");
    public static readonly Schema.FieldDescriptor SubprogrammField = new Schema.FieldDescriptor("Subprogramm");
    public static readonly Schema.FieldDescriptor ProtocolField = new Schema.FieldDescriptor("Protocol");
    public static readonly Schema.FieldDescriptor ExternalPlanSumValuesField = new Schema.FieldDescriptor("ExternalPlanSumValues");
    #endregion
    #region Attribute properties

#pragma warning disable 1591
    public KeyFields.IdField ExternalPlanSumID()
    {
        return (KeyFields.IdField)GetFields()["ExternalPlanSumID"];
    }
    public EnumFields.StatusField Type()
    {
        // Returns the StatusField itself, so callers read or change the status through that
        // object.
        return (EnumFields.StatusField)GetFields()["Type"];
    }
    public Fies.Organizations.AccountInfo Mo()
    {
        // Mo is returned as its referenced AccountInfo. A null Value gives null, and a value of
        // any other type throws InvalidCastException.
        return (Fies.Organizations.AccountInfo)GetFields()["Mo"].Value;
    }
    public void SetMo(Fies.Organizations.AccountInfo value)
    {
        GetFields()["Mo"].SetValue(value);
    }
    public Fies.PlanPeriods.PlanContext PlanPeriod()
    {
        return (Fies.PlanPeriods.PlanContext)GetFields()["PlanPeriod"].Value;
    }
    public void SetPlanPeriod(Fies.PlanPeriods.PlanContext value)
    {
        GetFields()["PlanPeriod"].SetValue(value);
    }
    public Caldanix.Subprogramms.ConfigRow Subprogramm()
    {
        // The referenced type comes from the Caldanix.Subprogramms namespace, not from Fies.
        return (Caldanix.Subprogramms.ConfigRow)GetFields()["Subprogramm"].Value;
    }
    public void SetSubprogramm(Caldanix.Subprogramms.ConfigRow value)
    {
        GetFields()["Subprogramm"].SetValue(value);
    }
    public App.Fies.Protocols.ProtocolEntity Protocol()
    {
        return (App.Fies.Protocols.ProtocolEntity)GetFields()["Protocol"].Value;
    }
    public void SetProtocol(App.Fies.Protocols.ProtocolEntity value)
    {
        GetFields()["Protocol"].SetValue(value);
    }
    public PlanValueSmoSet ExternalPlanSumValues()
    {
        // Unlike the references above, the set is returned as the field itself, with no Value read
        // and no setter, so entries are changed through the PlanValueSmoSet object.
        return (PlanValueSmoSet)GetFields()["ExternalPlanSumValues"];
    }
#pragma warning restore 1591
    #endregion
    #region Constructos

#pragma warning disable 1591
    public ExternalPlanSumEntity()
        : base("FIES.EXTERNAL_PLAN_SUM"){}    
    protected ExternalPlanSumEntity(string DataName)
        : base(DataName){}    
    protected ExternalPlanSumEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        : base(od,apartment,pkValue){}
    protected ExternalPlanSumEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        : base(info,context){}
#pragma warning restore 1591
    #endregion
    #region Creators

#pragma warning disable 1591
    protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object key)
    {
        return new ExternalPlanSumEntity(definition,context,key);
    }
    protected override EntityFactories.EntityRecord CreateEmpty()
    {
        // GetDataName() lets an empty copy keep this instance's data name.
        return new ExternalPlanSumEntity(GetDataName());
    }    
#pragma warning restore 1591
    #endregion
}
}
