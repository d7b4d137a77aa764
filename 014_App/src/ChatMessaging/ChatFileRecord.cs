using System;

namespace ChatMessaging
{
    /// <summary>
    /// Файл сообщения чата (IxbeVel.CHAT_FILE): имя файла и его содержимое. ChatDataMessage
    /// ссылается на него через поле ChatFile.
    /// </summary>
    [Serializable]
    public class ChatFileRecord : App.Chat.Data.ChatDataObject
    {
        public ChatFileRecord() : base("IxbeVel.CHAT_FILE")
        { }

        protected ChatFileRecord(string DataName) : base(DataName) { }

        protected ChatFileRecord(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        protected ChatFileRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext session, object primaryKey)
        {
            return new ChatFileRecord(definition, session, primaryKey);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new ChatFileRecord(this.GetDataName());
        }

        public KeyFields.IdField ChatFileID
        {
            get { return (KeyFields.IdField)this.GetFields()["ChatFileID"]; }
        }

        public TextFields.FolderRef Name
        {
            get { return (TextFields.FolderRef)this.GetFields()["Name"]; }
        }

        /// <summary>
        /// Содержимое файла (массив байт); null, пока файл не загружен.
        /// </summary>
        public byte[] Content
        {
            get { return (byte[])this.GetFields()["Content"].Value; }
            set { this.GetFields()["Content"].SetValue(value); }
        }

        public static readonly Schema.FieldDescriptor ChatFileIDColumn = new Schema.FieldDescriptor("ChatFileID");

        public static readonly Schema.FieldDescriptor NameColumn = new Schema.FieldDescriptor("Name");

        public static readonly Schema.FieldDescriptor ContentColumn = new Schema.FieldDescriptor("Content");
    }
}
