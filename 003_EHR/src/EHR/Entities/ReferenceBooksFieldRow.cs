using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using EntityFactories;
using Schema;

namespace EHR.Entities
{
    /// <summary>
    /// A field row of an additional parameter of a reference book
    /// (EHR.ADDITIONAL_EHR_REF_BOOKS_FIELDS): which property of the book the row replaces for the
    /// parameter's document type (0 code, 1 code system, 2 version, 3 code system name,
    /// 4 display name) and the value.
    /// </summary>
    [Serializable]
    public class ReferenceBooksFieldRow : EhrObject
    {
        /// <summary>The parameter the row belongs to (EHR.ADDITIONAL_EHR_REF_BOOKS_PARAMS).</summary>
        public static readonly FieldDescriptor ParameterColumn = new FieldDescriptor("AdditionalParams");
        /// <summary>Which property the row replaces (0 to 4).</summary>
        public static readonly FieldDescriptor FieldNumberColumn = new FieldDescriptor("FieldNumber");
        /// <summary>The value of the property.</summary>
        public static readonly FieldDescriptor FieldValueColumn = new FieldDescriptor("FieldValue");

        public ReferenceBooksFieldRow() : base("EHR.ADDITIONAL_EHR_REF_BOOKS_FIELDS")
        {
        }

        protected ReferenceBooksFieldRow(string dataName) : base(dataName)
        {
        }

        protected ReferenceBooksFieldRow(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected ReferenceBooksFieldRow(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new ReferenceBooksFieldRow(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new ReferenceBooksFieldRow(GetDataName());
        }

        /// <summary>Which property the row replaces.</summary>
        public Fields.IntegerField GetNumber()
        {
            return (Fields.IntegerField)GetFields()[FieldNumberColumn];
        }

        /// <summary>The value of the property.</summary>
        public TextFields.FolderRef GetValue()
        {
            return (TextFields.FolderRef)GetFields()[FieldValueColumn];
        }
    }
}
