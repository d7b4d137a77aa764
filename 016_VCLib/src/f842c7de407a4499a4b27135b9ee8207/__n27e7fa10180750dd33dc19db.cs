using System;
using DataAccess;
using DataObjects;
using NodeKinds;

namespace f842c7de407a4499a4b27135b9ee8207
{
    /// <summary>
    /// A record of data object number 515 (the one Dialogs.DataEntryForm edits: Name, User, Port,
    /// Code, Second, File, Folder): Editors.Create.CreateLookupBox creates it for a typed text
    /// that names no record, with the current user, the key of its first linked editor (File),
    /// the record of its second one (Folder), a code and the text as its name.
    /// </summary>
    [Serializable]
    public class __n27e7fa10180750dd33dc19db : NodeInterop.AccountState
    {
        /// <summary>The key of the link to the key (ResourceRoot.ResourceKeys) the record belongs to.</summary>
        public static BindingMode __ne42a32f386751bd8e11442e6
        {
            get { return BindingMode.File; }
        }

        /// <summary>The key of the link to the second record it belongs to (FourPanelEvents).</summary>
        public static BindingMode __nd8208cbf8c42960d8b87a780
        {
            get { return BindingMode.Folder; }
        }

        protected __n27e7fa10180750dd33dc19db(string dataName) : base(dataName)
        {
        }

        protected __n27e7fa10180750dd33dc19db(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected __n27e7fa10180750dd33dc19db(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        /// <summary>Sets the user the record is made by.</summary>
        public void __n8d896d7ff2582e10378fda0b(User user)
        {
            SetValue(BindingMode.User, user);
        }

        /// <summary>Sets the key the record belongs to.</summary>
        public void e60dfb272137426eb0fa99b138af2f0b(ResourceRoot.ResourceKeys key)
        {
            SetValue(__ne42a32f386751bd8e11442e6, key);
        }

        /// <summary>Sets the second record the record belongs to.</summary>
        public void __n812b6ce4091f60e5c3f57c23(FourPanelEvents record)
        {
            SetValue(__nd8208cbf8c42960d8b87a780, record);
        }

        /// <summary>The record's code.</summary>
        public Fields.DataField __n056b62031e3a867830379996()
        {
            return GetFields()[BindingMode.Code.Column];
        }

        /// <summary>The record's name.</summary>
        public Fields.DataField __n23cc236682d1274dcc051ffe()
        {
            return GetFields()[BindingMode.Name.Column];
        }
    }
}
