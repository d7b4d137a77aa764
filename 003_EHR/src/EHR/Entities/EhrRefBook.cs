using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using EntityFactories;
using Schema;

namespace EHR.Entities
{
    /// <summary>
    /// A reference book the dependency table points at (EHR.EHR_REF_BOOK): the data object of its
    /// entries (RefCode, e.g. "EHR.EHR_RUS_MDN366"), its reference code and OID, and the loaded
    /// version (Process, a row of EHR.EHR_RUS_REF_BOOKS) whose id the book's entries carry.
    /// </summary>
    [Serializable]
    public class EhrRefBook : EhrObject
    {
        public static readonly FieldDescriptor ProcessColumn = new FieldDescriptor("Process");
        public static readonly FieldDescriptor ReferenceColumn = new FieldDescriptor("Reference");
        public static readonly FieldDescriptor OidColumn = new FieldDescriptor("Oid");
        public static readonly FieldDescriptor RefCodeColumn = new FieldDescriptor("RefCode");

        public EhrRefBook() : base("EHR.EHR_REF_BOOK")
        {
        }

        protected EhrRefBook(string dataName) : base(dataName)
        {
        }

        protected EhrRefBook(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected EhrRefBook(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new EhrRefBook(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new EhrRefBook(GetDataName());
        }

        /// <summary>The loaded version of the book.</summary>
        public EhrColumns Process
        {
            get { return (EhrColumns)GetFields()[ProcessColumn].Value; }
        }

        /// <summary>The reference code of the book.</summary>
        public TextFields.FolderRef Reference
        {
            get { return (TextFields.FolderRef)GetFields()[ReferenceColumn]; }
        }

        /// <summary>The OID of the book.</summary>
        public TextFields.FolderRef Oid
        {
            get { return (TextFields.FolderRef)GetFields()[OidColumn]; }
        }

        /// <summary>The data object of the book's entries.</summary>
        public TextFields.FolderRef RefCode
        {
            get { return (TextFields.FolderRef)GetFields()[RefCodeColumn]; }
        }
    }
}
