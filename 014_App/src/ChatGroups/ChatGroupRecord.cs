/*
 * Wraps a chat-group data record in typed properties over a named field collection held by the
 * base class. Each property looks up its field by a string name through GetFields() and casts the
 * result. Creator alone unwraps the field's Value and writes through SetValue, while the other
 * properties return the field object itself. The CreateInstance and CreateEmpty overrides return
 * ChatGroupRecord rather than the base type. Static column keys repeat the same field names so a
 * field can be referred to without an instance.
 */
using System;
using ChatMessaging;
using DataObjects;
using DataSession = DataAccess.DataContext;
using DataObject = EntityFactories.EntityRecord;
using GroupIdentifier = KeyFields.IdField;
using DateTimeValue = TimeFields.DateTimeField;
using MessageText = TextFields.FolderRef;
using ChatUserMessageList = PlanValueSmoSet;
using ColumnKey = Schema.FieldDescriptor;

namespace ChatGroups
{
    /// <summary>
    /// Групповой чат - Содержит список пользователей из группы.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability","CA1506:AvoidExcessiveClassCoupling",Justification="<Ожидание>")]
    [Serializable]
    public class ChatGroupRecord : App.Chat.Data.ChatDataObject
    {
        /// <summary>
        /// The parameterless constructor binds the record to a fixed data name, while the protected
        /// string constructor lets derived types supply their own.
        /// </summary>
        public ChatGroupRecord() : base("IxbeVel.CHAT_GROUP")
        { }

        protected ChatGroupRecord(string DataName) : base(DataName) { }
    
        protected ChatGroupRecord(ObjectDefinition od, DataSession apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Restores the record from serialized state by passing it to the base constructor.
        /// </summary>
        protected ChatGroupRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        protected override DataObject CreateInstance(ObjectDefinition definition, DataSession session, object primaryKey)
        {
            return new ChatGroupRecord(definition, session, primaryKey);
        }
    
        protected override DataObject CreateEmpty()
        {
            // Using GetDataName() instead of the literal keeps the current instance's data name,
            // so an empty copy of a record built with another name carries that same name.
            return new ChatGroupRecord(this.GetDataName());
        }

        public GroupIdentifier ChatGroupID
        {
            get
            {
                // The key must match a field name in the record's definition, and the cast throws
                // InvalidCastException if that field is of another type.
                return (GroupIdentifier)this.GetFields()["ChatGroupID"];
            }
        }
    
        public DateTimeValue CreateTime
        {
            get
            {
                return (DateTimeValue)this.GetFields()["CreateTime"];
            }
        }
    
        public MessageText Name
        {
            get
            {
                return (MessageText)this.GetFields()["Name"];
            }
        }
    
        public User Creator
        {
            get
            {
                // Returns the referenced User held in the field's Value rather than the field
                // object; a null value yields null.
                return (User)this.GetFields()["Creator"].Value;
            }
            set
            {
                // Assignment goes through SetValue on the existing field rather than replacing the
                // field object.
                this.GetFields()["Creator"].SetValue(value);
            }
        }
    
        public ChatUserMessageList ChatGroupUsers
        {
            get
            {
                return (ChatUserMessageList)this.GetFields()["ChatGroupUsers"];
            }
        }
    
        public ChatUserMessageList ChatMessages
        {
            get
            {
                return (ChatUserMessageList)this.GetFields()["ChatMessages"];
            }
        }
    
        /// <summary>
        /// Each column key repeats a getter's field-name string, so renaming a field means changing
        /// both strings.
        /// </summary>
        public static readonly ColumnKey ChatGroupIDColumn = new ColumnKey("ChatGroupID");
    
        public static readonly ColumnKey CreateTimeColumn = new ColumnKey("CreateTime");
    
        public static readonly ColumnKey NameColumn = new ColumnKey("Name");
    
        public static readonly ColumnKey CreatorColumn = new ColumnKey("Creator");
    
        public static readonly ColumnKey ChatGroupUsersColumn = new ColumnKey("ChatGroupUsers");
    
        public static readonly ColumnKey ChatMessagesColumn = new ColumnKey("ChatMessages");
    }
}
