/*
 * Maps one per-user message entry onto typed properties: an id field, an update-time field, a
 * status, a user link and a link to a ChatMessageRecord. The status is read as an integer from its
 * field and cast to MessageStatus, and this class offers no way to set it. The public constructor
 * binds the record to its fixed data name, and CreateInstance and CreateEmpty return this exact
 * type. The getters index fields by the same strings that the static descriptors hold.
 */
namespace UserChatMessages
{
    using System;
    using System.Runtime.Serialization;
    using DataObjects;
    using DataSession = DataAccess.DataContext;
    using DataObject = EntityFactories.EntityRecord;
    using GroupIdentifier = KeyFields.IdField;
    using DateTimeValue = TimeFields.DateTimeField;
    using ColumnKey = Schema.FieldDescriptor;
    using IxbeVel.ChatObjects;
    using VCLib.Common;
    using App.Chat.Data;
    using ChatMessages;

	[Serializable()]
    public class ChatUserMessage : ChatDataObject 
	{
		#region Constructors
		public ChatUserMessage() : base( "IxbeVel.CHAT_USER_MESSAGE" ) 
		{
		}

		protected ChatUserMessage( string DataName) : base(DataName)
		{
		}
		
		protected ChatUserMessage( ObjectDefinition od , DataSession apartment , object pkValue) : base(od , apartment , pkValue)
		{
		}

		#region Serialization Constructor
		protected ChatUserMessage(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#endregion

		#endregion

		#region Implemented abstract members
		protected override DataObject CreateInstance(ObjectDefinition od, DataSession apartment, object pkValue) 
		{
			// Passes the definition, session and key to the protected constructor, so records
			// produced by the data layer are ChatUserMessage instances.
			return new ChatUserMessage(od ,apartment ,pkValue);
		}
		
		protected override DataObject CreateEmpty()
		{
			// The current data name is passed on, so an empty copy keeps whatever name this
			// instance was built with.
			return new ChatUserMessage(base.GetDataName() );
		}

		#endregion

		#region Properties

        /// <summary>
        ///  شماره
        /// </summary>
        public GroupIdentifier ChatUserMessageId
        {
            get
            {
                return (GroupIdentifier)this.GetFields()["ChatUserMessageID"];
            }
        }

        /// <summary>
        ///  زمان 
        /// </summary>
        public DateTimeValue UpdateTime
        {
            get
            {
                // UpdateTime is a field object and Status its value, both with no setter, so they
                // cannot be replaced through these properties.
                return (DateTimeValue)this.GetFields()["UpdateTime"];
            }
        }

        /// <summary>
        ///  وضعیت
        /// </summary>
        public MessageStatus Status
        {
            get
            {
                // The field is cast to StatusField for AsInt, and the int is then cast to
                // MessageStatus. C# does not check that cast, so a stored number with no named
                // member comes back as that raw number typed MessageStatus.
                return (MessageStatus)((EnumFields.StatusField)this.GetFields()["Status"]).AsInt();
            }
        }

        /// <summary>
        ///  یوزر
        /// </summary>
        public User Users
        {
            get
            {
                return (User)this.GetFields()["Users"].Value;
            }
            set
            {
                this.GetFields()["Users"].Value = value;
            }
        }

        /// <summary>
        ///  پیام
        /// </summary>
        public ChatMessageRecord ChatMessage
        {
            get
            {
                // The cast targets ChatMessageRecord, so a stored ChatTextMessage is accepted
                // because it derives from that class. Its MessageText is then reachable only
                // through a further cast.
                return (ChatMessageRecord)this.GetFields()["ChatMessage"].Value;
            }
            set
            {
                this.GetFields()["ChatMessage"].Value = value;
            }
        }
		#endregion
		#region Properties Name

		/// <summary>
		/// These strings must stay identical to the getters' keys, including the upper-case ID in
		/// ChatUserMessageID.
		/// </summary>
		public static readonly ColumnKey ChatUserMessageIdName = new ColumnKey("ChatUserMessageID");
		public static readonly ColumnKey UpdateTimeName = new ColumnKey("UpdateTime");
		public static readonly ColumnKey StatusName = new ColumnKey("Status");
		public static readonly ColumnKey UsersName = new ColumnKey("Users");
		public static readonly ColumnKey ChatMessageName = new ColumnKey("ChatMessage");
		#endregion
	}

}
