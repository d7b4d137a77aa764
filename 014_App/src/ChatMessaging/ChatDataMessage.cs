/*
 * Represents a chat message record that adds one reference field, ChatFile, on top of
 * ChatMessageRecord. The public constructor fixes the data name, and the factory overrides make
 * created and empty copies ChatDataMessage instances. ChatFile reads and writes the referenced
 * record through the base field collection, and ChatFileColumn names the same field as a static
 * key.
 */
using System;

namespace ChatMessaging
{
    /// <summary>
    /// Данные сообщения чата
    /// </summary>
    [Serializable]
    public class ChatDataMessage : ChatMessages.ChatMessageRecord
    {
        public ChatDataMessage() : base("IxbeVel.CHAT_DATA_MESSAGE")
        { }

        protected ChatDataMessage(string DataName) : base(DataName) { }
    
        protected ChatDataMessage(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        protected ChatDataMessage(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext session, object primaryKey)
        {
            return new ChatDataMessage(definition, session, primaryKey);
        }
    
        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            // Reuses the current instance's data name, so a copy of a record created with another
            // name keeps it.
            return new ChatDataMessage(this.GetDataName());
        }

        public ChatFileRecord ChatFile
        {
            get
            {
                // Casts the field's Value to ChatFileRecord; a value of another type makes the
                // cast throw.
                return (ChatFileRecord)this.GetFields()["ChatFile"].Value;
            }
            set
            {
                this.GetFields()["ChatFile"].SetValue(value);
            }
        }
    
        public static readonly Schema.FieldDescriptor ChatFileColumn = new Schema.FieldDescriptor("ChatFile");
    }
}
