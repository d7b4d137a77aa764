using DataAccess;
using EntityFactories;

namespace VCLib.Common
{
    /// <summary>
    /// Checks of a record before a process goes on with it.
    /// </summary>
    public static class ValidationHelper
    {
        /// <summary>
        /// Checks the rules of the record as a save would (RoleContext); when any is broken the
        /// process stops with ValidationFailedException, as a refused save does.
        /// </summary>
        public static void ValidateObjectBalance(EntityRecord record)
        {
            RuleSet rules = record.CheckRules(null);
            if (!rules.IsValid)
                throw new ValidationFailedException(rules);
        }
    }
}
