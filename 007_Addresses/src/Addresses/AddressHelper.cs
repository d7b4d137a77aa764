using System.Collections.Generic;

namespace Addresses
{
    internal partial class AddressHelper : ProcessBase
    {
        private ProcessContext saveCommand;

        public override IList<IFieldDefinition> GetMenuItems()
        {
            IList<IFieldDefinition> e = base.GetMenuItems();
            // Save is appended after the base items, so it comes last in the list.
            e.Add(Commands2.Save);
            return e;
        }

        public override void Initialize(ProcessContext e)
        {
            base.Initialize(e);
            // Base initialization runs first, then the Save command is taken from this context's
            // command set.
            saveCommand = e.GetCommands().GetCommand(Commands2.Save);
        }

        public override List<ProcessDescriptor> GetMenuEntries()
        {
            List<ProcessDescriptor> e = base.GetMenuEntries();
            e.Add(new ProcessDescriptor("Save", null));

            return e;
        }
    }
}
