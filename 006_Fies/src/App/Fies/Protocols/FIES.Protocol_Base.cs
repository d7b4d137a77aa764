/*
 * Maps the FIES.PROTOCOL record type onto a persistent record exposing an id, a number and a date.
 * The base record holds storage and the DataFields lookup. This class names the field keys and
 * casts each field to its concrete type. Its factory overrides create records of this class.
 */
using System;

namespace App.Fies.Protocols
{
	[System.Serializable]
	public class ProtocolEntity : App.Records.PersistentRecord
	{
		#region Class Constructors
		/// <summary>
		/// Binds new records to the fixed data name; the protected string overload lets a caller
		/// pick another name.
		/// </summary>
		public ProtocolEntity() : base("FIES.PROTOCOL") {}
		protected ProtocolEntity(string DataName) : base(DataName) {}
		protected ProtocolEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue){ }
		/// <summary>
		/// Deserialization constructor for the Serializable type; restoring state is left entirely
		/// to the base.
		/// </summary>
		protected ProtocolEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#endregion
		#region Define CreateInstance
		protected override EntityFactories.EntityRecord  CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkVal)
		{
			return (new ProtocolEntity(od, apartment, pkVal));
		}
		/// <summary>
		/// Reuses the current data name, so an empty copy matches the record it was made from.
		/// </summary>
		protected override EntityFactories.EntityRecord  CreateEmpty()
		{
			return (new ProtocolEntity(this.GetDataName()));
		}
		#endregion
		#region Properties
		public KeyFields.IdField ProtocolId
		{
			get{return ((KeyFields.IdField)this.DataFields["ProtocolID"]);}
		}
		public TextFields.FolderRef Number
		{
			get{return ((TextFields.FolderRef)this.DataFields["Number"]);}
		}
		public TimeFields.DateTimeField ProtocolDate
		{
			get{return ((TimeFields.DateTimeField)this.DataFields["ProtocolDate"]);}
		}
		
		#endregion
		#region Fields
		/// <summary>
		/// Each descriptor repeats a key used by a getter above; renaming one without the other
		/// leaves them out of step.
		/// </summary>
		public static readonly Schema.FieldDescriptor ProtocolIdField = new Schema.FieldDescriptor("ProtocolID");
		public static readonly Schema.FieldDescriptor NumberField = new Schema.FieldDescriptor("Number");
		public static readonly Schema.FieldDescriptor ProtocolDateField = new Schema.FieldDescriptor("ProtocolDate");
		#endregion
	}
}
