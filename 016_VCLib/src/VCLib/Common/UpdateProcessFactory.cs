using EntityFactories;

namespace VCLib.Common
{
    /// <summary>Processes that write a stored record again.</summary>
    public static class UpdateProcessFactory
    {
        /// <summary>The save of the stored record as it is, so that its save hooks run on it again.</summary>
        public static Process Create(EntityRecord record)
        {
            return new Process("Save", record);
        }
    }
}
