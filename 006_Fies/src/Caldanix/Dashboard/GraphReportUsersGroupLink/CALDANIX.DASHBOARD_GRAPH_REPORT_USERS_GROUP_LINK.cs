/*
 * Models a link record in CALDANIX.DASHBOARD_GRAPH_REPORT_USERS_GROUP_LINK that ties a
 * DashboardGraphReportEntity to a UsersGroupRef, plus its IdField key. Descriptors and properties
 * share string keys into the base record's field collection. The ID property returns the field
 * object itself, while the two link properties read and write that field's Value, so callers
 * handle the linked objects directly. The base builds further instances through CreateInstance and
 * CreateEmpty.
 */
using System;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Security.Principal;
using System.Xml.Serialization;
using App.Records;
using DataAccess;
using DataObjects;
using DashboardGraphReports;
using EntityFactories;
using KeyFields;
using Schema;
using UserGroups;





namespace Caldanix.Dashboard.GraphReportUsersGroupLink{
[Serializable]
public partial class DashboardGraphReportUsersGroupLinkEntity :PersistentRecord {

    public DashboardGraphReportUsersGroupLinkEntity():base("CALDANIX.DASHBOARD_GRAPH_REPORT_USERS_GROUP_LINK"){}

    protected DashboardGraphReportUsersGroupLinkEntity(string DataName):base(DataName){}

    protected DashboardGraphReportUsersGroupLinkEntity(ObjectDefinition od, DataContext apartment, object pkValue):base(od, apartment, pkValue){}

    protected DashboardGraphReportUsersGroupLinkEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context){}

    protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue){
        return new DashboardGraphReportUsersGroupLinkEntity(od, apartment, pkValue);
    }

    /// <summary>
    /// Reuses this instance's data name rather than the table name given by the public constructor.
    /// </summary>
    protected override EntityRecord CreateEmpty() {return new DashboardGraphReportUsersGroupLinkEntity(this.GetDataName());}





    public static readonly FieldDescriptor DashboardGraphReportUsersGroupLinkIdColumn=new FieldDescriptor("DashboardGraphReportUsersGroupLinkID");

    /// <summary>
    ///Связка с таблицей детальных настроек графика
    ///</summary>
    public static readonly FieldDescriptor DashboardGraphReportColumn=new FieldDescriptor("DashboardGraphReport");

    /// <summary>
    ///Связка с таблицей пользователя
    ///</summary>
    public static readonly FieldDescriptor UsersGroupColumn=new FieldDescriptor("UsersGroup");






    /// <summary>
    /// Returns the key field object itself; the key string ends in ID while the property name ends
    /// in Id.
    /// </summary>
    public IdField DashboardGraphReportUsersGroupLinkId{get{return (IdField)this.GetFields()["DashboardGraphReportUsersGroupLinkID"];}}



    /// <summary>
    ///Связка с таблицей детальных настроек графика
    ///</summary>
    public DashboardGraphReportEntity DashboardGraphReport{
        // Reads the field's Value, not the field; the cast throws InvalidCastException if Value
        // holds some other type.
        get{return (DashboardGraphReportEntity)this.GetFields()["DashboardGraphReport"].Value;}
        // Assignment goes through the field's SetValue, so whatever the field does with a new
        // value happens here too.
        set{this.GetFields()["DashboardGraphReport"].SetValue(value);}
    }




    /// <summary>
    ///Связка с таблицей пользователя
    ///</summary>
    public UsersGroupRef UsersGroup{
        get{return (UsersGroupRef)this.GetFields()["UsersGroup"].Value;}
        // Same pattern as DashboardGraphReport, under the UsersGroup key.
        set{this.GetFields()["UsersGroup"].SetValue(value);}
    }


}
}
