using VCLib.Client.GenericForms;

namespace FIES.Client.ProxyClasses
{
    /// <summary>
    /// The records a plan request form reads and makes besides its request, in the request's data
    /// context (the server).
    /// </summary>
    public class PlanDataStore
    {
        private readonly DataAccess.DataContext context;

        public PlanDataStore(DataAccess.DataContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// A new record of the data object (initialize: with its defaults) as a value to offer the
        /// user (VCTouchedValue).
        /// </summary>
        public object GetAllData(string dataName, bool initialize)
        {
            return new VCTouchedValue(context.Create(dataName, initialize));
        }
    }
}
