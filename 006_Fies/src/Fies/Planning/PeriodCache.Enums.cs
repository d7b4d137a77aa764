
/*
 * Declares two enums nested in PeriodCache.
 */
namespace Fies.Planning
{
    public static partial class PeriodCache
    {
        public enum ObjectArrayConverter
        {
            Default = 0,
            Alternate = 1,
            Extended = 2
        }

        /// <summary>
        /// Non-zero members are distinct bits, so Read combined with Write gives 3.
        /// </summary>
        public enum ItemFlags
        {
            Read = 1,
            Write = 2,
            Execute = 4,
            Admin = 8,
            None = 0
        }
    }
}
