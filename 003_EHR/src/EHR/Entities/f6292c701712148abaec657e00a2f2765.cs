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
    public class f6292c701712148abaec657e00a2f2765 : EhrObject
    {
        /// <summary>The parameter the row belongs to (EHR.ADDITIONAL_EHR_REF_BOOKS_PARAMS).</summary>
        public static readonly FieldDescriptor ParameterColumn = new FieldDescriptor("AdditionalParams");
        /// <summary>Which property the row replaces (0 to 4).</summary>
        public static readonly FieldDescriptor f8214d0cfa1b740e1a8a53658efc00df2 = new FieldDescriptor("FieldNumber");
        /// <summary>The value of the property.</summary>
        public static readonly FieldDescriptor f48e167281d7d4fcf995d70561792e21f = new FieldDescriptor("FieldValue");

        public f6292c701712148abaec657e00a2f2765() : base("EHR.ADDITIONAL_EHR_REF_BOOKS_FIELDS")
        {
        }

        protected f6292c701712148abaec657e00a2f2765(string dataName) : base(dataName)
        {
        }

        protected f6292c701712148abaec657e00a2f2765(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected f6292c701712148abaec657e00a2f2765(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new f6292c701712148abaec657e00a2f2765(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new f6292c701712148abaec657e00a2f2765(GetDataName());
        }

        /// <summary>Which property the row replaces.</summary>
        public Fields.IntegerField f30c637b111914c788b4e6ca46f3dfb7f()
        {
            return (Fields.IntegerField)GetFields()[f8214d0cfa1b740e1a8a53658efc00df2];
        }

        /// <summary>The value of the property.</summary>
        public TextFields.FolderRef f49e7259742f545c3b5b0e609ba21880c()
        {
            return (TextFields.FolderRef)GetFields()[f48e167281d7d4fcf995d70561792e21f];
        }
    }
}
