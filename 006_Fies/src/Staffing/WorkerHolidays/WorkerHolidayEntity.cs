#pragma warning disable 1591
namespace Staffing.WorkerHolidays
{
	using System;
	using System.Runtime.Serialization;
	
	/// <summary>
	/// Holiday of one employee, stored under "CALDANIX.WORKER_HOLIDAY". Its date transfers are held
	/// in WorkerHolidayTransfers.
	/// </summary>
	[Serializable]
	public class WorkerHolidayEntity : App.Records.PersistentRecord
	{
		
		public WorkerHolidayEntity() : 
				base("CALDANIX.WORKER_HOLIDAY")
		{
		}
		
		protected WorkerHolidayEntity(string DataName) : 
				base(DataName)
		{
		}
		
		protected WorkerHolidayEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
				base(od, apartment, pkValue)
		{
		}
		
		protected WorkerHolidayEntity(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
		}

		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
		{
			return new global::Staffing.WorkerHolidays.WorkerHolidayEntity(od, apartment, pkValue);
		}

		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			return new global::Staffing.WorkerHolidays.WorkerHolidayEntity(GetDataName());
		}
		/// <summary>
		/// Поле WorkerHolidayID
		/// </summary>
		public KeyFields.IdField WorkerHolidayId
		{
			get
			{
				return ((KeyFields.IdField)(this.GetFields()["WorkerHolidayID"]));
			}
		}
		
		public TimeFields.DateTimeField BeginDate
		{
			get
			{
				return ((TimeFields.DateTimeField)(this.GetFields()["BeginDate"]));
			}
		}
		
		public TimeFields.DateTimeField EndDate
		{
			get
			{
				return ((TimeFields.DateTimeField)(this.GetFields()["EndDate"]));
			}
		}

		/// <summary>
		/// Поле Worker
		/// </summary>
		public Staffing.Workers.WorkerEntity Worker
		{
			get
			{
				// Unlike the plain field properties, this returns the referenced entity through
				// Value. It assigns through the field's own method rather than writing Value
				// directly.
				return ((Staffing.Workers.WorkerEntity)(this.GetFields()["Worker"].Value));
			}
			set
			{
				this.GetFields()["Worker"].SetValue(value);
			}
		}
		
		public PlanValueSmoSet WorkerHolidayTransfers
		{
			get
			{
				return ((PlanValueSmoSet)(this.GetFields()["WorkerHolidayTransfers"]));
			}
		}

		protected override RuleSet Validate(RoleContext context)
		{
			RuleSet res = base.Validate(context);
			// The date comparison runs only when neither date's IsNull
			// check holds. Equal dates pass, and only a begin strictly later than the end is
			// reported. For example, a begin on the 10th with an end on the 9th fails, and both on
			// the 10th passes.
			if (!BeginDate.IsNull() && !EndDate.IsNull() && BeginDate.Value > EndDate.Value)
			{
				// The same message goes on both date fields so that each one is marked, not just
				// one.
				res.AddError(this, BeginDateKey, "Отпуск должен начинаться до окончания");
				res.AddError(this, EndDateKey, "Отпуск должен начинаться до окончания");
			}
			return res;
		}
		
		public override string GetDisplayColor(string attributeName, string parameter)
		{
			if ((attributeName == "COLOR_TYPE"))
			{
				// Casting to object forces a reference comparison, so an overloaded == on the
				// entity type cannot change the test.
				if (((object)this.Worker == null))
				{
					// A holiday with no employee is flagged "RED"; with an employee the attribute
					// is null. Any other attribute name goes to the base.
					return "RED";
				}
				else
				{
					return null;
				}
			}
			else
			{
				return base.GetDisplayColor(attributeName, parameter);
			}
		}

		public static readonly Schema.FieldDescriptor WorkerHolidayIdKey = new Schema.FieldDescriptor("WorkerHolidayID");
		
		public static readonly Schema.FieldDescriptor BeginDateKey = new Schema.FieldDescriptor("BeginDate");
		
		public static readonly Schema.FieldDescriptor EndDateKey = new Schema.FieldDescriptor("EndDate");
		
		public static readonly Schema.FieldDescriptor WorkerKey = new Schema.FieldDescriptor("Worker");
		
		public static readonly Schema.FieldDescriptor WorkerHolidayTransfersKey = new Schema.FieldDescriptor("WorkerHolidayTransfers");
	}
}
#pragma warning restore 1591
