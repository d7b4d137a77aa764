/*
 * Maps one row of the CALDANIX.O002_OKATO data set to a typed record. The constructors and the
 * CreateInstance and CreateEmpty overrides let the PersistentRecord base create, load, empty-copy
 * and deserialize instances of this exact type. Each getter looks up one stored field by its key
 * in GetData() and casts it. Each getter is paired with a static FieldDescriptor that holds the
 * same key, so code can name the column without an instance.
 */
using System;

using System.Runtime.Serialization;
using App.Records;
using DataObjects;
using DataAccess;
using EntityFactories;
using KeyFields;
using TextFields;
using TimeFields;
using Schema;
namespace OkatoClassifier
{
	/// <summary>
	/// Persisted record bound to the CALDANIX.O002_OKATO data set. Each accessor casts the stored
	/// field to a fixed type, so a field stored with another type throws InvalidCastException on
	/// read.
	/// </summary>
	[Serializable]
	public class O002OkatoEntity:PersistentRecord
	{
		public O002OkatoEntity():
		base("CALDANIX.O002_OKATO")
		{
		}
	
		protected O002OkatoEntity(string DataName):
		base(DataName)
		{
		}
	
		protected O002OkatoEntity(ObjectDefinition od,DataContext apartment,object pkValue):
		base(od,apartment,pkValue)
		{
		}
	
		protected O002OkatoEntity(SerializationInfo info, StreamingContext context):
		base(info, context)
		{
		}
	
		/// <summary>
		/// Returns this type rather than a base record, so a record the base builds for a
		/// definition, context and key value can be cast back to O002OkatoEntity.
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od,DataContext apartment,object pkValue)
		{
			return new O002OkatoEntity(od,apartment,pkValue);
		}
	
		protected override EntityRecord CreateEmpty()
		{
			// Passes GetDataName() through rather than the literal name, so an empty copy stays
			// bound to the same data set as this record, even one built by a subclass with another
			// name.
			return new O002OkatoEntity(GetDataName());
		}
	
		#region Accessors
		/// <summary>
		/// Each getter returns the field object held under its key, not the bare value. OkatoID is
		/// the only IdField here, and STATUS is read as Amount.
		/// </summary>
		public IdField GetOkatoId()
		{
			return (IdField)GetData()["OkatoID"];
		}
	
		/// <summary>
		/// Each descriptor string must match the key used in its getter. For example, GetName reads
		/// NAME1, so NameColumn also holds NAME1, and renaming one without the other splits them.
		/// </summary>
		public static readonly FieldDescriptor OkatoIdColumn=new FieldDescriptor("OkatoID");
	
		public FolderRef GetCode()
		{
			return (FolderRef)GetData()["CODE"];
		}
	
		public static readonly FieldDescriptor CodeColumn=new FieldDescriptor("CODE");
	
		public FolderRef GetTer()
		{
			return (FolderRef)GetData()["TER"];
		}
	
		public static readonly FieldDescriptor TerColumn=new FieldDescriptor("TER");
	
		public FolderRef GetKod1()
		{
			return (FolderRef)GetData()["KOD1"];
		}
	
		public static readonly FieldDescriptor Kod1Column=new FieldDescriptor("KOD1");
	
		public FolderRef GetKod2()
		{
			return (FolderRef)GetData()["KOD2"];
		}
	
		public static readonly FieldDescriptor Kod2Column=new FieldDescriptor("KOD2");
	
		public FolderRef GetKod3()
		{
			return (FolderRef)GetData()["KOD3"];
		}
	
		public static readonly FieldDescriptor Kod3Column=new FieldDescriptor("KOD3");
	
		public FolderRef GetRazdel()
		{
			return (FolderRef)GetData()["RAZDEL"];
		}
	
		public static readonly FieldDescriptor RazdelColumn=new FieldDescriptor("RAZDEL");
	
		public FolderRef GetName()
		{
			return (FolderRef)GetData()["NAME1"];
		}
	
		public static readonly FieldDescriptor NameColumn=new FieldDescriptor("NAME1");
	
		public FolderRef GetCentrum()
		{
			return (FolderRef)GetData()["CENTRUM"];
		}
	
		public static readonly FieldDescriptor CentrumColumn=new FieldDescriptor("CENTRUM");
	
		public FolderRef GetNomDescr()
		{
			return (FolderRef)GetData()["NOMDESCR"];
		}
	
		public static readonly FieldDescriptor NomDescrColumn=new FieldDescriptor("NOMDESCR");
	
		public FolderRef GetNomAkt()
		{
			return (FolderRef)GetData()["NOMAKT"];
		}
	
		public static readonly FieldDescriptor NomAktColumn=new FieldDescriptor("NOMAKT");
	
		public Amount GetStatus()
		{
			return (Amount)GetData()["STATUS"];
		}
	
		public static readonly FieldDescriptor StatusColumn=new FieldDescriptor("STATUS");
	
		public DateTimeField GetDataUpd()
		{
			return (DateTimeField)GetData()["DATA_UPD"];
		}
	
		public static readonly FieldDescriptor DataUpdColumn=new FieldDescriptor("DATA_UPD");
	
		#endregion
	}
}
