/*
 * Represents a FIES.PROTOCOL_MEMBER record that links a meeting protocol to a meeting member, each
 * held as a reference field. The id is exposed as its field object. Both links are read from the
 * field's Value and assigned with SetValue, so callers work with the linked entities instead of
 * raw field wrappers.
 */
using System;

namespace Fies.ProtocolMembers
{
	[System.Serializable]
	public class ProtocolMemberEntity : App.Records.PersistentRecord
	{
		#region Class Constructors
		public ProtocolMemberEntity() : base("FIES.PROTOCOL_MEMBER") {}
		protected ProtocolMemberEntity(string DataName) : base(DataName) {}
		protected ProtocolMemberEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue){ }
		protected ProtocolMemberEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#endregion
		#region Define CreateInstance
		protected override EntityFactories.EntityRecord  CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkVal)
		{
			return (new ProtocolMemberEntity(od, apartment, pkVal));
		}
		protected override EntityFactories.EntityRecord  CreateEmpty()
		{
			return (new ProtocolMemberEntity(this.GetDataName()));
		}
		#endregion
		#region Properties
		public KeyFields.IdField ProtocolMemberId
		{
			get{return ((KeyFields.IdField)this.DataFields["ProtocolMemberID"]);}
		}

		/// <summary>
		/// Setting this stores the entity through SetValue; reading casts the stored value back, so
		/// a value of another type fails at the cast.
		/// </summary>
		public MeetingProtocols.MeetingProtocolEntity MeetingProtocol
		{
			get{return ((MeetingProtocols.MeetingProtocolEntity)this.DataFields["MeetingProtocol"].Value);}
			set{this.DataFields["MeetingProtocol"].SetValue(value);}
		}

		public Fies.Meeting.Member.MeetingMemberEntity MeetingMember
		{
			get{return ((Fies.Meeting.Member.MeetingMemberEntity)this.DataFields["MeetingMember"].Value);}
			set{this.DataFields["MeetingMember"].SetValue(value);}
		}
		#endregion
		#region Fields
		public static readonly Schema.FieldDescriptor ProtocolMemberIdField = new Schema.FieldDescriptor("ProtocolMemberID");
		public static readonly Schema.FieldDescriptor MeetingProtocolField = new Schema.FieldDescriptor("MeetingProtocol");
		public static readonly Schema.FieldDescriptor MeetingMemberField = new Schema.FieldDescriptor("MeetingMember");
		#endregion
	}
}
