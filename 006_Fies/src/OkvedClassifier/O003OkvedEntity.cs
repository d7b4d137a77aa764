/*
 * Maps one row of CALDANIX.O003_OKVED to a typed record, using the same constructor and
 * factory-override pattern as the other classifier records. Getters fetch a field by key from
 * GetData() and cast it, and each has a static FieldDescriptor with the same key. Unlike the flat
 * records, the parent link is read and written as an O003OkvedEntity through the ParentID field's
 * value. The child set is exposed as a PlanValueSmoSet.
 */
using System;

using System.Runtime.Serialization;
using App.Records;
using DataObjects;
using DataAccess;
using EntityFactories;
using Fields;
using EnumFields;
using TextFields;
using Schema;
namespace OkvedClassifier
{
	/// <summary>
	/// Persisted record for CALDANIX.O003_OKVED, arranged as a tree. ParentID holds the parent
	/// record and Children holds the child set.
	/// </summary>
	[Serializable]
	public class O003OkvedEntity:PersistentRecord
	{
		public O003OkvedEntity():
		base("CALDANIX.O003_OKVED")
		{
		}
	
		protected O003OkvedEntity(string DataName):
		base(DataName)
		{
		}
	
		protected O003OkvedEntity(ObjectDefinition od,DataContext apartment,object pkValue):
		base(od,apartment,pkValue)
		{
		}
	
		protected O003OkvedEntity(SerializationInfo info, StreamingContext context):
		base(info, context)
		{
		}
	
		protected override EntityRecord CreateInstance(ObjectDefinition od,DataContext apartment,object pkValue)
		{
			return new O003OkvedEntity(od,apartment,pkValue);
		}
	
		protected override EntityRecord CreateEmpty()
		{
			return new O003OkvedEntity(GetDataName());
		}
	
		#region Accessors
		public FolderRef GetKod()
		{
			return (FolderRef)GetData()["KOD"];
		}
	
		public static readonly FieldDescriptor KodColumn=new FieldDescriptor("KOD");
	
		/// <summary>
		/// LeftIndex, RightIndex and TreeLevel are plain IntegerField columns, and nothing in this
		/// class recomputes them when SetParent is called.
		/// </summary>
		public IntegerField GetLeftIndex()
		{
			return (IntegerField)GetData()["LeftIndex"];
		}
	
		public static readonly FieldDescriptor LeftIndexColumn=new FieldDescriptor("LeftIndex");
	
		public IntegerField GetRightIndex()
		{
			return (IntegerField)GetData()["RightIndex"];
		}
	
		public static readonly FieldDescriptor RightIndexColumn=new FieldDescriptor("RightIndex");
	
		public IntegerField GetTreeLevel()
		{
			return (IntegerField)GetData()["TreeLevel"];
		}
	
		public static readonly FieldDescriptor TreeLevelColumn=new FieldDescriptor("TreeLevel");
	
		public FolderRef GetName()
		{
			return (FolderRef)GetData()["NAME1"];
		}
	
		public static readonly FieldDescriptor NameColumn=new FieldDescriptor("NAME1");
	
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
	
		/// <summary>
		/// DATA_UPD is read as FolderRef here, while the O002 and O004 records read it as
		/// DateTimeField.
		/// </summary>
		public FolderRef GetDataUpd()
		{
			return (FolderRef)GetData()["DATA_UPD"];
		}
	
		public static readonly FieldDescriptor DataUpdColumn=new FieldDescriptor("DATA_UPD");
	
		public StatusField GetStatus()
		{
			return (StatusField)GetData()["STATUS"];
		}
	
		public static readonly FieldDescriptor StatusColumn=new FieldDescriptor("STATUS");
	
		public O003OkvedEntity GetParent()
		{
			// Unwraps the field's Value before casting. An empty link gives null, and a value of
			// another type throws InvalidCastException.
			return (O003OkvedEntity)GetData()["ParentID"].Value;
		}
	
		public void SetParent(O003OkvedEntity value)
		{
			// Writes only the ParentID side of the link, and the parent's Children set is not
			// touched here.
			GetData()["ParentID"].SetValue(value);
		}
	
		public static readonly FieldDescriptor ParentIdColumn=new FieldDescriptor("ParentID");
	
		public PlanValueSmoSet GetChildren()
		{
			return (PlanValueSmoSet)GetData()["Children"];
		}
	
		public static readonly FieldDescriptor ChildrenColumn=new FieldDescriptor("Children");
	
		#endregion
	}
}
