/*
 * Describes one column setting for dashboard graphs, stored in
 * CALDANIX.DASHBOARD_GRAPH_TABLE_COLUMN: an ID, a name, an integer position and a link to its
 * DashboardGraphReportEntity. Plain fields are exposed as field objects fetched by string key from
 * the base record's field collection, while the report link reads and writes that field's Value.
 * CreateInstance and CreateEmpty let the base produce more instances of this class.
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
using Fields;
using KeyFields;
using Schema;
using TextFields;





namespace Caldanix.Dashboard.GraphTableColumn{
///<summary>
/// Настройки полей для всех графиков
///</summary>

[Serializable]
public partial class DashboardGraphTableColumnEntity :PersistentRecord {

    public DashboardGraphTableColumnEntity():base("CALDANIX.DASHBOARD_GRAPH_TABLE_COLUMN"){}

    protected DashboardGraphTableColumnEntity(string DataName):base(DataName){}

    protected DashboardGraphTableColumnEntity(ObjectDefinition od, DataContext apartment, object pkValue):base(od, apartment, pkValue){}

    protected DashboardGraphTableColumnEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context){}

    /// <summary>
    /// The base calls this to build a record for a given definition, context and primary key;
    /// returning this type keeps loaded rows typed as DashboardGraphTableColumnEntity.
    /// </summary>
    protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue){
        return new DashboardGraphTableColumnEntity(od, apartment, pkValue);
    }

    protected override EntityRecord CreateEmpty() {return new DashboardGraphTableColumnEntity(this.GetDataName());}





    public static readonly FieldDescriptor DashboardGraphTableColumnIdColumn=new FieldDescriptor("DashboardGraphTableColumnID");

    /// <summary>
    ///Название
    ///</summary>
    public static readonly FieldDescriptor NameColumn=new FieldDescriptor("Name");

    /// <summary>
    ///Порядок колонки при выводе
    ///</summary>
    public static readonly FieldDescriptor PositionIndexColumn=new FieldDescriptor("PositionIndex");

    /// <summary>
    /// Uses the same key string as the report link in the users-group link record.
    /// </summary>
    public static readonly FieldDescriptor DashboardGraphReportColumn=new FieldDescriptor("DashboardGraphReport");






    /// <summary>
    /// Looks up DashboardGraphTableColumnID, the same string as the descriptor above; both must
    /// change together.
    /// </summary>
    public IdField DashboardGraphTableColumnId{get{return (IdField)this.GetFields()["DashboardGraphTableColumnID"];}}



    /// <summary>
    ///Название
    ///</summary>
    public FolderRef Name{get{return (FolderRef)this.GetFields()["Name"];}}




    /// <summary>
    ///Порядок колонки при выводе
    ///</summary>
    public IntegerField PositionIndex{get{return (IntegerField)this.GetFields()["PositionIndex"];}}




    /// <summary>
    /// Unlike the other properties here, this yields the linked report entity itself and accepts
    /// assignment through SetValue; a value of another type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public DashboardGraphReportEntity DashboardGraphReport{
        get{return (DashboardGraphReportEntity)this.GetFields()["DashboardGraphReport"].Value;}
        set{this.GetFields()["DashboardGraphReport"].SetValue(value);}
    }


}
}
