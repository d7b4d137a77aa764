using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using EntityFactories;
using Schema;
using VCLib.Common;

namespace EHR.Entities
{
    /// <summary>
    /// An additional parameter of a reference book (EHR.ADDITIONAL_EHR_REF_BOOKS_PARAMS): the CDA
    /// document type the book is used for (a link to the entry of the document-type book) and the
    /// values that replace the book's own code, code system, version, name or display name for that
    /// document type (its field rows).
    /// </summary>
    [Serializable]
    public class ReferenceBooksEntity : EhrObject
    {
        /// <summary>The book the parameter belongs to (EHR.EHR_RUS_REF_BOOKS).</summary>
        public static readonly FieldDescriptor EhrRef = new FieldDescriptor("EhrRef");
        /// <summary>The entry of the document-type book (EHR.EHR_RUS) the parameter is for.</summary>
        public static readonly FieldDescriptor DocumentType = new FieldDescriptor("DocumentType");
        /// <summary>The field rows of the parameter (EHR.ADDITIONAL_EHR_REF_BOOKS_FIELDS).</summary>
        public static readonly FieldDescriptor FieldRows = new FieldDescriptor("FieldRows");

        /// <summary>The paths whose records are deleted together with this record (AddDeleteFilter).</summary>
        [NonSerialized]
        private List<PriteTra.Expression.Path> deletePaths;

        public ReferenceBooksEntity() : base("EHR.ADDITIONAL_EHR_REF_BOOKS_PARAMS")
        {
            Flag = true;
        }

        protected ReferenceBooksEntity(string dataName) : base(dataName)
        {
            Flag = true;
        }

        protected ReferenceBooksEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
            Flag = true;
        }

        protected ReferenceBooksEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            Flag = true;
        }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new ReferenceBooksEntity(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new ReferenceBooksEntity(GetDataName());
        }

        /// <summary>The entry of the document-type book the parameter is for.</summary>
        public EntityRecord GetDocumentType()
        {
            return (EntityRecord)GetFields()[DocumentType].Value;
        }

        /// <summary>The field rows of the parameter (records of ReferenceBooksFieldRow).</summary>
        public PlanValueSmoSet GetFieldRows()
        {
            return (PlanValueSmoSet)GetFields()[FieldRows];
        }

        /// <summary>
        /// Set (the default): Delete deletes the record itself too; cleared when the record is
        /// deleted already and only the records linked to it are to go.
        /// </summary>
        public bool Flag { get; set; }

        /// <summary>The record a delete applies to (this record).</summary>
        public ReferenceBooksEntity CurrentEntity
        {
            get { return this; }
        }

        /// <summary>Adds the paths of the filter: Delete deletes the records reached through them together with this record.</summary>
        public void AddDeleteFilter(AttributeSet filter)
        {
            if (deletePaths == null)
                deletePaths = new List<PriteTra.Expression.Path>();
            deletePaths.AddRange(filter.Paths);
        }

        /// <summary>
        /// Deletes the stored records reached through the delete filter's paths and, when Flag is
        /// set, this record, each by a "Delete" process (inside the running process's transaction
        /// when there is one).
        /// </summary>
        public void Delete()
        {
            if (deletePaths != null)
                foreach (PriteTra.Expression.Path path in deletePaths)
                {
                    var linked = path.Evaluate(this, null) as EntityRecord;
                    if (linked != null && !linked.IsNew)
                        new Process("Delete", linked).Run();
                }
            if (Flag && !IsNew)
                new Process("Delete", this).Run();
        }
    }
}
