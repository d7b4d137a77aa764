using System;

namespace EHR.Entities.MessageObjects
{
    /// <summary>
    /// A reference book as the EHR clients ask for it (GetRefBooksProcess): its code, the code
    /// system (the book's OID), version and name, the display name of a document-type row and the
    /// CDA document type the row is for (null for the book's own summary row). It travels to the
    /// client by value.
    /// </summary>
    [Serializable]
    public class EhrRefBooks
    {
        public string Code { get; set; }
        public string CodeSystem { get; set; }
        public string CurrVersion { get; set; }
        public string CodeSystemName { get; set; }
        public string DisplayName { get; set; }
        public string CDADocumentType { get; set; }
    }

    /// <summary>
    /// A cached reference-book row with the id of the record it was built from (the book, or its
    /// additional-parameters row). Rows are equal when they come from the same record: a rebuilt
    /// row replaces the cached row of its record (EhrRefBooksHolder's KERNEL_UPDATE), and a row is
    /// kept once per record.
    /// </summary>
    [Serializable]
    public class EhrRefBooksWithGuid : EhrRefBooks
    {
        public Guid GuidOfEhr { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as EhrRefBooksWithGuid;
            return other != null && other.GuidOfEhr == GuidOfEhr;
        }

        public override int GetHashCode()
        {
            return GuidOfEhr.GetHashCode();
        }
    }

    /// <summary>
    /// One book a client asks for in the list "ListOfDictionaries" of GetRefBooksProcess: the
    /// book's code and the CDA document type (null for the book's own summary row).
    /// </summary>
    [Serializable]
    public class RequestedEhrDictionary
    {
        public string EhrCode { get; set; }
        public string DocumentType { get; set; }
    }
}
