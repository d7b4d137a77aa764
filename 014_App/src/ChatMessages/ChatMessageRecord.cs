/*
 * Maps a chat message row onto typed properties: an id field, a time field, sender and receiver
 * user links, a group link, and a collection field of per-user message entries. The public
 * constructor binds the record to its own data name. A subclass can use the protected name
 * constructor to keep every property here under another name. CreateInstance and CreateEmpty
 * create instances of this class only, so a subclass needs its own overrides to keep its type. The
 * getters index fields by the same strings that the static descriptors at the end hold.
 */
namespace ChatMessages
{
    using System;
    using System.Runtime.Serialization;
    using DataObjects;
    using DataSession = DataAccess.DataContext;
    using DataObject = EntityFactories.EntityRecord;
    using GroupIdentifier = KeyFields.IdField;
    using DateTimeValue = TimeFields.DateTimeField;
    using ChatUserMessageList = PlanValueSmoSet;
    using ColumnKey = Schema.FieldDescriptor;
    using VCLib.Common;
    using App.Chat.Data;
    using ChatGroups;

	[Serializable()]
    public class ChatMessageRecord : ChatDataObject 
	{
		#region Constructors
		public ChatMessageRecord() : base( "IxbeVel.CHAT_MESSAGE" ) 
		{
		}

		/// <summary>
		/// ChatTextMessage uses this to bind to "IxbeVel.CHAT_TEXT_MESSAGE" instead of this
		/// record's own data name.
		/// </summary>
		protected ChatMessageRecord( string DataName) : base(DataName)
		{
		}
		
		protected ChatMessageRecord( ObjectDefinition od , DataSession apartment , object pkValue) : base(od , apartment , pkValue)
		{
		}

		#region Serialization Constructor
		protected ChatMessageRecord(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#endregion

		#endregion

		#region Implemented abstract members
		protected override DataObject CreateInstance(ObjectDefinition od, DataSession apartment, object pkValue) 
		{
			// This returns a ChatMessageRecord even when called on a subclass instance that has no
			// override of its own.
			return new ChatMessageRecord(od ,apartment ,pkValue);
		}
		
		protected override DataObject CreateEmpty()
		{
			// GetDataName gives back the name chosen at construction, so a name passed through the
			// protected constructor carries over into the empty copy.
			return new ChatMessageRecord(base.GetDataName() );
		}

		#endregion

		#region Properties

        /// <summary>
        ///  شماره 
        /// </summary>
        public GroupIdentifier ChatMessageId
        {
            get
            {
                return (GroupIdentifier)this.GetFields()["ChatMessageID"];
            }
        }

        /// <summary>
        ///  زمان پیام
        /// </summary>
        public DateTimeValue MessageTime
        {
            get
            {
                return (DateTimeValue)this.GetFields()["MessageTime"];
            }
        }

        /// <summary>
        ///  از کاربر
        /// </summary>
        public User UserFrom
        {
            get
            {
                // The stored Value is cast back to User here. A value of any other type placed in
                // the field makes the get throw, and setting UserFrom leaves UserTo unchanged.
                return (User)this.GetFields()["UserFrom"].Value;
            }
            set
            {
                this.GetFields()["UserFrom"].Value = value;
            }
        }

        /// <summary>
        ///  به کاربر
        /// </summary>
        public User UserTo
        {
            get
            {
                return (User)this.GetFields()["UserTo"].Value;
            }
            set
            {
                this.GetFields()["UserTo"].Value = value;
            }
        }

        /// <summary>
        ///  چت گروه
        /// </summary>
        public ChatGroupRecord ChatGroup
        {
            get
            {
                return (ChatGroupRecord)this.GetFields()["ChatGroup"].Value;
            }
            set
            {
                this.GetFields()["ChatGroup"].Value = value;
            }
        }

        /// <summary>
        /// پیام‌های یوزر های چت
        /// </summary>
        public ChatUserMessageList ChatUserMessages
        {
            get
            {
                // Returns the collection field itself. With no setter, callers change entries
                // through that object rather than by assigning a new list.
                return (ChatUserMessageList)this.GetFields()["ChatUserMessages"];
            }
        }
		#endregion
		#region Properties Name

		/// <summary>
		/// These descriptors carry the same strings as the getters' indexer keys, including the
		/// upper-case ID in ChatMessageID, so the two must change together.
		/// </summary>
		public static readonly ColumnKey ChatMessageIdName = new ColumnKey("ChatMessageID");
		public static readonly ColumnKey MessageTimeName = new ColumnKey("MessageTime");
		public static readonly ColumnKey UserFromName = new ColumnKey("UserFrom");
		public static readonly ColumnKey UserToName = new ColumnKey("UserTo");
		public static readonly ColumnKey ChatGroupName = new ColumnKey("ChatGroup");
		public static readonly ColumnKey ChatUserMessagesName = new ColumnKey("ChatUserMessages");
		#endregion
	}

}
