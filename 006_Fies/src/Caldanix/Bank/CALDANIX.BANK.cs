/*
 * Maps the CALDANIX.BANK record to typed accessors. Static descriptors name each column, and each
 * property fetches the field object with the same string key from the base record's field
 * collection, then casts it to FolderRef or DateTimeField. The base builds further instances
 * through CreateInstance and CreateEmpty, so records it loads or blanks stay BankEntity.
 * DefineCommands empties the command builder it is given.
 */
using System;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Security.Principal;
using System.Xml.Serialization;
using App.Records;
using Commands;
using Contexts;
using DataAccess;
using DataObjects;
using EntityFactories;
using Schema;
using TextFields;
using TimeFields;





namespace Caldanix.Bank{
[Serializable]
public class BankEntity :PersistentRecord {

    /// <summary>
    /// The string passed to the base is the record's data name; CreateEmpty later reads the current
    /// one back through GetDataName.
    /// </summary>
    public BankEntity():base("CALDANIX.BANK"){}

    protected BankEntity(string DataName):base(DataName){}

    protected BankEntity(ObjectDefinition od, DataContext apartment, object pkValue):base(od, apartment, pkValue){}

    protected BankEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context){}

    /// <summary>
    /// Factory hook for the base: returning this type keeps records built from a definition,
    /// context and primary key typed as BankEntity.
    /// </summary>
    protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue){
        return new BankEntity(od, apartment, pkValue);
    }

    /// <summary>
    /// Copies the current data name, so an empty record made from an instance built with some other
    /// name keeps that name rather than CALDANIX.BANK.
    /// </summary>
    protected override EntityRecord CreateEmpty() {return new BankEntity(this.GetDataName());}





    /// <summary>
    /// Each descriptor string must equal the key its property uses below (BicColumn and Bic both
    /// use BIC); renaming one without the other splits them apart.
    /// </summary>
    public static readonly FieldDescriptor BicColumn=new FieldDescriptor("BIC");

    public static readonly FieldDescriptor KsColumn=new FieldDescriptor("KS");

    public static readonly FieldDescriptor ShortNameColumn=new FieldDescriptor("ShortName");

    public static readonly FieldDescriptor NameColumn=new FieldDescriptor("Name");

    public static readonly FieldDescriptor IdxColumn=new FieldDescriptor("Idx");

    public static readonly FieldDescriptor CityColumn=new FieldDescriptor("City");

    public static readonly FieldDescriptor AddressColumn=new FieldDescriptor("Address");

    public static readonly FieldDescriptor PhoneColumn=new FieldDescriptor("Phone");

    public static readonly FieldDescriptor OkatoColumn=new FieldDescriptor("Okato");

    public static readonly FieldDescriptor OkpoColumn=new FieldDescriptor("Okpo");

    public static readonly FieldDescriptor RegnumColumn=new FieldDescriptor("Regnum");

    /// <summary>
    ///Дата создания
    ///</summary>
    public static readonly FieldDescriptor CreateDateColumn=new FieldDescriptor("CreateDate");

    public static readonly FieldDescriptor EditDateColumn=new FieldDescriptor("EditDate");





    /// <summary>
    /// Returns the field object, not its value, so callers read and write through it; the cast
    /// throws InvalidCastException if the stored field is not a FolderRef.
    /// </summary>
    public FolderRef Bic{get{return (FolderRef)this.GetFields()["BIC"];}}




    public FolderRef Ks{get{return (FolderRef)this.GetFields()["KS"];}}




    public FolderRef ShortName{get{return (FolderRef)this.GetFields()["ShortName"];}}




    public FolderRef Name{get{return (FolderRef)this.GetFields()["Name"];}}




    public FolderRef Idx{get{return (FolderRef)this.GetFields()["Idx"];}}




    public FolderRef City{get{return (FolderRef)this.GetFields()["City"];}}




    public FolderRef Address{get{return (FolderRef)this.GetFields()["Address"];}}




    public FolderRef Phone{get{return (FolderRef)this.GetFields()["Phone"];}}




    public FolderRef Okato{get{return (FolderRef)this.GetFields()["Okato"];}}




    public FolderRef Okpo{get{return (FolderRef)this.GetFields()["Okpo"];}}




    public FolderRef Regnum{get{return (FolderRef)this.GetFields()["Regnum"];}}




    /// <summary>
    ///Дата создания
    ///</summary>
    public DateTimeField CreateDate{get{return (DateTimeField)this.GetFields()["CreateDate"];}}





    public DateTimeField EditDate{get{return (DateTimeField)this.GetFields()["EditDate"];}}






    /// <summary>
    /// Clears the builder passed in, so any commands added to it before this call are dropped for
    /// the bank record.
    /// </summary>
    public override void DefineCommands(CommandBuilder firstBoxCommands, EntityRecord filterGroupList, string originalName, CommandContext headGroup) {
        firstBoxCommands.Clear();
     }




}
}
