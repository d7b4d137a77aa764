using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using EntityFactories;
using Schema;

namespace EHR.Entities
{
    /// <summary>
    /// An entry of a reference book: a row of EHR.EHR_RUS or of a book's own data object
    /// (EHR.EHR_RUS_&lt;code&gt;, e.g. EHR.EHR_RUS_MDN366), with the book version it belongs to, its
    /// id, code and name in the book, and the book's own columns.
    /// </summary>
    [Serializable]
    public class AttributeValue : EhrObject
    {
        /// <summary>The book version the entry belongs to (column EhrRusRefBooks, a link to EHR.EHR_RUS_REF_BOOKS).</summary>
        public static readonly FieldDescriptor ProcessId = new FieldDescriptor("EhrRusRefBooks");
        public static readonly FieldDescriptor IdEhr = new FieldDescriptor("IdEHR");
        public static readonly FieldDescriptor CodeEhr = new FieldDescriptor("CodeEHR");
        public static readonly FieldDescriptor NameEhr = new FieldDescriptor("NameEHR");
        /// <summary>The insurer code of an entry of EHR.EHR_RUS_MDN366.</summary>
        public static readonly FieldDescriptor SmoCode = new FieldDescriptor("smocod");
        /// <summary>The last-modified stamp of an entry of EHR.EHR_RUS_MDN366.</summary>
        public static readonly FieldDescriptor LastModified = new FieldDescriptor("selfdatetimelastmodified");

        [NonSerialized]
        private DaoDynItems daoDynItems;

        public AttributeValue() : base("EHR.EHR_RUS")
        {
        }

        protected AttributeValue(string dataName) : base(dataName)
        {
        }

        protected AttributeValue(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected AttributeValue(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new AttributeValue(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new AttributeValue(GetDataName());
        }

        /// <summary>The id of the entry in the book.</summary>
        public Fields.IntegerField IdEHR
        {
            get { return (Fields.IntegerField)GetFields()[IdEhr]; }
        }

        /// <summary>The code of the entry in the book.</summary>
        public TextFields.FolderRef CodeEHR
        {
            get { return (TextFields.FolderRef)GetFields()[CodeEhr]; }
        }

        /// <summary>The entry's own key (its EHR_RUS id).</summary>
        public KeyFields.IdField GetEHR()
        {
            return (KeyFields.IdField)GetFields()[Description.KeyName];
        }

        public TextFields.FolderRef Getsmocod()
        {
            return (TextFields.FolderRef)GetFields()[SmoCode];
        }

        public Amount Getselfdatetimelastmodified()
        {
            return (Amount)GetFields()[LastModified];
        }

        /// <summary>The records to be loaded fully together with the entry.</summary>
        public DaoDynItems GetDaoDynItems()
        {
            return daoDynItems ?? (daoDynItems = new DaoDynItems(this));
        }
    }
}
