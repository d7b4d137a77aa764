using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using EntityFactories;
using Schema;

namespace EHR.Entities
{
    /// <summary>
    /// A row of the dependency table of the reference books (EHR.EHR_REFERENCE): which book an
    /// attribute of an entity takes its values from (PId, the book; its data object is
    /// PId.RefCode) and the loaded version of that book (RefId; empty while the book is not
    /// loaded).
    /// </summary>
    [Serializable]
    public class ReferenceAttribute : EhrObject
    {
        /// <summary>The entity (a row of VCLib.ENTITIES).</summary>
        public static readonly FieldDescriptor EntityColumn = new FieldDescriptor("Entity");
        /// <summary>The loaded book (EHR.EHR_REF_BOOK), empty while the book is not loaded.</summary>
        public static readonly FieldDescriptor RefIdColumn = new FieldDescriptor("RefId");
        /// <summary>The attribute of the entity (EHR.EHR_ATTRIBUTE).</summary>
        public static readonly FieldDescriptor AttributeColumn = new FieldDescriptor("Attribute");
        /// <summary>The book the attribute takes its values from (EHR.EHR_REF_BOOK).</summary>
        public static readonly FieldDescriptor PIdColumn = new FieldDescriptor("PId");

        public ReferenceAttribute() : base("EHR.EHR_REFERENCE")
        {
        }

        protected ReferenceAttribute(string dataName) : base(dataName)
        {
        }

        protected ReferenceAttribute(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected ReferenceAttribute(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new ReferenceAttribute(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new ReferenceAttribute(GetDataName());
        }

        /// <summary>The data object of the entity (its Name is the data name), or null.</summary>
        public new ObjectDefinition Entity
        {
            get
            {
                var entity = (ExtraField)GetFields()[EntityColumn].Value;
                return entity == null ? null : entity.GetDefinition();
            }
        }

        /// <summary>The attribute of the entity.</summary>
        public EhrAttribute Attribute
        {
            get { return (EhrAttribute)GetFields()[AttributeColumn].Value; }
        }

        /// <summary>The loaded book, or null while the book is not loaded.</summary>
        public EhrRefBook RefId
        {
            get { return (EhrRefBook)GetFields()[RefIdColumn].Value; }
        }

        /// <summary>The book the attribute takes its values from.</summary>
        public EhrRefBook PId
        {
            get { return (EhrRefBook)GetFields()[PIdColumn].Value; }
        }
    }
}
