#pragma warning disable 1591
namespace Staffing.WorkerHolidays
{
	using System;
	using VlcExpress=VCLib.Expressions;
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

		protected override EntityFactories.EntityRecord CreateFromRecord(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
		{
			return new global::Staffing.WorkerHolidays.WorkerHolidayEntity(od, apartment, pkValue);
		}

		protected override EntityFactories.EntityRecord CreateCopy()
		{
			return new global::Staffing.WorkerHolidays.WorkerHolidayEntity(ff3d184641114420ab88fced95f9fe821());
		}
		/// <summary>
		/// Поле WorkerHolidayID
		/// </summary>
		public KeyFields.IdField WorkerHolidayId
		{
			get
			{
				return ((KeyFields.IdField)(this.f98ac98e1a62b4d22b3aacaf1792a30d9()["WorkerHolidayID"]));
			}
		}
		
		public TimeFields.DateTimeField BeginDate
		{
			get
			{
				return ((TimeFields.DateTimeField)(this.f98ac98e1a62b4d22b3aacaf1792a30d9()["BeginDate"]));
			}
		}
		
		public TimeFields.DateTimeField EndDate
		{
			get
			{
				return ((TimeFields.DateTimeField)(this.f98ac98e1a62b4d22b3aacaf1792a30d9()["EndDate"]));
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
				return ((Staffing.Workers.WorkerEntity)(this.f98ac98e1a62b4d22b3aacaf1792a30d9()["Worker"].Value));
			}
			set
			{
				this.f98ac98e1a62b4d22b3aacaf1792a30d9()["Worker"].f74c84bb5d2e748e6a4e86f2ea6215a8c(value);
			}
		}
		
		public fd3b9e0cddaeb467299a4c670e47dc649.PlanValueSmoSet WorkerHolidayTransfers
		{
			get
			{
				return ((fd3b9e0cddaeb467299a4c670e47dc649.PlanValueSmoSet)(this.f98ac98e1a62b4d22b3aacaf1792a30d9()["WorkerHolidayTransfers"]));
			}
		}

		protected override ffbe22c7dc830414a83d25209ca254ea9.RuleSet Validate(f2a0a21637a814523b0400b1690bae655.RoleContext context)
		{
			ffbe22c7dc830414a83d25209ca254ea9.RuleSet res = base.Validate(context);
			// The date comparison runs only when neither date's f138effb422ec45198cd64bb6da308c46
			// check holds. Equal dates pass, and only a begin strictly later than the end is
			// reported. For example, a begin on the 10th with an end on the 9th fails, and both on
			// the 10th passes.
			if (!BeginDate.f138effb422ec45198cd64bb6da308c46() && !EndDate.f138effb422ec45198cd64bb6da308c46() && BeginDate.ff2fa16c223194aa98136745726a96ab4() > EndDate.ff2fa16c223194aa98136745726a96ab4())
			{
				// The same message goes on both date fields so that each one is marked, not just
				// one.
				res.f149a5137e3334bba8fea7198879a5df9(this, BeginDateKey, "Отпуск должен начинаться до окончания");
				res.f149a5137e3334bba8fea7198879a5df9(this, EndDateKey, "Отпуск должен начинаться до окончания");
			}
			return res;
		}
		
		public override string GetAttributeValue(string attributeName, string parameter)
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
				return base.GetAttributeValue(attributeName, parameter);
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
