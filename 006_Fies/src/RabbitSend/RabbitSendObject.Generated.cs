 /*
  * Binds a persistent record type to the CALDANIX.RABBIT_SEND_OBJECT table and exposes its twelve
  * columns: an ID, QueueName, Content, MessageID, Headers, ContentEncoding, Type, UserID,
  * SendDateTime, CreateDateTime, OwnerID and State. The base PersistentRecord holds the column
  * collection, and this class adds only construction hooks and typed accessors. Each column
  * appears twice: as a static FieldDescriptor that names it, and as an instance property that
  * looks up the same name in base.Columns and casts the entry to the expected field type.
  */
 using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;

using System.Xml.Serialization;


namespace RabbitSend
{
	/// <summary>
	/// Represents a row of the 'CALDANIX.RABBIT_SEND_OBJECT' table.<br />
	/// </summary>

	[Serializable]
	public class RabbitSendObject : App.Records.PersistentRecord
	{
		/// <summary>
		/// The parameterless constructor ties every new record to the CALDANIX.RABBIT_SEND_OBJECT
		/// table.
		/// </summary>
		public RabbitSendObject() : base("CALDANIX.RABBIT_SEND_OBJECT") {}
		
		/// <summary>
		/// Takes the table name from the caller instead of fixing it, so CreateEmpty can build a
		/// blank record bound to whatever name the current record carries.
		/// </summary>
		protected RabbitSendObject(string DataName) : base(DataName) {}
		
		/// <summary>
		/// Used by CreateInstance to build a record for a given definition, data context and
		/// primary key value, and passes all three to the base unchanged.
		/// </summary>
		protected RabbitSendObject(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue) {}
		
		/// <summary>
		/// Deserialization constructor that passes the serialized info and context straight to the
		/// base.
		/// </summary>
		protected RabbitSendObject(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}

		/// <summary>
		/// Factory hook for the base class, which returns a RabbitSendObject rather than a plain
		/// base record, so records the base builds this way keep this type and its typed column
		/// properties.
		/// </summary>
		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, 
			DataAccess.DataContext apartment, 
			object pkValue)
		{
			return new RabbitSendObject(od, apartment, pkValue);
		}
		
		/// <summary>
		/// Builds an empty record with the same DataName as this one; for example, a record made by
		/// the public constructor yields an empty record that is also bound to
		/// CALDANIX.RABBIT_SEND_OBJECT.
		/// </summary>
		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			return new RabbitSendObject(base.DataName);
		}
		
		
		/// <summary>
		/// The descriptor name, the key in the accessor below and the column name held in
		/// base.Columns must all match exactly, and renaming only one of them breaks the lookup.
		/// </summary>
		public static readonly Schema.FieldDescriptor RabbitSendObjectID = new Schema.FieldDescriptor("RabbitSendObjectID");
		public KeyFields.IdField RabbitSendObjectID_Column
		{
			// The explicit cast throws InvalidCastException if the stored column is some other
			// field type, and the same holds for every accessor in this class.
			get { return (KeyFields.IdField)base.Columns["RabbitSendObjectID"]; }
		}
		public static readonly Schema.FieldDescriptor QueueName = new Schema.FieldDescriptor("QueueName");
		public TextFields.FolderRef QueueName_Column
		{
			get { return (TextFields.FolderRef)base.Columns["QueueName"]; }
		}
		public static readonly Schema.FieldDescriptor Content = new Schema.FieldDescriptor("Content");
		public TextFields.FolderRef Content_Column
		{
			get { return (TextFields.FolderRef)base.Columns["Content"]; }
		}
		public static readonly Schema.FieldDescriptor MessageID = new Schema.FieldDescriptor("MessageID");
		public TextFields.FolderRef MessageID_Column
		{
			get { return (TextFields.FolderRef)base.Columns["MessageID"]; }
		}
		public static readonly Schema.FieldDescriptor Headers = new Schema.FieldDescriptor("Headers");
		public TextFields.FolderRef Headers_Column
		{
			get { return (TextFields.FolderRef)base.Columns["Headers"]; }
		}
		public static readonly Schema.FieldDescriptor ContentEncoding = new Schema.FieldDescriptor("ContentEncoding");
		public TextFields.FolderRef ContentEncoding_Column
		{
			get { return (TextFields.FolderRef)base.Columns["ContentEncoding"]; }
		}
		public static readonly Schema.FieldDescriptor Type = new Schema.FieldDescriptor("Type");
		public TextFields.FolderRef Type_Column
		{
			get { return (TextFields.FolderRef)base.Columns["Type"]; }
		}
		public static readonly Schema.FieldDescriptor UserID = new Schema.FieldDescriptor("UserID");
		public TextFields.FolderRef UserID_Column
		{
			get { return (TextFields.FolderRef)base.Columns["UserID"]; }
		}
		public static readonly Schema.FieldDescriptor SendDateTime = new Schema.FieldDescriptor("SendDateTime");
		public TimeFields.DateTimeField SendDateTime_Column
		{
			get { return (TimeFields.DateTimeField)base.Columns["SendDateTime"]; }
		}
		public static readonly Schema.FieldDescriptor CreateDateTime = new Schema.FieldDescriptor("CreateDateTime");
		public TimeFields.DateTimeField CreateDateTime_Column
		{
			get { return (TimeFields.DateTimeField)base.Columns["CreateDateTime"]; }
		}
		public static readonly Schema.FieldDescriptor OwnerID = new Schema.FieldDescriptor("OwnerID");
		public TextFields.FolderRef OwnerID_Column
		{
			get { return (TextFields.FolderRef)base.Columns["OwnerID"]; }
		}
		public static readonly Schema.FieldDescriptor State = new Schema.FieldDescriptor("State");
		/// <summary>
		/// State is the only column here read as an enum-based StatusField, and all the others are
		/// id, text or date-time fields.
		/// </summary>
		public EnumFields.StatusField State_Column
		{
			get { return (EnumFields.StatusField)base.Columns["State"]; }
		}
		
	}
}
