/*
 * Represents a FIES.PROTOCOL_REQUEST_RESULT record joining a meeting protocol with a plan request.
 * It has the same shape as the other record classes: a fixed data name and factory overrides that
 * return this class. The key field is exposed as its field object, and the two reference
 * properties go through the field's Value and SetValue.
 */
using System;

namespace Fies.ProtocolRequestResults
{
	[System.Serializable]
	public class ProtocolRequestResultEntity : App.Records.PersistentRecord
	{
		#region Class Constructors
		public ProtocolRequestResultEntity() : base("FIES.PROTOCOL_REQUEST_RESULT") {}
		protected ProtocolRequestResultEntity(string DataName) : base(DataName) {}
		protected ProtocolRequestResultEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue){ }
		protected ProtocolRequestResultEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#endregion
		#region Define CreateInstance
		protected override EntityFactories.EntityRecord  CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkVal)
		{
			return (new ProtocolRequestResultEntity(od, apartment, pkVal));
		}
		/// <summary>
		/// Builds a blank record of this class under the current data name, not the default one
		/// from the parameterless constructor.
		/// </summary>
		protected override EntityFactories.EntityRecord  CreateEmpty()
		{
			return (new ProtocolRequestResultEntity(this.GetDataName()));
		}
		#endregion
		#region Properties
		public KeyFields.IdField ProtocolRequestResultId
		{
			get{return ((KeyFields.IdField)this.DataFields["ProtocolRequestResultID"]);}
		}

		public MeetingProtocols.MeetingProtocolEntity MeetingProtocol
		{
			get{return ((MeetingProtocols.MeetingProtocolEntity)this.DataFields["MeetingProtocol"].Value);}
			set{this.DataFields["MeetingProtocol"].SetValue(value);}
		}

		/// <summary>
		/// Casts on read, so the field must hold a PlanRequestEntity or null.
		/// </summary>
		public PlanRequests.PlanRequestEntity PlanRequest
		{
			get{return ((PlanRequests.PlanRequestEntity)this.DataFields["PlanRequest"].Value);}
			set{this.DataFields["PlanRequest"].SetValue(value);}
		}
		#endregion
		#region Fields
		/// <summary>
		/// Each descriptor repeats a getter key; change both together.
		/// </summary>
		public static readonly Schema.FieldDescriptor ProtocolRequestResultIdField = new Schema.FieldDescriptor("ProtocolRequestResultID");
		public static readonly Schema.FieldDescriptor MeetingProtocolField = new Schema.FieldDescriptor("MeetingProtocol");
		public static readonly Schema.FieldDescriptor PlanRequestField = new Schema.FieldDescriptor("PlanRequest");
		#endregion
	}
}
