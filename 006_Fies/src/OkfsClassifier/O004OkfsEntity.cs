/*
 * Maps one row of CALDANIX.O004_OKFS to a typed record. The constructors and the CreateInstance
 * and CreateEmpty overrides let the PersistentRecord base make instances of this type. Each getter
 * fetches a field by key from GetData() and casts it, and each has a matching static
 * FieldDescriptor that names the same key.
 */
using System;

using System.Runtime.Serialization;
using App.Records;
using DataObjects;
using DataAccess;
using EntityFactories;
using Fields;
using TextFields;
using TimeFields;
using Schema;
namespace OkfsClassifier
{
	/// <summary>
	/// Persisted record for CALDANIX.O004_OKFS. It is a flat list with no parent or child links.
	/// </summary>
	[Serializable]
	public class O004OkfsEntity:PersistentRecord
	{
		public O004OkfsEntity():
		base("CALDANIX.O004_OKFS")
		{
		}
	
		protected O004OkfsEntity(string DataName):
		base(DataName)
		{
		}
	
		protected O004OkfsEntity(ObjectDefinition od,DataContext apartment,object pkValue):
		base(od,apartment,pkValue)
		{
		}
	
		protected O004OkfsEntity(SerializationInfo info, StreamingContext context):
		base(info, context)
		{
		}
	
		protected override EntityRecord CreateInstance(ObjectDefinition od,DataContext apartment,object pkValue)
		{
			return new O004OkfsEntity(od,apartment,pkValue);
		}
	
		protected override EntityRecord CreateEmpty()
		{
			// Reuses GetDataName() rather than the literal name, so an empty copy keeps whatever
			// data set this record was built with.
			return new O004OkfsEntity(GetDataName());
		}
	
		#region Accessors
		public FolderRef GetKod()
		{
			return (FolderRef)GetData()["KOD"];
		}
	
		public static readonly FieldDescriptor KodColumn=new FieldDescriptor("KOD");
	
		public FolderRef GetName()
		{
			return (FolderRef)GetData()["NAME1"];
		}
	
		public static readonly FieldDescriptor NameColumn=new FieldDescriptor("NAME1");
	
		public FolderRef GetAlg()
		{
			return (FolderRef)GetData()["ALG"];
		}
	
		public static readonly FieldDescriptor AlgColumn=new FieldDescriptor("ALG");
	
		public FolderRef GetNomAkt()
		{
			return (FolderRef)GetData()["NOMAKT"];
		}
	
		public static readonly FieldDescriptor NomAktColumn=new FieldDescriptor("NOMAKT");
	
		/// <summary>
		/// STATUS is read as IntegerField here, unlike the O002 record (Amount) and the O003 record
		/// (StatusField), so code that handles more than one of these records must deal with each
		/// type.
		/// </summary>
		public IntegerField GetStatus()
		{
			return (IntegerField)GetData()["STATUS"];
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
