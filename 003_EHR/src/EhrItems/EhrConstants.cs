namespace EhrItems
{
    /// <summary>
    /// Keys of the server holders other EHR components depend on.
    /// </summary>
    public static class ConstantsServer
    {
        /// <summary>The holder of the EHR_RUS_REF_BOOKS books (EhrRefBooksHolder).</summary>
        public static readonly LookupKey HolderFactoryName_RusRefBooksHolder = Ehr.RefBooks.Holder.EhrRefBooksHolder.HolderInfo;
    }

    /// <summary>
    /// Keys of the EHR holders.
    /// </summary>
    public static class ConstantsEhr
    {
        /// <summary>The holder of the EHR_RUS_MDN366 insurers (RusMdn366Holder).</summary>
        public static readonly LookupKey HolderFactoryName_RusMdn366Holder = EhrRusMdn366.RusMdn366Holder.HolderKey;
    }
}
