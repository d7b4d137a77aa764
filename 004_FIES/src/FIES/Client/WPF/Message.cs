/*
 * A chat message that raises change notification. It holds an entity Guid, text, a date, the
 * sender and chat side, a read flag and a status; MessageSide names the three parties.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using IxbeVel.ChatObjects;

namespace FIES.Client.WPF
{
    /// <summary>
    /// After fetching data from database, 
    /// the conversation is made up of array of messages for the drawing.
    /// </summary>
    public class Message : INotifyPropertyChanged
    {
        private MessageStatus _Status;
        #region Свойства

        /// <summary>
        /// DebuggerBrowsable Never hides each of these fields from debugger windows; _Status and
        /// the event stay visible.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Guid _EntityIdField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _TextField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MessageSide _SenderField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MessageSide _ChatSideAsSenderField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _readField;
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }

    /// <summary>
    /// Me is 0, You is 1 and System is 2, by declaration order.
    /// </summary>
    public enum MessageSide {
        Me,
        You,
        System
    }
}
