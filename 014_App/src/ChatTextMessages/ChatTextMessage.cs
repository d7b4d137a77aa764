/*
 * Extends ChatMessageRecord with one text field. It binds to its own data name through the base
 * class's protected name constructor, so every inherited message property applies to text
 * messages. Its own CreateInstance and CreateEmpty overrides keep factory-built objects typed as
 * ChatTextMessage. Without them, the inherited versions would return plain ChatMessageRecord
 * objects that lack MessageText.
 */
namespace ChatTextMessages
{
    using System;
    using System.Runtime.Serialization;
    using DataObjects;
    using DataSession = DataAccess.DataContext;
    using DataObject = EntityFactories.EntityRecord;
    using MessageText = TextFields.FolderRef;
    using ColumnKey = Schema.FieldDescriptor;
    using VCLib.Common;
    using ChatMessages;

	[Serializable()]
    public class ChatTextMessage : ChatMessageRecord 
	{
		#region Constructors
		public ChatTextMessage() : base( "IxbeVel.CHAT_TEXT_MESSAGE" ) 
		{
		}

		protected ChatTextMessage( string DataName) : base(DataName)
		{
		}
		
		protected ChatTextMessage( ObjectDefinition od , DataSession apartment , object pkValue) : base(od , apartment , pkValue)
		{
		}

		#region Serialization Constructor
		protected ChatTextMessage(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#endregion

		#endregion

		#region Implemented abstract members
		protected override DataObject CreateInstance(ObjectDefinition od, DataSession apartment, object pkValue) 
		{
			return new ChatTextMessage(od ,apartment ,pkValue);
		}
		
		protected override DataObject CreateEmpty()
		{
			return new ChatTextMessage(base.GetDataName() );
		}

		#endregion

		#region Properties

        /// <summary>
        ///  متن پیام
        /// </summary>
        public MessageText MessageText
        {
            get
            {
                // Returns the field object itself, not its value, and has no setter. Its key must
                // match MessageTextName.
                return (MessageText)this.GetFields()["MessageText"];
            }
        }
		#endregion
		#region Properties Name

		public static readonly ColumnKey MessageTextName = new ColumnKey("MessageText");
		#endregion
	}

}
