using DataObjects;
using EHR.Entities;

namespace EhrServices
{
    /// <summary>
    /// The services of the EHR plug-in (EhrStarter.RegisterServices): the EHR record classes,
    /// registered by their data names, so that the records the EHR holders and handlers read are
    /// of these classes.
    /// </summary>
    public static class ServiceRegistrar
    {
        public static void Register(VCLib.Server.ProcessManager manager)
        {
            global::AppContext context = global::AppContext.GetInstance();
            context.RegisterType("EHR.EHR_RUS_REF_BOOKS", typeof(EhrColumns));
            context.RegisterType("EHR.ADDITIONAL_EHR_REF_BOOKS_PARAMS", typeof(ReferenceBooksEntity));
            context.RegisterType("EHR.ADDITIONAL_EHR_REF_BOOKS_FIELDS", typeof(ReferenceBooksFieldRow));
            context.RegisterType("EHR.EHR_REFERENCE", typeof(ReferenceAttribute));
            context.RegisterType("EHR.EHR_ATTRIBUTE", typeof(EhrAttribute));
            context.RegisterType("EHR.EHR_REF_BOOK", typeof(EhrRefBook));
            context.RegisterType("EHR.EHR_RUS_TREE", typeof(EhrObject));
            // The entries of the books: EHR.EHR_RUS and every data object of a book's own entries
            // (EHR.EHR_RUS_MDN366, …), known by the entry columns.
            foreach (ObjectDefinition definition in DataSources.DataSourceProvider.GetInstance().GetDefinitions())
                if (definition.Name.StartsWith("EHR.", System.StringComparison.OrdinalIgnoreCase)
                    && definition.FindField("EhrRusRefBooks") != null && definition.FindField("IdEHR") != null)
                    context.RegisterType(definition.Name, typeof(AttributeValue));
        }
    }
}
