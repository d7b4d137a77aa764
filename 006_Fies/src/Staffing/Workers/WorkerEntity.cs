/*
 * Persistent employee record with name fields, a full-name field stored under the "FIO" key, and
 * the set of the employee's holidays. Each property casts the entry with the same key from the
 * record's field collection. The defaults, validation and required-attribute overrides only call
 * the base, so an employee gets exactly the base class behaviour there. WorkerHolidayEntity shows
 * a holiday in red when its Worker reference is empty.
 */
#pragma warning disable 1591
namespace Staffing.Workers
{
	using System;
	using System.Runtime.Serialization;
	
	/// <summary>
	/// Persistent record for an employee, stored under the data name "CALDANIX.WORKER". Each field
	/// property below reads the entry with the same string key.
	/// </summary>
	[Serializable]
	public class WorkerEntity : App.Records.PersistentRecord
	{
		
		public WorkerEntity() : 
				base("CALDANIX.WORKER")
		{
		}
		
		protected WorkerEntity(string DataName) : 
				base(DataName)
		{
		}
		
		protected WorkerEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
				base(od, apartment, pkValue)
		{
		}
		
		protected WorkerEntity(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
		}

		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
		{
			return new global::Staffing.Workers.WorkerEntity(od, apartment, pkValue);
		}

		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			return new global::Staffing.Workers.WorkerEntity(GetDataName());
		}
		/// <summary>
		/// Поле WorkerID
		/// </summary>
		public KeyFields.IdField WorkerId
		{
			get
			{
				return ((KeyFields.IdField)(this.GetFields()["WorkerID"]));
			}
		}
		
		public TextFields.FolderRef FirstName
		{
			get
			{
				return ((TextFields.FolderRef)(this.GetFields()["FirstName"]));
			}
		}
		
		public TextFields.FolderRef LastName
		{
			get
			{
				return ((TextFields.FolderRef)(this.GetFields()["LastName"]));
			}
		}
		
		public TextFields.FolderRef FatherName
		{
			get
			{
				return ((TextFields.FolderRef)(this.GetFields()["FatherName"]));
			}
		}
		
		public TextFields.FolderRef Fio
		{
			get
			{
				// The key is upper-case "FIO" while the property is Fio, so a rename must change
				// this string and FioKey together.
				return ((TextFields.FolderRef)(this.GetFields()["FIO"]));
			}
		}
		
		public PlanValueSmoSet WorkerHolidays
		{
			get
			{
				// Holds the holidays as a set. Each WorkerHolidayEntity points back here through
				// its Worker property, and that entity's own transfers sit one level further down.
				return ((PlanValueSmoSet)(this.GetFields()["WorkerHolidays"]));
			}
		}

		/// <summary>
		/// Инициализация нового объекта (new)
		/// </summary>
		protected override void InitializeDefaults()
		{

			base.InitializeDefaults();
		}
		
		/// <summary>
		/// Adds no rules of its own. WorkerHolidayEntity.Validate shows the pattern: take the base
		/// RuleSet and add errors keyed by the static descriptors.
		/// </summary>
		protected override RuleSet Validate(RoleContext context)
		{
			return base.Validate(context);
		}

		public override AttributeSet GetRequiredAttributes(AttributeContext context)
		{
			return base.GetRequiredAttributes(context);
		}

		public static readonly Schema.FieldDescriptor WorkerIdKey = new Schema.FieldDescriptor("WorkerID");
		
		public static readonly Schema.FieldDescriptor FirstNameKey = new Schema.FieldDescriptor("FirstName");
		
		public static readonly Schema.FieldDescriptor LastNameKey = new Schema.FieldDescriptor("LastName");
		
		public static readonly Schema.FieldDescriptor FatherNameKey = new Schema.FieldDescriptor("FatherName");
		
		public static readonly Schema.FieldDescriptor FioKey = new Schema.FieldDescriptor("FIO");
		
		public static readonly Schema.FieldDescriptor WorkerHolidaysKey = new Schema.FieldDescriptor("WorkerHolidays");
	}
}
#pragma warning restore 1591
