/*
 * Maps one chat-group membership row onto typed properties over the field collection that
 * ChatDataObject provides. The public constructor binds the record to its fixed data name. Objects
 * built by the data layer arrive through the protected definition constructor by way of
 * CreateInstance, and blank ones come from CreateEmpty. The key and time properties return the
 * field object itself and are read-only, while the user and group links read and write the field's
 * Value. The static descriptors repeat the key strings the getters index by, so a rename must
 * touch both.
 */
namespace ChatGroupUsers
{
    using System;
    using System.Runtime.Serialization;
    using DataObjects;
    using DataSession = DataAccess.DataContext;
    using DataObject = EntityFactories.EntityRecord;
    using GroupIdentifier = KeyFields.IdField;
    using DateTimeValue = TimeFields.DateTimeField;
    using ColumnKey = Schema.FieldDescriptor;
    using VCLib.Common;
    using App.Chat.Data;
    using ChatGroups;

	/// <summary>
	/// Record of one user's membership in a chat group, stored under the data name
	/// "IxbeVel.CHAT_GROUP_USER".
	/// </summary>
	[Serializable()]
    public class ChatGroupUserRecord : ChatDataObject 
	{
		#region Constructors
		public ChatGroupUserRecord() : base( "IxbeVel.CHAT_GROUP_USER" ) 
		{
		}

		protected ChatGroupUserRecord( string DataName) : base(DataName)
		{
		}
		
		protected ChatGroupUserRecord( ObjectDefinition od , DataSession apartment , object pkValue) : base(od , apartment , pkValue)
		{
		}

		#region Serialization Constructor
		protected ChatGroupUserRecord(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#endregion

		#endregion

		#region Implemented abstract members
		/// <summary>
		/// Builds a record of this exact type from the definition, session and key it is given, so
		/// objects made through this override are ChatGroupUserRecord, not the base type.
		/// </summary>
		protected override DataObject CreateInstance(ObjectDefinition od, DataSession apartment, object pkValue) 
		{
			return new ChatGroupUserRecord(od ,apartment ,pkValue);
		}
		
		protected override DataObject CreateEmpty()
		{
			// Uses the current data name rather than the literal in the default constructor, so an
			// instance made through the protected name constructor passes that name on to its
			// empty copy.
			return new ChatGroupUserRecord(base.GetDataName() );
		}

		#endregion

		#region Properties

        /// <summary>
        ///  شماره عضو چت گروه
        /// </summary>
        public GroupIdentifier ChatGroupUserId
        {
            get
            {
                // The key ends in upper-case ID, unlike the property name, and must match
                // ChatGroupUserIdName character for character.
                return (GroupIdentifier)this.GetFields()["ChatGroupUserID"];
            }
        }

        /// <summary>
        ///  زمان اضافه کردن
        /// </summary>
        public DateTimeValue AddTime
        {
            get
            {
                return (DateTimeValue)this.GetFields()["AddTime"];
            }
        }

        /// <summary>
        ///  یوزر چت
        /// </summary>
        public User Users
        {
            get
            {
                // The getter casts whatever is stored in Value, so a value of any other type set
                // through the field directly makes this get throw InvalidCastException.
                return (User)this.GetFields()["Users"].Value;
            }
            set
            {
                this.GetFields()["Users"].Value = value;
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
		#endregion
		#region Properties Name

		public static readonly ColumnKey ChatGroupUserIdName = new ColumnKey("ChatGroupUserID");
		public static readonly ColumnKey AddTimeName = new ColumnKey("AddTime");
		public static readonly ColumnKey UsersName = new ColumnKey("Users");
		public static readonly ColumnKey ChatGroupName = new ColumnKey("ChatGroup");
		#endregion
	}

}
