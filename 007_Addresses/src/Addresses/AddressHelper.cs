/*
 * Adds a dependency on Commands2.Save, keeps that context once initialized, and registers a "Save"
 * subscription on top of those from the base class.
 */
using System.Collections.Generic;
using VCLib.Common;

namespace Addresses
{
    internal partial class AddressHelper : ProcessBase
    {
        /// <summary>
        /// Null until Initialize runs.
        /// </summary>
        private ProcessContext saveCommand;

        public override IList<LookupKey> GetDependencies()
        {
            IList<LookupKey> e = base.GetDependencies();
            // Appends to the list returned by the base class rather than replacing it, so the base
            // dependencies are kept.
            e.Add(Commands2.Save);
            return e;
        }

        public override void Initialize(ProcessContext e)
        {
            base.Initialize(e);
            // Runs after base.Initialize has been given the same context.
            saveCommand = e.GetContext(Commands2.Save);
        }

        public override List<ProcessDescriptor> GetSubscriptions()
        {
            List<ProcessDescriptor> e = base.GetSubscriptions();
            e.Add(new ProcessDescriptor("Save", null));

            return e;
        }
    }
}
