using System;
using DataAccess;
using DataObjects;
using NodeKinds;

namespace DataEntry
{
    /// <summary>
    /// A record of data object number 515 (the one Dialogs.DataEntryForm edits: Name, User, Port,
    /// Code, Second, File, Folder): Editors.Create.CreateLookupBox creates it for a typed text
    /// that names no record, with the current user, the key of its first linked editor (File),
    /// the record of its second one (Folder), a code and the text as its name.
    /// </summary>
    [Serializable]
    public class DataEntryRecord : NodeInterop.AccountState
    {
        protected DataEntryRecord(string dataName) : base(dataName)
        {
        }

        protected DataEntryRecord(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected DataEntryRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        /// <summary>Sets the user the record is made by.</summary>
        public void SetUser(User user)
        {
            SetValue(BindingMode.User, user);
        }

        /// <summary>Sets the key the record belongs to.</summary>
        public void SetFile(ResourceRoot.ResourceKeys key)
        {
            SetValue(BindingMode.File, key);
        }

        /// <summary>Sets the second record the record belongs to.</summary>
        public void SetFolder(FourPanelEvents record)
        {
            SetValue(BindingMode.Folder, record);
        }

        /// <summary>The record's code.</summary>
        public Fields.DataField Code()
        {
            return GetFields()[BindingMode.Code.Column];
        }

        /// <summary>The record's name.</summary>
        public Fields.DataField Name()
        {
            return GetFields()[BindingMode.Name.Column];
        }
    }
}
