using System;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fields;
using Schema;
using TextFields;
using TimeFields;

namespace CALDANIX.Entities
{
	/// <summary>
	/// Entity type CALDANIX.F007_DEPARTMENT.
	/// </summary>
	[Serializable]
	public class F007DepartmentEntity : PersistentRecord
	{
		/// <summary>
		/// Creates new <see cref="F007DepartmentEntity" /> instance. This constructor is public.
		/// </summary>
		public F007DepartmentEntity() : base(@"CALDANIX.F007_DEPARTMENT") 
		{
		}

		/// <summary>
		/// Creates new <see cref="F007DepartmentEntity" /> instance. This constructor is used internally.
		/// </summary>
		protected F007DepartmentEntity(string DataName) : base(DataName) {}

		/// <summary>
		/// Creates new <see cref="F007DepartmentEntity" /> instance. This constructor is used internally.
		/// </summary>
		protected F007DepartmentEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }

		/// <summary>
		/// Creates new <see cref="F007DepartmentEntity" /> instance. This constructor is used for the purpose of deserialization.
		/// </summary>
		protected F007DepartmentEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {}

		/// <summary>Creates <see cref="F007DepartmentEntity" /> instance for specified IdObject.</summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
		{
			// Base factory hook. It must return this concrete type so that records loaded by key
			// come back as F007DepartmentEntity, not the base record type.
			return new F007DepartmentEntity(od, apartment, pkValue);
		}

		/// <summary>Returns new empty instance of the same data type.</summary>
		protected override EntityRecord CreateEmpty()
		{
			// The blank copy reuses this record's own object name rather than the fixed name from
			// the public constructor, so it describes the same stored type as the source.
			return new F007DepartmentEntity(this.GetDataName());
		}

		/// <summary>Column <c>IDVED</c> for attribute <see cref="Id" />. </summary>
		public static readonly FieldDescriptor IdColumn = new FieldDescriptor(@"IDVED");

		/// <summary>Column <c>VEDNAME</c> for attribute <see cref="Name" />. </summary>
		public static readonly FieldDescriptor NameColumn = new FieldDescriptor(@"VEDNAME");

		/// <summary>Column <c>DATEBEG</c> for attribute <see cref="DateBegin" />. </summary>
		public static readonly FieldDescriptor DateBeginColumn = new FieldDescriptor(@"DATEBEG");

		/// <summary>Column <c>DATEEND</c> for attribute <see cref="DateEnd" />. </summary>
		public static readonly FieldDescriptor DateEndColumn = new FieldDescriptor(@"DATEEND");

		/// <summary>
		/// Column <c>IDVED</c>.
		/// </summary>
		public IntegerField Id
		{
			// This returns the field object stored under IDVED, not its value. Reads and writes go
			// through that object. The key string must stay equal to the name in IdColumn. If one
			// is renamed and not the other, the lookup misses.
			get { return (IntegerField)(base.ObjectData[@"IDVED"]); }
		}

		/// <summary>
		/// Column <c>VEDNAME</c>.
		/// </summary>
		public FolderRef Name
		{
			get { return (FolderRef)(base.ObjectData[@"VEDNAME"]); }
		}

		/// <summary>
		/// Column <c>DATEBEG</c>.
		/// </summary>
		public DateTimeField DateBegin
		{
			// DATEBEG and DATEEND together give the period in which the department entry applies.
			get { return (DateTimeField)(base.ObjectData[@"DATEBEG"]); }
		}

		/// <summary>
		/// Column <c>DATEEND</c>.
		/// </summary>
		public DateTimeField DateEnd
		{
			get { return (DateTimeField)(base.ObjectData[@"DATEEND"]); }
		}
	}
}
