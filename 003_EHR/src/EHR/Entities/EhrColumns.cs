using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using EntityFactories;
using Schema;

namespace EHR.Entities
{
    /// <summary>
    /// A downloaded version of a reference book (EHR.EHR_RUS_REF_BOOKS): its code, name, version,
    /// OID, the data object that holds its entries (Entities) and its additional parameters (one
    /// row per CDA document type the book is used for). Its static columns are also used as the
    /// Code / Name columns of other EHR objects. A book version is an EHR provider: the EHR
    /// provider holder keeps the versions, and the LPU settings are reread when one is saved.
    /// </summary>
    [Serializable]
    public class EhrColumns : EhrObject, IEhrProvider
    {
        public static readonly FieldDescriptor EhrRusRefBooksID = new FieldDescriptor("EhrRusRefBooksID");
        public static readonly FieldDescriptor Code = new FieldDescriptor("Code");
        public static readonly FieldDescriptor Name = new FieldDescriptor("Name");
        public static readonly FieldDescriptor CurrVersion = new FieldDescriptor("CurrVersion");
        public static readonly FieldDescriptor UpdateDate = new FieldDescriptor("UpdateDate");
        /// <summary>The data object of the book's entries (a row of VCLib.ENTITIES).</summary>
        public static readonly FieldDescriptor Entities = new FieldDescriptor("Entities");
        public static readonly FieldDescriptor Oid = new FieldDescriptor("OID");
        /// <summary>Set on the versions that are downloaded for use.</summary>
        public static readonly FieldDescriptor isActual = new FieldDescriptor("isActual");
        /// <summary>The book's additional parameters (EHR.ADDITIONAL_EHR_REF_BOOKS_PARAMS rows whose EhrRef is this book).</summary>
        public static readonly FieldDescriptor AdditionalParams = new FieldDescriptor("AdditionalParams");

        public EhrColumns() : base("EHR.EHR_RUS_REF_BOOKS")
        {
        }

        protected EhrColumns(string dataName) : base(dataName)
        {
        }

        protected EhrColumns(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected EhrColumns(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new EhrColumns(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new EhrColumns(GetDataName());
        }

        /// <summary>The version of the book (CurrVersion).</summary>
        public TextFields.FolderRef Getversion()
        {
            return (TextFields.FolderRef)GetFields()[CurrVersion];
        }

        /// <summary>The OID of the book (the code system of its codes).</summary>
        public TextFields.FolderRef Getoid()
        {
            return (TextFields.FolderRef)GetFields()[Oid];
        }

        /// <summary>The name of the book (the name of its code system).</summary>
        public TextFields.FolderRef Getname()
        {
            return (TextFields.FolderRef)GetFields()[Name];
        }

        /// <summary>The row of VCLib.ENTITIES that names the data object of the book's entries.</summary>
        public ExtraField GetDescriptor()
        {
            return (ExtraField)GetFields()[Entities].Value;
        }

        /// <summary>The book's additional parameters (ReferenceBooksEntity records).</summary>
        public PlanValueSmoSet GetAdditionalParams()
        {
            return (PlanValueSmoSet)GetFields()[AdditionalParams];
        }
    }
}
