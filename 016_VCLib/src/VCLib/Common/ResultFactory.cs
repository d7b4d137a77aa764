using EntityFactories;

namespace VCLib.Common
{
    /// <summary>Processes that write records.</summary>
    public static class ResultFactory
    {
        /// <summary>
        /// The kernel process that writes the record (KERNEL_INSERT for a new one, else
        /// KERNEL_UPDATE), so that the components following that operation on its data object see
        /// the process itself, with the data values set on it.
        /// </summary>
        public static Process CreateSaveProcess(EntityRecord record)
        {
            return new Process(record.IsNew ? "KERNEL_INSERT" : "KERNEL_UPDATE", record);
        }
    }
}
