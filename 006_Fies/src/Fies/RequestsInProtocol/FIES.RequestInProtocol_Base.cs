/*
 * Represents a FIES.REQUEST_IN_PROTOCOL record that ties a plan request to a meeting protocol on
 * request and carries a coincidence flag and a set of meeting resolves. The flag and the set are
 * exposed as field objects, and the two links as their stored values with setters.
 * InitializeDefaults adds a false default for the flag after the base defaults, so the flag starts
 * out false unless it is set.
 */
using System;

namespace Fies.RequestsInProtocol
{
	[System.Serializable]
	public class RequestInProtocolEntity : App.Records.PersistentRecord
	{
		#region Class Constructors
		public RequestInProtocolEntity() : base("FIES.REQUEST_IN_PROTOCOL") {}
		protected RequestInProtocolEntity(string DataName) : base(DataName) {}
		protected RequestInProtocolEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue){ }
		protected RequestInProtocolEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#endregion
		#region Define CreateInstance
		protected override EntityFactories.EntityRecord  CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkVal)
		{
			return (new RequestInProtocolEntity(od, apartment, pkVal));
		}
		protected override EntityFactories.EntityRecord  CreateEmpty()
		{
			return (new RequestInProtocolEntity(this.GetDataName()));
		}
		#endregion
		#region Properties
		public KeyFields.IdField RequestInProtocolId
		{
			get{return ((KeyFields.IdField)this.DataFields["RequestInProtocolID"]);}
		}
		/// <summary>
		/// Returned as the field object; its default comes from InitializeDefaults below.
		/// </summary>
		public FlagValue IsCoincide
		{
			get{return ((FlagValue)this.DataFields["IsCoincide"]);}
		}

		public PlanRequests.PlanRequestEntity PlanRequest
		{
			get{return ((PlanRequests.PlanRequestEntity)this.DataFields["PlanRequest"].Value);}
			set{this.DataFields["PlanRequest"].SetValue(value);}
		}

		public MeetingProtocolsOnRequest.MeetingProtocolOnRequestEntity MeetingProtocolOnRequest
		{
			get{return ((MeetingProtocolsOnRequest.MeetingProtocolOnRequestEntity)this.DataFields["MeetingProtocolOnRequest"].Value);}
			set{this.DataFields["MeetingProtocolOnRequest"].SetValue(value);}
		}

		/// <summary>
		/// Exposes the whole set field rather than a value, and has no setter, so callers change
		/// its contents through the returned object.
		/// </summary>
		public PlanValueSmoSet MeetingResolves
		{ 
			get{return ((PlanValueSmoSet)this.DataFields["MeetingResolves"]);}
		}
		#endregion
		#region InitializeDefaults
		/// <summary>
		/// Runs the base defaults before setting the flag default to false, so the flag setting is
		/// applied last.
		/// </summary>
		protected override void InitializeDefaults()
		{
			base.InitializeDefaults();
			this.IsCoincide.SetDefaultValue(false);
 		}
		#endregion
		#region Fields
		/// <summary>
		/// Five descriptors, one per property key above, including MeetingResolves.
		/// </summary>
		public static readonly Schema.FieldDescriptor RequestInProtocolIdField = new Schema.FieldDescriptor("RequestInProtocolID");
		public static readonly Schema.FieldDescriptor IsCoincideField = new Schema.FieldDescriptor("IsCoincide");
		public static readonly Schema.FieldDescriptor PlanRequestField = new Schema.FieldDescriptor("PlanRequest");
		public static readonly Schema.FieldDescriptor MeetingProtocolOnRequestField = new Schema.FieldDescriptor("MeetingProtocolOnRequest");
		public static readonly Schema.FieldDescriptor MeetingResolvesField = new Schema.FieldDescriptor("MeetingResolves");
		#endregion
	}
}
