/*
 * Persistent record pairing a holiday date with the date it is moved to, tied to one
 * WorkerHolidayEntity. The key and the two dates are exposed as field objects from the record's
 * field collection. The WorkerHoliday reference is instead read and written through that field's
 * Value and SetValue. The static descriptors repeat each key so errors and queries can name a
 * field without an instance.
 */
#pragma warning disable 1591
namespace Staffing.WorkerHolidayTransfers
{
	using System;
	using System.Runtime.Serialization;
	
	/// <summary>
	/// Transfer of a holiday date, stored under "CALDANIX.WORKER_HOLIDAY_TRANSFER". It points back
	/// to its holiday through WorkerHoliday.
	/// </summary>
	[Serializable]
	public class WorkerHolidayTransferEntity : App.Records.PersistentRecord
	{
		
		public WorkerHolidayTransferEntity() : 
				base("CALDANIX.WORKER_HOLIDAY_TRANSFER")
		{
		}
		
		protected WorkerHolidayTransferEntity(string DataName) : 
				base(DataName)
		{
		}
		
		protected WorkerHolidayTransferEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
				base(od, apartment, pkValue)
		{
		}
		
		protected WorkerHolidayTransferEntity(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
		}

		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
		{
			// Returns this concrete type, so records the base class loads by key come back as
			// transfers rather than as a generic record.
			return new global::Staffing.WorkerHolidayTransfers.WorkerHolidayTransferEntity(od, apartment, pkValue);
		}

		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			return new global::Staffing.WorkerHolidayTransfers.WorkerHolidayTransferEntity(GetDataName());
		}
		/// <summary>
		/// Поле WorkerHolidayTransferID
		/// </summary>
		public KeyFields.IdField WorkerHolidayTransferId
		{
			get
			{
				return ((KeyFields.IdField)(this.GetFields()["WorkerHolidayTransferID"]));
			}
		}
		
		public TimeFields.DateTimeField HolidayDate
		{
			get
			{
				return ((TimeFields.DateTimeField)(this.GetFields()["HolidayDate"]));
			}
		}
		
		public TimeFields.DateTimeField TransferDate
		{
			get
			{
				return ((TimeFields.DateTimeField)(this.GetFields()["TransferDate"]));
			}
		}

		/// <summary>
		/// Поле WorkerHoliday
		/// </summary>
		public Staffing.WorkerHolidays.WorkerHolidayEntity WorkerHoliday
		{
			get
			{
				// Unlike the date properties, this returns the referenced holiday itself rather
				// than its field. An empty reference casts to null, and a value of another type
				// makes the cast throw.
				return ((Staffing.WorkerHolidays.WorkerHolidayEntity)(this.GetFields()["WorkerHoliday"].Value));
			}
			set
			{
				// Writes go through SetValue rather than a direct assignment, so the field object
				// itself makes the change.
				this.GetFields()["WorkerHoliday"].SetValue(value);
			}
		}

		public static readonly Schema.FieldDescriptor WorkerHolidayTransferIdKey = new Schema.FieldDescriptor("WorkerHolidayTransferID");
		
		public static readonly Schema.FieldDescriptor HolidayDateKey = new Schema.FieldDescriptor("HolidayDate");
		
		public static readonly Schema.FieldDescriptor TransferDateKey = new Schema.FieldDescriptor("TransferDate");
		
		public static readonly Schema.FieldDescriptor WorkerHolidayKey = new Schema.FieldDescriptor("WorkerHoliday");
	}
}
#pragma warning restore 1591
