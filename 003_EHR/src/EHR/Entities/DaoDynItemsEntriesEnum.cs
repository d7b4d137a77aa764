namespace EHR.Entities
{
    /// <summary>Why a record is loaded fully together with a book entry (DaoDynItems).</summary>
    public enum DaoDynItemsEntriesEnum
    {
        /// <summary>The book version an entry of the latest downloaded versions was read from.</summary>
        IndexedDaosFromLatestVersionsStuff
    }
}
