/*
 * Holds the record of CALDANIX.INSURED_RIGTH_PROTECT: an ID, a creation date and six status
 * fields. Static descriptors name each column, and each property fetches the field object with the
 * same string key from the base record's field collection and casts it to IdField, DateTimeField
 * or StatusField. CreateInstance and CreateEmpty let the base build more instances of this class
 * from a definition or from a data name.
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
using EntityFactories;
using EnumFields;
using KeyFields;
using Schema;
using TimeFields;





namespace Caldanix.Insured.RightProtect{
///<summary>
/// Информация о защищенности прав застрахованного
///</summary>

[Serializable]
public class InsuredRigthProtectEntity :PersistentRecord {

    /// <summary>
    /// This string goes to the base as the data name; CreateEmpty later passes GetDataName() to the
    /// protected string constructor.
    /// </summary>
    public InsuredRigthProtectEntity():base("CALDANIX.INSURED_RIGTH_PROTECT"){}

    protected InsuredRigthProtectEntity(string DataName):base(DataName){}

    protected InsuredRigthProtectEntity(ObjectDefinition od, DataContext apartment, object pkValue):base(od, apartment, pkValue){}

    /// <summary>
    /// Passes serialized state straight to the base; this class declares no instance fields of its
    /// own to restore.
    /// </summary>
    protected InsuredRigthProtectEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context){}

    protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue){
        return new InsuredRigthProtectEntity(od, apartment, pkValue);
    }

    /// <summary>
    /// Builds a blank record under the current data name rather than the default one.
    /// </summary>
    protected override EntityRecord CreateEmpty() {return new InsuredRigthProtectEntity(this.GetDataName());}





    /// <summary>
    /// Member names read InsuredRightProtect but the key string is InsuredRigthProtectID; lookups
    /// go by the string, so it must match the stored field name letter for letter.
    /// </summary>
    public static readonly FieldDescriptor InsuredRightProtectIdColumn=new FieldDescriptor("InsuredRigthProtectID");

    /// <summary>
    ///Дата создания
    ///</summary>
    public static readonly FieldDescriptor CreationDateColumn=new FieldDescriptor("CreationDate");

    /// <summary>
    ///Тип обращения
    ///</summary>
    public static readonly FieldDescriptor TypeColumn=new FieldDescriptor("Type");

    /// <summary>
    ///Подтип обращения
    ///</summary>
    public static readonly FieldDescriptor ExtTypeColumn=new FieldDescriptor("ExtType");

    /// <summary>
    ///Состояние работы
    ///</summary>
    public static readonly FieldDescriptor WorkStatusColumn=new FieldDescriptor("WorkStatus");

    /// <summary>
    ///Путь работы
    ///</summary>
    public static readonly FieldDescriptor WayColumn=new FieldDescriptor("Way");

    /// <summary>
    ///Причина заявления
    ///</summary>
    public static readonly FieldDescriptor StatementReasonColumn=new FieldDescriptor("StatementReason");

    /// <summary>
    ///Причина рассмотрения ОМС
    ///</summary>
    public static readonly FieldDescriptor HandlingReasonColumn=new FieldDescriptor("HandlingReason");





    /// <summary>
    /// Uses the same key string as the descriptor above; changing one without the other breaks the
    /// lookup.
    /// </summary>
    public IdField InsuredRightProtectId{get{return (IdField)this.GetFields()["InsuredRigthProtectID"];}}



    /// <summary>
    ///Дата создания
    ///</summary>
    public DateTimeField CreationDate{get{return (DateTimeField)this.GetFields()["CreationDate"];}}




    /// <summary>
    ///Тип обращения
    ///</summary>
    public StatusField Type{get{return (StatusField)this.GetFields()["Type"];}}




    /// <summary>
    ///Подтип обращения
    ///</summary>
    public StatusField ExtType{get{return (StatusField)this.GetFields()["ExtType"];}}




    /// <summary>
    ///Состояние работы
    ///</summary>
    public StatusField WorkStatus{get{return (StatusField)this.GetFields()["WorkStatus"];}}




    /// <summary>
    ///Путь работы
    ///</summary>
    public StatusField Way{get{return (StatusField)this.GetFields()["Way"];}}




    /// <summary>
    ///Причина заявления
    ///</summary>
    public StatusField StatementReason{get{return (StatusField)this.GetFields()["StatementReason"];}}




    /// <summary>
    ///Причина рассмотрения ОМС
    ///</summary>
    public StatusField HandlingReason{get{return (StatusField)this.GetFields()["HandlingReason"];}}


}
}
