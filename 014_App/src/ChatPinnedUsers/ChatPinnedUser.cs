/*
 * Maps a pinned-user row onto typed properties: one id field and two separate User links, Users
 * and PinnedUser, each stored under its own key. The public constructor binds the record to its
 * fixed data name. Factory-built and empty instances come from CreateInstance and CreateEmpty,
 * which both return this exact type. The static descriptors at the end mirror the keys that the
 * getters use.
 */
namespace ChatPinnedUsers
{
    using System;
    using System.Runtime.Serialization;
    using DataObjects;
    using DataSession = DataAccess.DataContext;
    using DataObject = EntityFactories.EntityRecord;
    using GroupIdentifier = KeyFields.IdField;
    using ColumnKey = Schema.FieldDescriptor;
    using VCLib.Common;
    using App.Chat.Data;

	[Serializable()]
    public class ChatPinnedUser : ChatDataObject 
	{
		#region Constructors
		public ChatPinnedUser() : base( "IxbeVel.CHAT_PINNED_USER" ) 
		{
		}

		protected ChatPinnedUser( string DataName) : base(DataName)
		{
		}
		
		protected ChatPinnedUser( ObjectDefinition od , DataSession apartment , object pkValue) : base(od , apartment , pkValue)
		{
		}

		#region Serialization Constructor
		protected ChatPinnedUser(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#endregion

		#endregion

		#region Implemented abstract members
		protected override DataObject CreateInstance(ObjectDefinition od, DataSession apartment, object pkValue) 
		{
			// Keeps objects built by the data layer typed as ChatPinnedUser by passing the
			// definition, session and key to the protected constructor.
			return new ChatPinnedUser(od ,apartment ,pkValue);
		}
		
		protected override DataObject CreateEmpty()
		{
			// The current data name, not the literal, is passed, so a name given to the protected
			// constructor carries over to the empty copy.
			return new ChatPinnedUser(base.GetDataName() );
		}

		#endregion

		#region Properties

        /// <summary>
        ///  شماره چت
        /// </summary>
        public GroupIdentifier ChatPinnedUserId
        {
            get
            {
                return (GroupIdentifier)this.GetFields()["ChatPinnedUserID"];
            }
        }

        /// <summary>
        ///  یوزر چت
        /// </summary>
        public User Users
        {
            get
            {
                // The setter stores the value directly in the field's Value and the getter casts
                // it back, so anything other than a User stored there makes the get throw.
                return (User)this.GetFields()["Users"].Value;
            }
            set
            {
                this.GetFields()["Users"].Value = value;
            }
        }

        /// <summary>
        ///  یوزر مقابل
        /// </summary>
        public User PinnedUser
        {
            get
            {
                return (User)this.GetFields()["PinnedUser"].Value;
            }
            set
            {
                this.GetFields()["PinnedUser"].Value = value;
            }
        }
		#endregion
		#region Properties Name

		/// <summary>
		/// Each descriptor must hold exactly the key its getter indexes by, for example
		/// "ChatPinnedUserID" with upper-case ID.
		/// </summary>
		public static readonly ColumnKey ChatPinnedUserIdName = new ColumnKey("ChatPinnedUserID");
		public static readonly ColumnKey UsersName = new ColumnKey("Users");
		public static readonly ColumnKey PinnedUserName = new ColumnKey("PinnedUser");
		#endregion
	}

}
